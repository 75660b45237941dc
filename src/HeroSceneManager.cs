/*
 * Resets the hero's state after a scene finishes loading and shows tips or runs follow-up actions
 * based on the scene's settings. Prison scenes stop early, before the navigation agent is
 * activated.
 */
using SHJXCORE;
using UnityEngine;

/// <summary>
///  主角场景管理器
/// </summary>
public class HeroSceneManager
{
    public HeroSceneManager()
    {
    }

    public void OnEnterSceneOK()
    {
        PersonControl.Instance.TargetObject = null;
        // Scene IDs of 0 or below get no setup beyond clearing the target.
        if (SceneManager.Instance.CurrentSceneID <= 0)
        {
            return;
        }



        if (MinPathFinding.Instance.isTracking)
        {
            // Tracking resumes one second later through Unity's Invoke, leaving time for the scene
            // to settle.
            PersonControl.Instance.Invoke("TrackToDes", 1f);
        }

        PersonControl.Instance.InitDirectionArrow();

        if(GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
            // Returning here leaves the navigation agent inactive in prison scenes.
            return;
        }

        PersonControl.Instance.ActiveNavAgent();
        PersonControl.Instance.delayTime = 0;

        //帮派魂之试炼进入场景后开始计时
        if (SceneManager.Instance.CurCreateSceneType == CreateSceneType.CopySceneInstance
            && CopySceneManager.Instance.mCopySceneCache.copyActivityBaseId == (int)copyActivityType.enGangBoss)
        {
			// Resets the soul button cooldown when entering a gang boss copy scene.
			SkillBtnInMain.SetSoulBtnCd(0);
		}

        Singleton<WeddingManager>.Instance.Reset();

        SceneBase sceneInfo = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if (null != sceneInfo)
        {
            // This tip is shown only in free-PK areas where canKillPoint is 0.
            if (sceneInfo.ruleId == (int)GameDefines.RULE_AREA.FREEPK_AREA && sceneInfo.canKillPoint==0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8203)._CN, Color.green);
            }
        }

        if (CopySceneManager.Instance.IsGangHomeScene())
        {
            // Started one second later through Invoke, the same way as tracking.
            PersonControl.Instance.Invoke("GangActivityFind", 1f);
        }
    }
}
