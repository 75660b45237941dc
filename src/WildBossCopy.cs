/*
 * Info panel for a wild boss activity, built on CopyInfoBase. SetExtroInfo runs the base step and
 * returns early if there is no activity record. Otherwise it looks up the widgets by path and
 * fills them with the description, required level, time text, extra text and a background picture.
 * The Go button sends a CGGetWildBossPos request to the game server. Show and Hide only forward to
 * the base class.
 */
using System;
using Log;
using Module.Log;
using selnero.message;
using SHJXCORE;
using UnityEngine;

public class WildBossCopy : CopyInfoBase
{
    const string mDetialInfo = "ExtroInfo/Labels/DetailInfo";
    const string mBtnGo = "ExtroInfo/Buttons/BottomButtons/GoBtn";
    const string mNeedLevel= "ExtroInfo/LeftLabels/PlayerLevelTitle/PlayerLevelValueLabel";
    const string mTime = "ExtroInfo/LeftLabels/TimeTitle/TimeValue";
    private const string textureBgTexPath = "ExtroInfo/1_TextureBg";
    const string mDiscribe = "ExtroInfo/1_TextureBg/Label";


    UILabel info;
    UIImageButton btnGo;
    UILabel needLevel;
    UILabel timeStart;
    UILabel discribe;

    private UITexture textureBgTex = null;


    public override void SetExtroInfo()
    {
        base.SetExtroInfo();

        if (copyActivityBase == null)
        {
            return;
        }
        // Widgets are looked up again on every call. onClick is assigned rather than added to, so
        // repeated calls do not stack handlers.
        textureBgTex = this.AddSubObject<UITexture>(textureBgTexPath);

        btnGo = this.AddSubObject<UIImageButton>(mBtnGo);
        UIEventListener.Get(btnGo.gameObject).onClick = OnBtnGoClick;

        info = this.AddSubObject<UILabel>(mDetialInfo);
        info.text = copyActivityBase.discribe;

        needLevel = this.AddSubObject<UILabel>(mNeedLevel);
        needLevel.text = copyActivityBase.openLevel.ToString() + "级";

        timeStart = this.AddSubObject<UILabel>(mTime);
        timeStart.text = copyActivityBase.singleTimeDesc;

        discribe = this.AddSubObject<UILabel>(mDiscribe);
        discribe.text = copyActivityBase.rightIntroduceEx;

        // The texture is changed only for a positive numeric id. Otherwise the picture from an
        // earlier call stays.
        if (!string.IsNullOrEmpty(copyActivityBase.textureInfoPath))
        {
            int num = -1;
            int.TryParse(copyActivityBase.textureInfoPath, out num);
            if (num > 0)
            {
                Texture2D tex = ResourceManager.Instance.LoadResourceSync<Texture2D>(Int32.Parse(copyActivityBase.textureInfoPath));
                textureBgTex.mainTexture = tex;
            }
        }
    }

	public override void  Show(bool active)
	{
		base.Show(active);
	}
	
	public override void Hide(bool disable)
	{
		base.Hide(disable);
	}

    /// <summary>
    /// Sends an empty position request and does nothing else. Any reply is handled outside this
    /// panel.
    /// </summary>
    void OnBtnGoClick( GameObject button )
    {
        CGGetWildBossPos cgGetWildBossPos = new CGGetWildBossPos();
        SingletonObject<NetManager>.Instance.SendToGameServer(cgGetWildBossPos);
    }

    void OnBtnExitClick()
    {
        Hide(true);
    }

}
