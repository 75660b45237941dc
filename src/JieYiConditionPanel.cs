/*
 * Shows the checklist of conditions for sworn brotherhood and routes the player onward. Init binds
 * the labels and buttons by hierarchy path, and Start wires the two buttons. A caller then passes
 * SetResult the list of failed condition codes, which colours each of the five rows and chooses
 * whether OK or Cancel is visible. OK closes this panel and opens SetJieYiNamePanel in
 * name-setting mode, while Cancel only closes it. While enabled, the panel switches UIControl to
 * the higher UI camera.
 */
using System.Collections.Generic;
using UnityEngine;
using ShjxCore;
using selnero.constants;
using selnero.message;
using SHJXCORE;
using SqlConfig;

/// <summary>
/// 义兄弟条件面板
/// </summary>
public class JieYiConditionPanel : PanelBase
{
    /// <summary>
    /// Hierarchy paths under this panel's root; each Desc/Result pair is one condition row, bound
    /// by AddSubObject in Init.
    /// </summary>
    const string mMoneyDesc = "Anchor_Center/Money/Desc";
    const string mMoneyResult = "Anchor_Center/Money/Result";
    const string mFriendDesc = "Anchor_Center/Friend/Desc";
    const string mFriendResult = "Anchor_Center/Friend/Result";
    const string mLevelDesc = "Anchor_Center/Level/Desc";
    const string mLevelResult = "Anchor_Center/Level/Result";
    const string mAlreadyDesc = "Anchor_Center/Already/Desc";
    const string mAlreadyResult = "Anchor_Center/Already/Result";
    const string mMarriageDesc = "Anchor_Center/Marriage/Desc";
    const string mMarriageResult = "Anchor_Center/Marriage/Result";
    const string mOkButton = "Anchor_Bottom/0_OKButton";
    const string mCalcelButton = "Anchor_Bottom/1_CancelButton";

    UILabel moneyDesc;
    UILabel moneyResult;
    UILabel friendDesc;
    UILabel friendResult;
    UILabel levelDesc;
    UILabel levelResult;
    UILabel alreadyDesc;
    UILabel alreadyResult;
    UILabel marriageDesc;
    UILabel marriageResult;
    UIImageButton okButton;
    UIImageButton cancelButton;

    public override void Init()
    {
        base.Init();
        this.moneyDesc = this.AddSubObject<UILabel>(mMoneyDesc);
        this.moneyResult = this.AddSubObject<UILabel>(mMoneyResult);
        this.friendDesc = this.AddSubObject<UILabel>(mFriendDesc);
        this.friendResult = this.AddSubObject<UILabel>(mFriendResult);
        this.levelDesc = this.AddSubObject<UILabel>(mLevelDesc);
        this.levelResult = this.AddSubObject<UILabel>(mLevelResult);
        this.alreadyDesc = this.AddSubObject<UILabel>(mAlreadyDesc);
        this.alreadyResult = this.AddSubObject<UILabel>(mAlreadyResult);
        this.marriageDesc = this.AddSubObject<UILabel>(mMarriageDesc);
        this.marriageResult = this.AddSubObject<UILabel>(mMarriageResult);
        this.okButton = this.AddSubObject<UIImageButton>(mOkButton);
        this.cancelButton = this.AddSubObject<UIImageButton>(mCalcelButton);
        // Also re-applied in Show, so the panel is put back on the higher UI layer every time it
        // is shown, not only at first init.
        UIControl.Instance.SetHigherUILayer(this.gameObject, this.transform);
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIControl.Instance.SetHigherUILayer(this.gameObject, this.transform);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    void Start()
    {
        try
        {
            // Handlers are attached in Start, which relies on Init having already bound okButton
            // and cancelButton; only UnityException is caught, and it is logged with its stack
            // trace.
            UIEventListener.Get(this.okButton.gameObject).onClick += OnOKButtonClick;
            UIEventListener.Get(this.cancelButton.gameObject).onClick += this.OnCancelButtonClick;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.StackTrace, LogType.Log);
        }
    }

    void OnEnable()
    {
        // OnEnable and OnDisable pair up, so the camera switch is undone whenever the panel is
        // disabled or destroyed.
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }

    void OnOKButtonClick(GameObject btn)
    {
        // This panel is unloaded first. The name panel is created on demand if UIControl has none
        // yet, then shown and put in SetName mode.
        this.UnLoad(Panels.JieYiConditionPanel);

        if(null == UIControl.GetPanel(Panels.SetJieYiNamePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.SetJieYiNamePanel);
        }

        SetJieYiNamePanel panel = UIControl.GetPanel(Panels.SetJieYiNamePanel) as SetJieYiNamePanel;
        panel.Show(true);
        panel.InitPanel(SetJieYiNamePanel.ShowType.SetName);
    }

    void OnCancelButtonClick(GameObject btn)
    {
        this.UnLoad(Panels.JieYiConditionPanel);
    }


	
	/// <summary>
	/// 设置检查结果
	/// </summary>
	/// <param name="retsults">不满足的条件列表</param>
    public void SetResult(IList<int> retsults)
    {
        try
        {
            // An empty list means every condition passed, so only OK is shown; any failure leaves
            // only Cancel visible, and the player cannot go on to naming.
            bool value = retsults.Count == 0;
            NGUITools.SetActive(this.okButton.gameObject, value);
            NGUITools.SetActive(this.cancelButton.gameObject, !value);

            string strSuccess = Config.GetDictionary(500250)._CN;
            string strFail = Config.GetDictionary(500251)._CN;

            // Each desc label's current text is used as the format template, and constant7 entries
            // 2, 0 and 3 fill the money, level and friend rows. If the jie_yi constant is missing,
            // the desc texts are left as they are.
            Constant constant = Config.GetConstant("jie_yi");

            if (constant != null)
            {
                this.moneyDesc.text = string.Format(this.moneyDesc.text, constant.constant7[2]);
                this.levelDesc.text = string.Format(this.levelDesc.text, constant.constant7[0]);
                this.friendDesc.text = string.Format(this.friendDesc.text, constant.constant7[3]);
            }

            // Every row is reset to the green success state first, so a row turns red only when
            // its code appears in the list.
            this.moneyResult.text = strSuccess;
            this.moneyResult.color = Color.green;
            this.friendResult.text = strSuccess;
            this.friendResult.color = Color.green;
            this.levelResult.text = strSuccess;
            this.levelResult.color = Color.green;
            this.alreadyResult.text = strSuccess;
            this.alreadyResult.color = Color.green;
            this.marriageResult.text = strSuccess;
            this.marriageResult.color = Color.green;

            // Codes 1 to 5 map to the money, friend, level, already and marriage rows; other codes
            // are ignored, and duplicates repeat the same write. Example: [1, 3] turns the money
            // and level rows red, leaves the other three green, and shows only Cancel.
            for (int i = 0; i < retsults.Count; i++)
            {
                switch (retsults[i])
                {
                    case 1:
                        this.moneyResult.text = strFail;
                        this.moneyResult.color = Color.red;
                        break;
                    case 2:
                        this.friendResult.text = strFail;
                        this.friendResult.color = Color.red;
                        break;
                    case 3:
                        this.levelResult.text = strFail;
                        this.levelResult.color = Color.red;
                        break;
                    case 4:
                        this.alreadyResult.text = strFail;
                        this.alreadyResult.color = Color.red;
                        break;
                    case 5:
                        this.marriageResult.text = strFail;
                        this.marriageResult.color = Color.red;
                        break;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.StackTrace, LogType.Log);
        }
    }
}
