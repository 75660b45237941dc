/*
 * Settings panel where the player blocks chat channels and picks voice auto-play options through
 * NGUI toggles. Init looks up the child buttons, keeps the channel toggles in an array indexed by
 * channel number, and primes the voice toggles from RuntimeSettings. Start then wires the close
 * and channel handlers and flips the toggles of channels that are already blocked. Each channel
 * handler writes 0 or 1 into IChatManager.Instance.ChannelBlock at the same index and saves it
 * through DataStorage under the matching ChannelBlockKeyStr entry. Each voice handler writes 0 or
 * 1 through RuntimeSettings.ModifySingleSetting.
 */
using UnityEngine;

public class ChannelBlockPanel : PanelBase
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private const string mCloseBtn                  = "2_CloseBtn";

    /// <summary>
    /// 世界频道开关按钮
    /// </summary>
    private const string mGlobalBtn                 = "4_BlockPanel/1_GlobalBtn";
    
    /// <summary>
    /// 招募频道开关按钮
    /// </summary>
    private const string mRecruitBtn                = "4_BlockPanel/2_RecruitBtn";

    /// <summary>
    /// 附近频道开关按钮
    /// </summary>
    private const string mAroundBtn                 = "4_BlockPanel/3_AroundBtn";

    /// <summary>
    /// 队伍频道开关按钮
    /// </summary>
    private const string mTeamBtn                   = "4_BlockPanel/4_TeamBtn";

    /// <summary>
    /// 公会频道开关按钮
    /// </summary>
    private const string mGangBtn                   = "4_BlockPanel/5_GangBtn";

    /// <summary>
    /// 系统频道开关按钮
    /// </summary>
    private const string mSystemBtn                 = "4_BlockPanel/6_SystemBtn";

    /// <summary>
    /// 世界频道语音自播按钮
    /// </summary>
    private const string mRecordWorldBtn            = "5_RecordPanel/1_WorldBtn";
    
    /// <summary>
    /// 公会频道语音自播按钮
    /// </summary>
    private const string mRecordGangBtn             = "5_RecordPanel/2_GangBtn";

    /// <summary>
    /// 私聊语音自播按钮
    /// </summary>
    private const string mRecordPersonalBtn         = "5_RecordPanel/4_PersonalBtn";
    
    /// <summary>
    /// 队伍频道语音自播按钮
    /// </summary>
    private const string mRecordTeamBtn             = "5_RecordPanel/3_TeamBtn";

    /// <summary>
    /// 仅wifi时自播按钮
    /// </summary>
    private const string mRecordWifiBtn             = "5_RecordPanel/5_Wifi";
        
    /// <summary>
    /// Indexed by channel number, so a slot lines up with ChannelBlock and ChannelBlockKeyStr. Only
    /// slots 1, 3, 4, 5, 7 and 8 are filled; slots 0, 2 and 6 stay null, and the null checks in
    /// Start depend on that.
    /// </summary>
    private UIButton[] blockBtn                     = new UIButton[9];

    public override void Init()
    {
        try
        {
            // The close button is only registered here. Its click handler is attached in Start,
            // after the button is looked up again with FindSubObject.
            AddSubObject<UIButton>(mCloseBtn);

            // Each channel toggle is stored at its channel number rather than in declaration
            // order, so recruit goes to slot 7 and system goes to slot 8.
            blockBtn[1] = AddSubObject<UIButton>(mGlobalBtn);

            blockBtn[7] = AddSubObject<UIButton>(mRecruitBtn);

            blockBtn[3] = AddSubObject<UIButton>(mAroundBtn);

            blockBtn[4] = AddSubObject<UIButton>(mTeamBtn);

            blockBtn[5] = AddSubObject<UIButton>(mGangBtn);

            blockBtn[8] = AddSubObject<UIButton>(mSystemBtn);
           
            UIButton playBtn = AddSubObject<UIButton>(mRecordWorldBtn);
            // Each voice toggle gets its value from its RuntimeSettings flag before its click
            // handler is attached, so setting the value here never runs the handler.
            UIToggle  toggle = playBtn.GetComponent<UIToggle>();
            toggle.value = RuntimeSettings.WorldAutoRecord;
            UIEventListener.Get(playBtn.gameObject).onClick += OnRecordWorldBtnClick;

            playBtn = AddSubObject<UIButton>(mRecordGangBtn);
            toggle = playBtn.GetComponent<UIToggle>();
            toggle.value = RuntimeSettings.GangAutoRecord;
            UIEventListener.Get(playBtn.gameObject).onClick += OnRecordGangBtnClick;
            
            playBtn = AddSubObject<UIButton>(mRecordPersonalBtn);
            toggle = playBtn.GetComponent<UIToggle>();
            toggle.value = RuntimeSettings.PersonalAutoRecord;
            UIEventListener.Get(playBtn.gameObject).onClick += OnRecordPersonalBtnClick;

            playBtn = AddSubObject<UIButton>(mRecordTeamBtn);
            toggle = playBtn.GetComponent<UIToggle>();
            toggle.value = RuntimeSettings.TeamAutoRecord;
            UIEventListener.Get(playBtn.gameObject).onClick += OnRecordTeamBtnClick;

            playBtn = AddSubObject<UIButton>(mRecordWifiBtn);
            toggle = playBtn.GetComponent<UIToggle>();
            toggle.value = RuntimeSettings.WifiAutoRecord;
            UIEventListener.Get(playBtn.gameObject).onClick += OnRecordWifiBtnClick;
        }
        catch (UnityException e)
        {
            // Only UnityException is caught, and only its stack trace is logged. If an exception
            // happens part way through, the buttons after that point are never registered and get
            // no handlers.
            LogManager.Log("ChannelBlockPanel,Init Error: " + e.StackTrace, LogType.kLog_Error);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    /// <summary>
    /// Runs as Unity's Start and reads blockBtn, so it expects Init to have filled the array
    /// already. Any slot still null is skipped without error.
    /// </summary>
    private void Start()
    {
        try
        {
            // 关闭按钮
            UIButton closeBtn = FindSubObject<UIButton>(mCloseBtn);
            if (null != closeBtn)
            {
                UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
            }

            // 频道开关按钮
            if (null != blockBtn[1])
            {
                UIEventListener.Get(blockBtn[1].gameObject).onClick += OnGlobalChatBtnClick;
            }

            if (null != blockBtn[7])
            {
                UIEventListener.Get(blockBtn[7].gameObject).onClick += OnRecruitChatBtnClick;
            }

            if (null != blockBtn[3])
            {
                UIEventListener.Get(blockBtn[3].gameObject).onClick += OnAroundChatBtnClick;
            }

            if (null != blockBtn[4])
            {
                UIEventListener.Get(blockBtn[4].gameObject).onClick += OnTeamChatBtnClick;
            }

            if (null != blockBtn[5])
            {
                UIEventListener.Get(blockBtn[5].gameObject).onClick += OnGangChatBtnClick;
            }

            if (null != blockBtn[8])
            {
                UIEventListener.Get(blockBtn[8].gameObject).onClick += OnSystemChatBtnClick;
            }

            // Walks slots 1 to 8. Slot 0 is never visited, and the null slots are skipped.
            for (int i = 1; i < 9; ++i)
            {
                if (null == blockBtn[i])
                {
                    continue;
                }

                UIToggle blockChannelBtn = blockBtn[i].GetComponent<UIToggle>();
                // A channel stored as blocked (1) has its toggle flipped by calling OnClick on the
                // UIToggle directly. The channel handlers read an on toggle as 0 and an off toggle
                // as 1.
                if (null != blockChannelBtn
                  && 1 == IChatManager.Instance.ChannelBlock[i])
                {
                    blockChannelBtn.OnClick();
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("ChannelBlockPanel,Start Error: " + e.StackTrace, LogType.kLog_Error);
        }
    }

    /// <summary>
    /// Unloads this panel by its registered name. The block and voice settings already written are
    /// left as they are.
    /// </summary>
    private void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.ChannelBlockPanel);
    }
    
    /// <summary>
    /// Maps the toggle to the block flag and saves it: on gives 0 (not blocked) and off gives 1
    /// (blocked). The in-memory value is written first and that same value is then persisted, so
    /// ChannelBlock and storage hold equal values. Unlike the voice handlers, there is no null
    /// check on the UIToggle, so the button object must carry one.
    /// </summary>
    private void OnGlobalChatBtnClick(GameObject button)
    {
        IChatManager.Instance.ChannelBlock[1] = button.GetComponent<UIToggle>().value ? 0 : 1;
        DataStorage.GetInstance.SetPlayerInfo(IChatManager.Instance.ChannelBlockKeyStr[1], IChatManager.Instance.ChannelBlock[1]);
    }

    /// <summary>
    /// Same mapping for the recruit channel, which lives at slot 7.
    /// </summary>
    private void OnRecruitChatBtnClick(GameObject button)
    {
        IChatManager.Instance.ChannelBlock[7] = button.GetComponent<UIToggle>().value ? 0 : 1;
        DataStorage.GetInstance.SetPlayerInfo(IChatManager.Instance.ChannelBlockKeyStr[7], IChatManager.Instance.ChannelBlock[7]);
    }

    private void OnAroundChatBtnClick(GameObject button)
    {
        IChatManager.Instance.ChannelBlock[3] = button.GetComponent<UIToggle>().value ? 0 : 1;
        DataStorage.GetInstance.SetPlayerInfo(IChatManager.Instance.ChannelBlockKeyStr[3], IChatManager.Instance.ChannelBlock[3]);
    }

    private void OnTeamChatBtnClick(GameObject button)
    {
        IChatManager.Instance.ChannelBlock[4] = button.GetComponent<UIToggle>().value ? 0 : 1;
        DataStorage.GetInstance.SetPlayerInfo(IChatManager.Instance.ChannelBlockKeyStr[4], IChatManager.Instance.ChannelBlock[4]);
    }

    private void OnGangChatBtnClick(GameObject button)
    {
        IChatManager.Instance.ChannelBlock[5] = button.GetComponent<UIToggle>().value ? 0 : 1;
        DataStorage.GetInstance.SetPlayerInfo(IChatManager.Instance.ChannelBlockKeyStr[5], IChatManager.Instance.ChannelBlock[5]);
    }

    /// <summary>
    /// System channel at slot 8, with the same rule: on gives 0, off gives 1.
    /// </summary>
    private void OnSystemChatBtnClick(GameObject button)
    {
        IChatManager.Instance.ChannelBlock[8] = button.GetComponent<UIToggle>().value ? 0 : 1;
        DataStorage.GetInstance.SetPlayerInfo(IChatManager.Instance.ChannelBlockKeyStr[8], IChatManager.Instance.ChannelBlock[8]);
    }

    /// <summary>
    /// Writes 0 to the world auto-play setting when the toggle is on and 1 when it is off. A button
    /// without a UIToggle is ignored. The other voice handlers differ only in the SettingID they
    /// write.
    /// </summary>
    private void OnRecordWorldBtnClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();

        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_WorldRecordAutoPlay, toggle.value ? 0 : 1);
        }
    }

    private void OnRecordGangBtnClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();

        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_GangRecordAutoPlay, toggle.value ? 0 : 1);
        }
    }

    private void OnRecordPersonalBtnClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();

        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_PersonalRecordAutoPlay, toggle.value ? 0 : 1);
        }
    }

    private void OnRecordTeamBtnClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();

        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_TeamRecordAutoPlay, toggle.value ? 0 : 1);
        }
    }

    /// <summary>
    /// The Wi-Fi-only option uses the same on-to-0, off-to-1 mapping as the per-channel voice
    /// options.
    /// </summary>
    private void OnRecordWifiBtnClick(GameObject button)
    {
        UIToggle toggle = button.GetComponent<UIToggle>();

        if (null != toggle)
        {
            RuntimeSettings.ModifySingleSetting(RuntimeSettings.SettingID.Setting_WifiRecordAutoPlay, toggle.value ? 0 : 1);
        }
    }
}
