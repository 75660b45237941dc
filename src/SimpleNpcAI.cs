/*
 * Gives an enemy NPC a simple attack loop. BeginAutoSkill gathers the positive skill ids from its
 * monster config. AutoSkill then picks one at random, aims it at the local player and reschedules
 * itself every 1.7 to 2.3 seconds until the enemy is gone or cannot attack.
 */
using UnityEngine;
using System.Collections.Generic;

public class SimpleNpcAI : MonoBehaviour
{
    private NpcEnemy pEnemy;
    List<int> skillList = new List<int>();
    public SimpleNpcAI()
    {
    }

    public void BeginAutoSkill()
    {
        pEnemy = this.GetComponent<NpcEnemy>();
        MonsterBase monsterBase = Config.GetMonsterBase(pEnemy.dummyPlayer.modelId);
      
        skillList.Clear();
        if (monsterBase != null)
        {
            for (int i = 0, count = monsterBase.skillId.Length; i < count; i++)
            {
                int skillId = monsterBase.skillId[i];
                if (skillId > 0)
                {
                    skillList.Add(skillId);
                }
            }
        }
        int monsterId = pEnemy.dummyPlayer.modelId;
        MonsterBase baseMonster = Config.GetMonsterBase(monsterId);
        // Bosses attack at once and show their title on the name board; other monsters start after
        // 1.5 seconds.
        if (baseMonster != null && baseMonster.bossMark == 1) //Boss类型的怪物立即进入技能模式
        {
            AutoSkill();
            if (null != pEnemy.nameBoard)
            {
                pEnemy.nameBoard.SetNameBoard(baseMonster.monsterTitle, GameDefines.CharType.EnemyPlayer);
            }
        }
        else
        {
            this.Invoke("AutoSkill", 1.5f);
        }
    }

    void OnDisable()
    {
        // Removes the component when disabled, which also drops pending AutoSkill calls;
        // re-enabling needs a new component and a new BeginAutoSkill call.
        GameObject.Destroy(this);
    }

    void AutoSkill()
    {
        // An empty skill list ends the loop for good, since no new call is scheduled.
        if (skillList.Count == 0)
            return;
        // The integer Range excludes its top, so with three skills the index is 0, 1 or 2.
        int randomValue = UnityEngine.Random.Range(0, skillList.Count);
        int skillId = skillList[randomValue];
        if (null == pEnemy)
        {
            CancelInvoke("AutoSkill");
            return;
        }
        if (pEnemy.IsOnStatus(GameDefines.SpriteStatus.SS_UNABLE_ATTACK))
        {
            CancelInvoke("AutoSkill");
            return;
        }
        SkillBase baseSkill = Config.GetSkillBase(skillId);
        // A missing skill config only skips this turn; the loop keeps running.
        if (baseSkill == null)
        {
            this.Invoke("AutoSkill", UnityEngine.Random.Range(1.7f, 2.3f));
            return;  //如果没有数据则本次AI无效，到下一次开始判断
        }
        pEnemy.SetAttackInfo(PersonControl.Instance.playerId);
        pEnemy.setSkillBaseId(skillId);
        pEnemy.dummyPlayer.setAiStatus(GameDefines.AiStatus.AS_ATTACK);
        float intevalTime = UnityEngine.Random.Range(1.7f, 2.3f);
        this.Invoke("AutoSkill", intevalTime);
    }
}
