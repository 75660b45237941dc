/*
 * Shows up to three quick level-up entries. Each entry is filled from a constant row with five
 * stars lit up to a count, a description and a texture. Init binds and fills the entries, and
 * Start wires the close button and each Go button. OnGoClick closes the panel and opens the target
 * chosen by the name of the Go button's parent object.
 */
using System;
using UnityEngine;

public class QuickLevelUpPanel : PanelBase
{
    #region 组件列表

    private const string mClose = "2_BtnClose";

    private const string mCopyName = "{0}/1_CopyName";

    private const string mCopyImage = "{0}/2_TextureBg";

    private const string mCopyStar = "{0}/5_MarkStars/{1}";

    private const string mCopyDesc = "{0}/7_CopyDescribe";

    private const string mCopyButton = "{0}/8_BtnGo";

    #endregion

    /// <summary>
    /// Entry i reads the constant at index i and fills the widgets under the child named i, so this
    /// order decides which Go button opens which target.
    /// </summary>
    string[] constIds = new string[3] { "quick_lv_up_qianfoshiku", "quick_lv_up_xunhuanrenwu", "quick_lv_up_yewaiguaji" };

    public override void Init()
    {
        try
        {
            UIButton btnClose = AddSubObject<UIButton>(mClose);
            for (int i = 0; i < constIds.Length; i++)
            {
                Constant constT = Config.GetConstant(constIds[i]);
                if (constT != null)
                {
                    UILabel copyName = AddSubObject<UILabel>(string.Format(mCopyName, i));
                    UITexture copyImage = AddSubObject<UITexture>(string.Format(mCopyImage, i));
                    UILabel copyDesc = AddSubObject<UILabel>(string.Format(mCopyDesc, i));
                    UIImageButton copyButton = AddSubObject<UIImageButton>(string.Format(mCopyButton, i));
                    // constant7 is read by position: [1] is the star count, [2] the texture
                    // resource key and [3] the dictionary id of the description.
                    int starNum = constT.constant7[1];
                    // Example: with starNum 3, stars 1 to 3 get the first sprite name and stars 4
                    // and 5 get the second.
                    for (int j = 1; j <= 5; j++)
                    {
                        UISprite star = AddSubObject<UISprite>(string.Format(mCopyStar, i, j));
                        if (j <= starNum)
                        {
                            star.spriteName = "zuoqi_xing_04";
                        }
                        else
                        {
                            star.spriteName = "zuoqi_xing_03";
                        }
                    }
                    copyDesc.text = Config.GetDictionary(constT.constant7[3])._CN;
                    Texture2D mainTexture = SHJXCORE.SingletonObject<ResourceManager>.Instance.LoadResourceSync<Texture2D>(constT.constant7[2]);
                    copyImage.mainTexture = mainTexture;
                }
                else
                {
                    continue;
                }
            }
        }
        catch (Exception e)
        {
            // An exception stops the remaining entries, and only its stack trace is logged.
            LogManager.Log(e.StackTrace, LogType.Error);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }
    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    void Start()
    {
        UIButton btnClose = FindSubObject<UIButton>(mClose);
        // Assigning to onClick replaces any earlier handler instead of adding another one.
        UIEventListener.Get(btnClose.gameObject).onClick = OnCloseClick;

        for (int i = 0; i < constIds.Length; i++)
        {
            UIImageButton copyButton = FindSubObject<UIImageButton>(string.Format(mCopyButton, i));
            UIEventListener.Get(copyButton.gameObject).onClick = OnGoClick;
        }
    }

    void OnCloseClick(GameObject btn)
    {
        UnLoad(Panels.QuickLevelUpPanel);
    }

    void OnGoClick(GameObject btn)
    {
        // The panel is unloaded before the target opens.
        OnCloseClick(null);
        int index = -1;
        // Parent objects are named by index, so the parse gives 0, 1 or 2. A name that fails to
        // parse also gives 0, because TryParse writes 0 on failure.
        int.TryParse(btn.transform.parent.name, out index);
        switch (index)
        {
            case 0:
                ExaminationTool.OpenPanel((int)quicklevelUpType.SandTable);
                break;
            case 1:
                ExaminationTool.OpenPanel((int)quicklevelUpType.LoopTask);
                break;
            case 2:
                SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenMissionPanel(MissionListPanel.OpenType.AcceptableList);
                break;
        }
    }
}
