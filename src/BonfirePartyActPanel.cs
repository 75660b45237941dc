/*
 * Activity info page built on CopyInfoBase. When SetExtroInfo runs, it fills its labels from
 * copyActivityBase, loads a background texture from a numeric resource id, and shows a tips marker
 * when the manager reports drink times left. The Go button asks the manager for the bonfire start
 * info.
 */
using UnityEngine;
using USpeedUI;

public class BonfirePartyActPanel : CopyInfoBase
{
    private const string mDetialInfo = "ExtroInfo/Labels/DetailInfo";
    private const string mBtnGo = "ExtroInfo/Buttons/BottomButtons/GoBtn";
    private const string mNeedLevel = "ExtroInfo/LeftLabels/PlayerLevelTitle/PlayerLevelValueLabel";
    private const string mTime = "ExtroInfo/LeftLabels/TimeTitle/TimeValue";
    private const string textureBgTexPath = "ExtroInfo/1_TextureBg";
    private const string mDiscribe = "ExtroInfo/1_TextureBg/Label";
    private const string mTips = "ExtroInfo/Buttons/BottomButtons/GoBtn/Tips";
    private UILabel info;
    private UIImageButton btnGo;
    private UILabel needLevel;
    private UILabel timeStart;
    private UILabel discribe;
    private UITexture textureBgTex;
    private UISprite tips;


    public override void SetExtroInfo()
    {
        base.SetExtroInfo();


        // Without activity data every widget lookup is skipped, and the fields stay unassigned.
        if (copyActivityBase == null)
            return;


        textureBgTex = this.AddSubObject<UITexture>(textureBgTexPath);
        btnGo = this.AddSubObject<UIImageButton>(mBtnGo);
        UIEventListener.Get(btnGo.gameObject).onClick = OnBtnGoClick;
        info = this.AddSubObject<UILabel>(mDetialInfo);
        info.text = copyActivityBase.discribe;
        needLevel = this.AddSubObject<UILabel>(mNeedLevel);
        // Appending string.Empty turns the numeric level into label text.
        needLevel.text = copyActivityBase.openLevel + string.Empty;
        timeStart = this.AddSubObject<UILabel>(mTime);
        timeStart.text = copyActivityBase.singleTimeDesc;
        discribe = this.AddSubObject<UILabel>(mDiscribe);
        discribe.text = copyActivityBase.rightIntroduceEx;
        if (!string.IsNullOrEmpty(copyActivityBase.textureInfoPath))
        {
            // textureInfoPath holds a resource id. If TryParse fails, texID becomes 0, so only
            // positive ids load a texture.
            int texID = -1;
            int.TryParse(copyActivityBase.textureInfoPath, out  texID);
            if (texID > 0)
            {
                Texture2D tex =
              SHJXCORE.SingletonObject<ResourceManager>.Instance.LoadResourceSync<Texture2D>(int.Parse(copyActivityBase.textureInfoPath));
                textureBgTex.mainTexture = tex;
            }
        }

        tips = this.AddSubObject<UISprite>(mTips);
        // The marker is visible only while bHasDrinkTimes is true.
        NGUITools.SetActive(tips.gameObject, BonfirePartyManager.Instance.bHasDrinkTimes);
    }


    public override void Show(bool active = true)
    {
        base.Show(active);
    }

    public override void Hide(bool disable = false)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// Go click: asks the manager for the start info of the bonfire party.
    /// </summary>
    void OnBtnGoClick(GameObject button)
    {
        BonfirePartyManager.Instance.GetBonfireStartInfo();
    }

    /// <summary>
    /// Hides the panel with disable set to true.
    /// </summary>
    void OnBtnExitClick()
    {
        Hide(true);
    }
}
