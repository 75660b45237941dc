/*
 * Fills the extra-info area of a copy activity and handles its go button. SetExtroInfo binds the
 * labels, the texture and the tip sprite and fills them from copyActivityBase. It loads the
 * background texture only when the path parses to a positive resource id, and adds extra content
 * for activities 15 and 40. The go button sets up pathfinding to the activity's scene NPC.
 */
using UnityEngine;
using System;
using selnero.message;
// 扫荡活动面板，技能-》额外信息部分
public class RandCopy : CopyInfoBase
{
    const string mDetialInfo = "ExtroInfo/Labels/DetailInfo";
    const string mBtnGo = "ExtroInfo/Buttons/BottomButtons/GoBtn";
    const string mTimeRemain = "ExtroInfo/Labels/TimeRemain";

    const string mNeedLevel = "ExtroInfo/LeftLabels/PlayerLevelTitle/PlayerLevelValueLabel";
    const string mTime = "ExtroInfo/LeftLabels/TimeTitle/TimeValue";
    const string textureBgTexPath = "ExtroInfo/1_TextureBg";
    const string mDiscribe = "ExtroInfo/1_TextureBg/Label";
    const string mTips = "ExtroInfo/Buttons/Tips";
	
	// 副本详细信息
	UILabel info;
	UILabel needLevel;
	UILabel timeStart;
	
	// 纹理背景
	UITexture textureBgTex;
	UILabel discribe;
    UIImageButton btnGo;
    UILabel time;
	
	// 提示剩余时间的图片
	UISprite tips;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void SetExtroInfo()
    {
        base.SetExtroInfo();

        // The base setup always runs first. With no activity set, nothing is bound here.
        if (null == copyActivityBase)
        {
            return;
        }

        textureBgTex = AddSubObject<UITexture>(textureBgTexPath);
		
        tips = AddSubObject<UISprite>(mTips);
        // The tip starts hidden, and only the id 15 and id 40 branches can show it.
        NGUITools.SetActive(tips.gameObject, false);

        btnGo = AddSubObject<UIImageButton>(mBtnGo);
        UIEventListener.Get(btnGo.gameObject).onClick = OnBtnGoClick;

        info = AddSubObject<UILabel>(mDetialInfo);
        info.text = copyActivityBase.discribe;

        time = AddSubObject<UILabel>(mTimeRemain);

        needLevel = AddSubObject<UILabel>(mNeedLevel);
        needLevel.text = copyActivityBase.openLevel + string.Empty;

        timeStart = AddSubObject<UILabel>(mTime);
        timeStart.text = copyActivityBase.singleTimeDesc;

        // The texture is cleared first, so a previous texture does not remain when the path is
        // empty or invalid.
        textureBgTex.mainTexture = null;

        discribe = AddSubObject<UILabel>(mDiscribe);
        discribe.text = copyActivityBase.rightIntroduceEx;
        if (!string.IsNullOrEmpty(copyActivityBase.textureInfoPath))
        {
            int textureId = -1;
            // The path must parse to a positive integer, which is used as a resource id. For
            // example, "0" or "abc" leaves no texture.
            int.TryParse(copyActivityBase.textureInfoPath, out textureId);
            if( textureId > 0 )
            {
                Texture2D usedTexture
                    = ResourceManager.Instance.LoadResourceSync<Texture2D>(int.Parse(copyActivityBase.textureInfoPath));
                textureBgTex.mainTexture = usedTexture;
            }
        }

        time.text = string.Empty;
		
		// 多人全民试炼副本
        if (copyActivityBase.id == 15)
        {
            // LeftEnterTimes is read as seconds. For example, 3725 is shown as 1 hour, 2 minutes
            // and 5 seconds.
            TimeSpan ts = new TimeSpan(0, 0, mCopyInfo.LeftEnterTimes);
            string format = Config.GetDictionary(6842)._CN;
            time.text = string.Format(format, ts.Hours, ts.Minutes, ts.Seconds);

            NGUITools.SetActive(tips.gameObject, CopySceneManager.Instance.RandCopyLeftSec > 0);
        }

        // 魔头副本
        if (copyActivityBase.id == 40)
        {
            NGUITools.SetActive(tips.gameObject, QuestManager.Instance.IsShowDragonMissionTips());
        }
    }
	
	// 点击"前往"
    void OnBtnGoClick(GameObject button)
    {
        if (null == copyActivityBase)
        {
            return;
        }
        // The NPC id from the scene NPC row goes to SetupUseXiaoFeiXie, while FindWay takes the
        // sceneNpcId itself.
        SceneNpcInfo sceneNpcInfo = Config.GetSceneNpcInfo(copyActivityBase.sceneNpcId);

        SHJXCORE.Singleton<QuestManager>.Instance.SetupUseXiaoFeiXie(sceneNpcInfo.npcId);

        //传送到该场景位置
        MinPathFinding.Instance.FindWay(copyActivityBase.sceneNpcId, true);
    }
}
