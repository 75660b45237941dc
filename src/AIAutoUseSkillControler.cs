/*
 * Drives automatic skill use each time AutoWork is called. It does nothing while path tracking is
 * active, while the shared timer has not fired, or in scenes whose rule id is 1. Otherwise it
 * keeps or replaces the player's target and, if it has a target, tries the XP skill before the
 * first usable on-hook skill. The timer is static, so every instance shares one cadence, and only
 * ResetAutoSkillCd restarts it.
 */
using UnityEngine;
using SHJXCORE;

public class AIAutoUseSkillControler
{
    const float autoSkillMaxCd = 3;
    static float autoSkillCd = 3;//技能该cd为攻击频率，在无法寻敌自动恢复开始释放技能

    /// <summary>
    /// Shared by all instances. Until Begin is first called, the timer is neither working nor
    /// ready, so AutoWork returns early on every call.
    /// </summary>
    static QuickTimer m_pCD = new QuickTimer();

    /// <summary>
    /// Fires only when the XP button is shown and the runtime setting allows it; the skill id is
    /// taken from button slot 6.
    /// </summary>
    bool UseXp()
    {
        if (!SkillBtnInMain.IsSkillXpBtnShow)
            return false;
        if (!RuntimeSettings.AutoUseXpSkill)
            return false;
        return HeroSkillManager.Instance.XpSkill(HeroSkillManager.Instance.GetSkillIdByBtn(6));
    }

    public void AutoWork()
    {
        if (MinPathFinding.Instance.isTracking)
        {
            return;
        }


        // 没到技能时间
        if (!m_pCD.IsTimerReady() && !m_pCD.Update())
        {
            return;
        }

        var sceneBase = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if (sceneBase != null && sceneBase.ruleId == 1)
        {
            return;
        }

        // keep target
        if (null != PersonControl.Instance.TargetObject && !AIControl.CanBeHit(PersonControl.Instance.TargetObject))
        {
            if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.PKSceneInstance && PKDataModel.Instance.WukuiFinalPKCD > 0)
            {
                return;
            }
            PersonControl.Instance.TargetObject = null;
        }

        // A new enemy is searched only when no target remains; if the search returns null, no
        // skill is tried this call.
        if (null == PersonControl.Instance.TargetObject && null != PersonControl.Instance.aiControl)
        {
            SpritePlayer target = PersonControl.Instance.aiControl.FindEnemyTarget();
            PersonControl.Instance.TargetObject = target;
        }

        if (null != PersonControl.Instance.TargetObject)
        {
            // When the XP skill fires, the on-hook skill is skipped for this call.
            if (UseXp())
            {
                return;
            }
            // 找技能释放
            int heroSkillId = HeroSkillManager.Instance.GetCanUsedOnhookSkill();

            // An id of 0 or below means no on-hook skill is usable right now.
            if (heroSkillId > 0)
            {
                HeroSkillManager.Instance.TryUseSkill(heroSkillId, GameDefines.SkillFromIdentifier.Unknowe);
            }
        }
    }

    /// <summary>
    /// The default restarts the wait at three seconds, after which AutoWork acts again.
    /// </summary>
    public static void ResetAutoSkillCd(float cd=autoSkillMaxCd)
    {
        m_pCD.Begin(cd);
        autoSkillCd = cd;
    }
}
