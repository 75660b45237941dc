/*
 * Dialog for sworn-brotherhood names, in one of two modes: naming the whole group (SetName) or
 * choosing the player's personal title (GetName). InitPanel records the mode, shows either the
 * ContentSet or ContentGet subtree and fills it. OK validates the inputs, sends the name through
 * FriendManager and closes only on success; Cancel always closes. A group name is a two-character
 * input, then the Chinese numeral for the member count, then a one-character input. A personal
 * name is a two-character input followed by the fourth character of the current jieYiName.
 */
using UnityEngine;

public class SetJieYiNamePanel : PanelBase
{
    public enum ShowType
    {
        /// <summary>
        /// InitPanel shows the SetName layout for Unknown, but OK in this mode sends nothing and
        /// just closes the panel.
        /// </summary>
        Unknown = 0,
        SetName,
        GetName,
    }

    const string mContentSet = "ContentSet";
    const string mMembersLabel = "ContentSet/Members";
    const string mMemberCountLabel = "ContentSet/Num";
    const string mSetInput1 = "ContentSet/Input1";
    const string mSetInput2 = "ContentSet/Input2";

    const string mContentGet = "ContentGet";
    const string mGetInput1 = "ContentGet/Input1";
    const string mJieYiNameLabel = "ContentGet/Input1/Name1";
    const string mJieYiNamePostfixLabel = "ContentGet/Input1/Name2";

    const string mOkButton = "OKButton";
    const string mCalcelButton = "CancelButton";



    private Transform contentSetRoot;
    private UILabel membersLabel;
    private UILabel memberCountLabel;
    private UIInput setInput1;
    private UIInput setInput2;

    private Transform contentGetRoot;
    private UILabel jieYiNameLabel;
    private UIInput getInput1;
    private UILabel jieYiNamePostFixLabel;

    private UIImageButton okButton;
    private UIImageButton cancelButton;

    private ShowType currentShowType;


    public SetJieYiNamePanel()
    {

    }

    public override void Init()
    {
        base.Init();

        contentSetRoot = AddSubObject<Transform>(mContentSet);
        membersLabel = AddSubObject<UILabel>(mMembersLabel);
        memberCountLabel = AddSubObject<UILabel>(mMemberCountLabel);
        setInput1 = AddSubObject<UIInput>(mSetInput1);
        EventDelegate.Add(setInput1.onChange, OnSetInput1Change);
        setInput2 = AddSubObject<UIInput>(mSetInput2);
        EventDelegate.Add(setInput2.onChange, OnSetInput2Change);

        contentGetRoot = AddSubObject<Transform>(mContentGet);
        jieYiNameLabel = AddSubObject<UILabel>(mJieYiNameLabel);
        jieYiNamePostFixLabel = AddSubObject<UILabel>(mJieYiNamePostfixLabel);
        getInput1 = AddSubObject<UIInput>(mGetInput1);
        EventDelegate.Add(getInput1.onChange, OnGetInput1Change);

        okButton = AddSubObject<UIImageButton>(mOkButton);
        // The button click handlers are attached in Start, not here.
        cancelButton = AddSubObject<UIImageButton>(mCalcelButton);
    }

    public void InitPanel(ShowType openType)
    {
        // Stored so that OK knows which name request to send.
        currentShowType = openType;
        switch (currentShowType)
        {
            case ShowType.SetName:
                InitSetName();
                break;
            case ShowType.GetName:
                InitGetName();
                break;
            default:
                InitSetName();
                break;
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }


    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }


