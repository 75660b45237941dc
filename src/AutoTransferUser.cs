/// <summary>
/// Asks for a soul change once soul power reaches the fight soul's maximum, after a chain of early
/// exits. Those exits cover the AutoSoul setting being off, a change already in progress, button
/// cooldown, the transing buff being absent, the disable-trans buff, soul-rule scenes and a missing
/// soul config.
/// </summary>
public class AutoTransferUser
{
    public void CheckUse()
    {
        if(!RuntimeSettings.AutoSoul)
        {
            return;
        }
        if(SHJXCORE.Singleton<SoulManager>.Instance.IsInSouling)
        {
            return;
        }
        if(SkillBtnInMain.GetSoulBtnCd() > 0)
        {
            return;
        }
        // Goes on only while the hero has the transing buff.
        if(!PersonControl.Instance.IsOnStatus((int)BuffID.BUFF_PERSON_TRANSING))
        {
            return;
        }
        // The disable-trans buff blocks only when the dummy player's current skill is not the
        // normal attack.
        if(PersonControl.Instance.IsOnStatus((int)BuffID.BUFF_DISABLE_TRANS) && PersonControl.Instance.dummyPlayer.Skill != (int)PlayerSkillDef.NormalAttack)
        {
            return;
        }
        SceneBase temp = Config.GetSceneBase(SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID);
        // A soul-rule scene blocks the change only when its configured scene id matches the loaded
        // level name.
        if(temp != null && temp.sceneId.Equals(GameUtility.CachedLoadedLevelName))
        {
            if(temp.ruleId == (int)SceneRuleID.SCENE_RULE_SOUL)
            {
                return;
            }
        }
        SoulBase soulBase = Config.GetSoulBase(SHJXCORE.Singleton<SoulManager>.Instance.FightSoulId);
        if(soulBase == null)
        {
            return;
        }
        if(SHJXCORE.Singleton<SoulManager>.Instance.SoulPower >= SHJXCORE.Singleton<SoulManager>.Instance.GetSoulFightPowerMax(soulBase))
        {
            SHJXCORE.Singleton<SoulManager>.Instance.AskChangeSoul();
        }
    }
}
