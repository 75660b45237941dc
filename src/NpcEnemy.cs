/*
 * Drives a hostile monster. Init loads its monster and AI config rows and derives its display type
 * from the AI character, the boss mark and gang membership, and sets the skill cooldown. Each
 * frame, SelfUpdate counts the cooldown down, stops running near the destination, and handles a
 * pending skill: it casts when in range and otherwise chases through MoveTo. SetAttackInfo turns a
 * target id into a target object and may enter battle; StopMove clears the target and the pending
 * skill. Die can slow time briefly, plays a death effect, removes the name board and deletes the
 * object after 1.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using static GameDefines;
using selnero.message;
using AchievementDefines;
using SqlConfig;

public class NpcEnemy : SpritePlayer
{
    /// <summary>
    /// Set once by SetAttackInfo when the local player is targeted outside copy scenes; nothing
    /// shown here resets it.
    /// </summary>
    private bool isBattle = false;
    public bool IsBattle
    {
        get
        {
            return isBattle;
        }
    }

    private int targetPlayerId;
    /// <summary>
    /// Counts down by frame time in SelfUpdate while it is positive.
    /// </summary>
    protected float mSkillCDRemain = 0.0f;
    public int skillIndex = 0;
    /// <summary>
    /// Skill list; GetSkillID returns its first entry.
    /// </summary>
    public int[] skillIdArr;

    /// <summary>
    /// 攻击力
    /// </summary>
    public int attack = 1;

    /// <summary>
    /// 防御力
    /// </summary>
    public int defence = 1;

    SpritePlayer mTargetObj = null;
    protected GameDefines.SIDE _side;
    /// <summary>
    /// Set in Init for monsterType 1, 2 or 3. Hit uses it to cancel the skill in progress.
    /// </summary>
    bool hasHitAnim = false;

    /// <summary>
    /// 当前怪物加点；
    /// </summary>
    public MonsterBase monsterBaseTbl;

    /// <summary>
    /// Position recorded when battle with the local player starts.
    /// </summary>
    private Vector3 enterBattlePoint = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Skill cooldown in seconds, set in Init.
    /// </summary>
    public float skillCD = 3.0f;
    private MonsterAi monsterAiTbl;
    /// <summary>
    /// Pending skill id that SelfUpdate tries to cast at mTargetObj; -1 means none.
    /// </summary>
    private int m_nSkillId = -1;
    public Vector3 BirthPoint = Vector3.zero;

    public override void Init(int tblId)
    {
        try
        {
            base.Init(tblId);
            RoleType = GameDefines.RoleType_Enemy;
            // Refreshes the agent before the config is read.
            agent.Refresh();
            monsterBaseTbl = Config.GetMonsterBase(tblId);
            monsterAiTbl = Config.GetMonsterAi(monsterBaseTbl.monsterAi);

            if (null != monsterAiTbl)
            {
                // Sets the display type from the AI character type and, except for Timid, the boss
                // mark.
                switch ((GameDefines.CHARACTER)monsterAiTbl.characterType)
                {
                    case CHARACTER.Char_Passive:
                        {
                            if (monsterBaseTbl.bossMark == 1)
                            {
                                CharacterType = CharType.PassiveEnemyBoss;
                            }
                            else
                            {
                                CharacterType = CharType.PassiveEnemyNpc;
                            }
                        }
                        break;
                    case CHARACTER.Char_Aggressive:
                        {
                            if (monsterBaseTbl.bossMark == 1)
                            {
                                CharacterType = CharType.ActiveEnemyBoss;
                            }
                            else
                            {
                                CharacterType = CharType.ActiveEnemyNpc;
                            }
                        }
                        break;
                    case CHARACTER.Char_Timid:
                        // Timid monsters are always shown as passive non-boss, even when they have
                        // a boss mark.
                        CharacterType = CharType.PassiveEnemyNpc;//怕人的怪
                        break;
                    case CHARACTER.Char_Standing:
                        {
                            if (monsterBaseTbl.bossMark == 1)
                            {
                                CharacterType = CharType.ActiveEnemyBoss;
                            }
                            else
                            {
                                CharacterType = CharType.ActiveEnemyNpc;
                            }
                        }
                        break;
                }

                //11->宝宝血条显示
                if (monsterAiTbl.characterType == 1)
                {
                    if (monsterBaseTbl.bossMark == 1)
                    {
                        CharacterType = CharType.PassiveEnemyBoss;
                    }
                    else
                    {
                        CharacterType = CharType.PassiveEnemyNpc;
                    }
                }

                //远程吟唱受击动作
                if (monsterBaseTbl.monsterType == 1 ||
                    monsterBaseTbl.monsterType == 2 ||
                    monsterBaseTbl.monsterType == 3)
                {
                    hasHitAnim = true;
                }
            }
            else
            {
                // Without an AI row the monster is shown as passive non-boss.
                CharacterType = CharType.PassiveEnemyNpc;
            }

            // Gang membership overrides everything above: the local player's own gang shows as
            // FriendPlayer and any other gang as EnemyPlayer.
            if (gangId > 0)
            {
                //标记可以插旗的鸡
                if (gangId == PersonControl.Instance.gangId)
                {
                    CharacterType = CharType.FriendPlayer;
                }
                else
                {
                    CharacterType = CharType.EnemyPlayer;
                }
            }

            //战役副本当先设置怪物CD为无限长，后续再进行调整
            if (SceneManager.Instance.IsInBattleScene())
            {
                skillCD = 2147483648.0f;
            }
            else
            {
                // attInterval is read as milliseconds. For example, 1500 gives 1.5 seconds.
                skillCD = monsterBaseTbl.attInterval * 0.001f;
            }
        }
        catch (UnityException exp)
        {
            LogManager.Log(exp.ToString(), LogType.NormalLog);
        }
    }

    protected override void SelfStart()
    {
        base.SelfStart();
        // Narrows the agent radius to 0.25 after the base start.
        agent.radius = 0.25f;
    }

    protected override void SelfUpdate()
    {
        updateEventList();

        if (mSkillCDRemain > 0.0f)
        {
            mSkillCDRemain -= Time.deltaTime;
        }

        if (null != dummyPlayer)
        {
            // While running, the monster faces its target each frame and stops once the
            // destination lies within mStopRange of its position.
            if (dummyPlayer.Run)
            {
                agent.LookAtTargetImmediately(this);
                if (MathUtility.PointInCircle(agent.destination, mStopRange, GetPosition()))
                {
                    StopMove();
                }
            }
        }

        if ((-1 != m_nSkillId) && (null != mTargetObj))
        {
            SkillBase skill = Config.GetSkillBase(m_nSkillId);
            // An unknown skill id clears the pending skill and returns, which skips the rest of
            // this frame, including name board creation.
            if (null == skill)
            {
                m_nSkillId = -1;
                mTargetObj = null;
                return;
            }

            // castDistance is scaled by 0.03 into world units. For example, 100 becomes 3 units.
            if ((GetPosition() - mTargetObj.GetPosition()).magnitude < skill.castDistance * 0.03f)
            {
                // The pending skill is cleared only when UseSkill succeeds; otherwise it is tried
                // again next frame.
                if ((null != dummyPlayer) && dummyPlayer.UseSkill(m_nSkillId, mTargetObj))
                {
                    m_nSkillId = -1;
                    mTargetObj = null;
                }
            }
            else
            {
                // Monsters whose AI characterType is 4 do not chase; they drop the pending skill
                // instead.
                if ((null != monsterAiTbl) && (monsterAiTbl.characterType == 4))
                {
                    m_nSkillId = -1;
                    mTargetObj = null;
                    return;
                }

                // Chases with the stop range equal to the skill's cast range.
                MoveTo(mTargetObj.GetPosition(), skill.castDistance * 0.03f);
            }
        }

        // Stops any random shout once the dummy has a target.
        if (null != dummyPlayer && dummyPlayer.TargetObj != null && isOnRandShoutOut)
        {
            this.StopCurShout_Out();
        }

        // The name board is created lazily once the monster has a name.
        if ((null == nameBoardObj) && (!string.IsNullOrEmpty(charName)))
        {
            CreateNameBoard();
        }
    }

    protected override void UpdateSecond()
    {
        // Advances t by 0.1 on each call.
        t += 0.1f;
    }

    float t = 0.0f;

    public override bool CreateNameBoard()
    {
        if (base.CreateNameBoard())
        {
            // With isShowName at 0 or below, the board is still created but with an empty name and
            // title.
            if (monsterBaseTbl.isShowName <= 0)
            {
                nameBoard.SetNameBoard(string.Empty, string.Empty, CharacterType);
            }
            else
            {
                //野外怪物名字是剑三1类型，公会战和有公会名类型是剑三3类型
                string curMonsterName = monsterBaseTbl.monsterName;
                // In gang PK scenes, monsters from another fight camp show the GameObject's name
                // instead of the table name.
                if (SceneManager.Instance.CurCreateSceneType ==
                    CreateSceneType.GANGPKSceneInstance &&
                    this.fightCamp != PersonControl.Instance.fightCamp)
                {
                    curMonsterName = this.name;
                }
                nameBoard.SetNameBoard(curMonsterName, monsterBaseTbl.monsterTitle, CharacterType);
            }
            return true;
        }
        return false;
    }

    //怪物攻击玩家可以修改
    public void MoveTo(Vector3 pos, float stopRange)
    {
        // Stored so that SelfUpdate can stop the run inside this range.
        mStopRange = stopRange;

        bool assignNavPath = true;

        //策划需求
        float range = UnityEngine.Random.Range(0.01f, 2.0f);

        // A random threshold from 0.01 to 2.0 is compared with the squared distance. For example,
        // a target 1 unit away (squared 1) with a threshold of 1.5 causes no move.
        if (MathUtility.CalcSqrDistance2D(pos, GetPosition()) < range)
        {
            assignNavPath = false;
        }

        if (!CanRun())
        {
            assignNavPath = false;
        }

        if (!assignNavPath)
        {
            // When not moving, Run is cleared and no path is assigned.
            dummyPlayer.Run = false;
            return;
        }

        // An enabled agent just updates its goal. Otherwise the move is started manually and
        // stepped once through MoveToTargetPos.
        if (agent.enabled)
        {
            dummyPlayer.Run = true;
            agent.UpdateMove(pos);
        }
        else
        {
            agent.startMove(selfTransform, pos);
            dummyPlayer.Run = true;
            MoveToTargetPos();
        }
    }
    public void MoveToTargetPos()

    {
        // Stops when less than 0.1 remains unless the monster is attacking, and cancels any
        // pending invokes of this method.
        if (agent.GetRemainingDistance(selfTransform) < 0.1 && dummyPlayer.getAiStatus() != AiStatus.AS_ATTACK)
        {
            agent.Stop();
            dummyPlayer.Run = false;
            CancelInvoke("MoveToTargetPos");
        }
        else
        {
            // An idle monster with distance still left is set running again.
            if (agent.GetRemainingDistance(selfTransform) > 0.1 && dummyPlayer.getAiStatus() == AiStatus.AS_IDLE)
            {
                dummyPlayer.Run = true;
            }
            if (agent.enabled)
            { agent.MoveToTargetPos(selfTransform); }
        }
    }
    public override void NavMove(Vector3 point)
    {
        base.NavMove(point);
    }

    /// <summary>
    /// 技能描述
    /// </summary>
    /// <param name="targetid"></param>
    /// <param name="targetType"></param>
    /// <param name="sId"></param>
    public override void Skill(int targetid, int targetType, int sId)
    {
        try
        {
            //主角使用摇杆攻击自己时
            if (targetType == 6 && PersonControl.Instance.playerId == targetid && null != dummyPlayer)
            {
                // When targetType is 6 and the target is the local player, the monster is
                // highlighted red for 5 seconds.
                dummyPlayer.HighlightConstantOn(Color.red, 5.0f);
            }

            base.Skill(targetid, targetType, sId);
        }
        catch (UnityException exp)
        {
            LogManager.Log(exp.ToString(), LogType.NormalLog);
        }
    }

    public override void StopMove()
    {
        base.StopMove();
        // Stopping also clears the attack target and the pending skill.
        SetAttackInfo(-1);
        setSkillBaseId(-1);
    }

    public void SetAttackInfo(int id)
    {
        targetPlayerId = id;
        // Battle starts only outside copy scenes, only against the local player and only once; the
        // entry position is recorded.
        if (SceneManager.Instance.CurCreateSceneType != CreateSceneType.CopySceneInstance &&
            null != PersonControl.Instance &&
            PersonControl.Instance.playerId == id &&
            (!isBattle))
        {
            targetPlayerId = id;
            enterBattlePoint = GetPosition();
            isBattle = true;
        }
        // The target is resolved in this order: other player, local player, -1 to clear it, and
        // otherwise an enemy NPC lookup.
        if (Singleton<SpriteManager>.Instance.HasOtherPlayer(id))
        {
            mTargetObj = Singleton<SpriteManager>.Instance.GetOtherPlayer(id);
        }
        else if (id == PersonControl.Instance.playerId)
        {
            mTargetObj = PersonControl.Instance;
        }
        else if (id == -1)
        {
            mTargetObj = null;
        }
        else
        {
            mTargetObj = Singleton<SpriteManager>.Instance.GetNpcEnemy(id);
        }
    }

    /// <summary>
    /// 获得技能ID
    /// </summary>
    /// <returns></returns>
    public virtual int GetSkillID()
    {
        // 方案暂定如下：现默认一些AI如：近身怪，其技能数据卡表内配成第一个技能；遍历所有其技能进不同触发时机频次

        if (skillIdArr.Length > 0)
        {
            // Returns the first configured skill, or 0 when the list is empty.
            return skillIdArr[0];
        }

        return 0;
    }

    public override void Die(SpritePlayer player)
    {
        //如果未击中怪物，就被怪物设置成Die死亡动作；导致怪物播放死亡动作且怪物有血
        base.Die(player);

        mTargetObj = null;
        // Monsters with isTimeScale of 1 slow the scene to 0.2, and a coroutine restores it after
        // 0.15 seconds of WaitForSeconds.
        if (monsterBaseTbl.isTimeScale == 1)
        {
            //场景参数
            SceneManager.Instance.SetTimeScale(0.2f);
            StartCoroutine(ResetTimeScale(0.15f));
        }

        if (null != player)
        {
            DeathFx.Begin(player.gameObject, selfGameObject);
        }

        RecycleNameBoard();
        // DeleteNpcCharId is called right away; the object it returns is deleted after 1.5
        // seconds, and nothing is deleted if it returns null.
        StartCoroutine(DeleteNpcObj(Singleton<SpriteManager>.Instance.DeleteNpcCharId(m_nOid), 1.5f));

        if (AIControlMain.IsWorking)
        {
            SingletonObject<AudioManager>.Instance.DeathSoundPlayCount++;
        }
    }

    private IEnumerator ResetTimeScale(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        SceneManager.Instance.ResetTimeScale();
    }

    private IEnumerator DeleteNpcObj(SpritePlayer npc, float delayTime)
    {
        if (null != npc)
        {
            yield return new WaitForSeconds(delayTime);
            Singleton<SpriteManager>.Instance.DeleteNpcObj(npc);
        }
    }

    /// <summary>
    /// 获得NPC主动技能技能Id
    /// </summary>
    /// <returns></returns>
    public int getSkillBaseId()
    {
        return m_nSkillId;
    }

    /// <summary>
    /// 设置NPC主动技能技能Id
    /// </summary>
    /// <returns></returns>
    public void setSkillBaseId(int nSkillId)
    {
        m_nSkillId = nSkillId;
    }

    public bool canTouch()
    {
        //不可点击(逃跑怪物不可点击)
        return ((monsterBaseTbl.attacked == 1) ? true : false);
    }

    public override void Hit(int currHP, int damageHP, int damageFlag, SpritePlayer fromPlayer, int skillId)
    {
        //远程吟唱受击动作
        if (hasHitAnim && damageHP < 0 && null != dummyPlayer && dummyPlayer.Skill != -1 && null != fromPlayer && fromPlayer.m_nOid == PersonControl.Instance.m_nOid)
        {
            dummyPlayer.Skill = -1;
        }

        base.Hit(currHP, damageHP, damageFlag, fromPlayer, skillId);
    }
}