    void Start()
    {
        try
        {
            // If hooking the buttons fails, only the stack trace is logged, as a warning.
            UIEventListener.Get(okButton.gameObject).onClick += OnOKButtonClick;
            UIEventListener.Get(cancelButton.gameObject).onClick += OnCancelButtonClick;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.StackTrace, LogType.Warning);
        }
    }

    private void InitSetName()
    {
        NGUITools.SetActive(contentSetRoot.gameObject, true);
        NGUITools.SetActive(contentGetRoot.gameObject, false);

        string members = string.Empty;
        // Joins the member names with "、" and adds no separator after the last one, so members A,
        // B and C give "A、B、C" before the numeral and the dictionary text.
        for (int i = 0; i < SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount; i++)
        {
            if (i == SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount - 1)
            {
                members += SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.GetTeamMemberList(i).PlayerName;
            }
            else
            {
                members += SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.GetTeamMemberList(i).PlayerName + "、";
            }
        }

        membersLabel.text = members + UIUtility.GetNumberCN(SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount) + Config.GetDictionary(500280)._CN;
        memberCountLabel.text = UIUtility.GetNumberCN(SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount);
    }

    private void InitGetName()
    {
        NGUITools.SetActive(contentSetRoot.gameObject, false);
        NGUITools.SetActive(contentGetRoot.gameObject, true);

        Constant c = Config.GetConstant("jie_yi");
        if (c != null)
        {
            // The title is styled into the label only when the "jie_yi" constant exists.
            TitleManager.SetTitleNameStyle(PersonControl.Instance, PersonControl.Instance.careerId, c.constant7[4], true, jieYiNameLabel);
        }
        // Needs jieYiName to have at least four characters; the suffix shown is its fourth
        // character.
        jieYiNamePostFixLabel.text = PersonControl.Instance.jieYiName.Substring(3, 1);
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    void OnOKButtonClick(GameObject btn)
    {
        bool bSuccess = true;
        // A failed check keeps the panel open. An unmatched mode leaves bSuccess true, so the
        // panel closes without sending anything.
        switch (currentShowType)
        {
            case ShowType.SetName:
                bSuccess = SendSetName();
                break;
            case ShowType.GetName:
                bSuccess = SendGetName();
                break;
            default:
                break;
        }

        if (bSuccess)
        {
            UnLoad(Panels.SetJieYiNamePanel);
        }
    }

    void OnCancelButtonClick(GameObject btn)
    {
        switch (currentShowType)
        {
            case ShowType.SetName:
                break;
            case ShowType.GetName:
                break;
            default:
                break;
        }

        UnLoad(Panels.SetJieYiNamePanel);
    }

    public void OnSetInput1Change()
    {

    }

    public void OnSetInput2Change()
    {

    }

    /// <summary>
    /// Trims one trailing character whenever the input exceeds 4 bytes in the Chinese code page
    /// (936, two bytes a character), so two characters fit.
    /// </summary>
    public void OnGetInput1Change()
    {
        // Example: three CJK characters take 6 bytes, so the third is dropped. Latin letters take
        // one byte each, so four of them pass here, but CheckInputValid rejects them later.
        byte[] charSize = System.Text.Encoding.GetEncoding(936).GetBytes(getInput1.value);
        if (charSize.Length > 4)
        {
            getInput1.value = getInput1.value.Substring(0, getInput1.value.Length - 1);
        }
    }

    private bool SendSetName()
    {
        if (CheckInputValid(setInput1, 2) && CheckInputValid(setInput2, 1))
        {
            // The numeral comes from the live team size at send time, not from when the panel was
            // opened.
            string currentName = setInput1.value + UIUtility.GetNumberCN(SHJXCORE.Singleton<TeamModel>.Instance.TeamInfo.teamMemberListCount) + setInput2.value;
            FriendManager.Instance.SendSetJieYiJinLanTeamName(currentName);
            return true;
        }

        return false;
    }

    private bool SendGetName()
    {
        // CheckInputValid runs first and shows its own tip on failure. When jieYiName is too
        // short, the method returns false with no tip.
        if (CheckInputValid(getInput1, 2) && PersonControl.Instance.jieYiName.Length > 3)
        {
            string currentName = getInput1.value + PersonControl.Instance.jieYiName.Substring(3, 1);
            FriendManager.Instance.SendSetJieYiJinLanPersonalName(currentName);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks run in order: the input is not empty, has exactly rightLength UTF-16 characters,
    /// passes the word check against the label's font, and contains only CJK ideographs. Whatever
    /// the reason for failure, the same tip is shown.
    /// </summary>
    private bool CheckInputValid(UIInput input, int rightLength)
    {
        bool valid = true;
        if (string.IsNullOrEmpty(input.value))
        {
            valid = false;
        }
        else
        {
            int getInput1Value = input.value.Length;
            if (getInput1Value != rightLength)
            {
                valid = false;
            }
            else
            {
                // When the input has no child label, the word check is skipped and only the
                // character range is tested.
                UILabel label = input.GetComponentInChildren<UILabel>();
                if (null != label && null != input && !InputContentCheck.CheckWordInvaild(input.value, label.bitmapFont, true))
                {
                    valid = false;
                }
                else
                {
                    char[] words = input.value.ToCharArray();
                    // 判断是否为中文
                    for (int i = 0; i < words.Length; i++)
                    {
                        // Allows only the inclusive range U+4E00 to U+9FBB, so any digit, Latin
                        // letter or punctuation mark fails.
                        if (words[i] < 0x4E00 || words[i] > 0x9fbb)
                        {
                            valid = false;
                            break;
                        }
                    }
                }
            }
        }

        if (!valid)
        {
            LoginManager.Instance.SetFloatTips(Config.GetDictionary(500240)._CN, Color.red);
        }

        return valid;
    }
}
