/*
 * Hosts the beast screen with a feed tab and a skill tab. Init wires the close button and both
 * toggles, then initialises the feed sub-panel and the two skill lists under the skill part. Start
 * shows the panel and opens the feed tab. InitBeastInfo passes the same beast to all three
 * children, so it must come after Init. Showing the panel turns off the joystick and the other UI,
 * and UnLoad turns them back on.
 */
using Messenger_client;
using UnityEngine;

public class GangBeastPanel : PanelBase    
{
    private const string closeBtnPath       =   "0_TotalPart/1_BackBtn";
    private const string feedTogglePath     =   "1_Toggle/0_FeedBtn";
    private const string skillTogglePath    =   "1_Toggle/1_SkillBtn";
    private const string feedPartPath       =   "2_FeedPanel";
    private const string skillPartPath      =   "3_SkillPanel";
    private const string inActiveSkillPanelPath=    "3_SkillPanel/1_ScrollView/0_InActiveSkill";
    private const string activeSkillPanelPath   =   "3_SkillPanel/1_ScrollView/1_ActiveSkill";
    

    private UIButton closeBtn;
    private UIToggle feedToggle;
    private UIToggle skillToggle;
    private GangBeastFeedPanel feedPartTrans;
    private Transform skillPartTrans;
    private GangBeastSkillPanel inActiveSkillPanel;
    private GangBeastSkillPanel activeSkillPanel;

    public override void Init()
    {
        base.Init();
        closeBtn = AddSubObject<UIButton>(closeBtnPath);
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
        skillToggle = AddSubObject<UIToggle>(skillTogglePath);
        EventDelegate.Add(skillToggle.onChange, OnSkillBtnClick);
        feedToggle = AddSubObject< UIToggle>(feedTogglePath);
        EventDelegate.Add(feedToggle.onChange, OnFeedBtnClick);
        feedPartTrans = AddSubObject<GangBeastFeedPanel>(feedPartPath);
        feedPartTrans.Init();

        skillPartTrans = AddSubObject<Transform>(skillPartPath);
        inActiveSkillPanel = AddSubObject<GangBeastSkillPanel>(inActiveSkillPanelPath);
        inActiveSkillPanel.Init();
        activeSkillPanel = AddSubObject<GangBeastSkillPanel>(activeSkillPanelPath);
        activeSkillPanel.Init();
    }

    public override void Show(bool enable)
    {
        base.Show(enable);
        // The joystick and the rest of the UI stay off while this panel is open, and UnLoad is the
        // place that re-enables them.
        MainCameraCtrl.SetJoyStickStatus(false);
        UIUtility.SwitchUI(false,false);
    }
    public override void Hide(bool disable)
    {
        
    }


    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        MainCameraCtrl.SetJoyStickStatus(true);
        UIUtility.SwitchUI(true,false);
    }

    void Start()
    {
        Show(true);
        // Puts the feed tab in front on start, whatever state the toggles begin in.
        OnFeedBtnClick();
    }
    private void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GangBeastPanel);
    }
    private void OnFeedBtnClick()
    {
        NGUITools.SetActive(feedPartTrans.gameObject, true);
        // The tabs exclude each other: showing one hides the other. The skill part holds both
        // skill lists, so they appear and disappear together.
        NGUITools.SetActive(skillPartTrans.gameObject, false);
    }
    private void OnSkillBtnClick()
    {
        NGUITools.SetActive(feedPartTrans.gameObject, false);
        NGUITools.SetActive(skillPartTrans.gameObject, true);
    }

    public void InitBeastInfo(int beastId, string beastName, int besatExp, int beastFeedNum, long lastBeastDevilTime)
    {
        feedPartTrans.InitBeastInfo(beastId, beastName, besatExp, beastFeedNum, lastBeastDevilTime);
        // Both skill lists get the same beast id, and the type decides whether a list reads the
        // skillRing or the skillBeast array.
        inActiveSkillPanel.InitBeastInfo(beastId, Enum_BeastSkillType.InActive);
        activeSkillPanel.InitBeastInfo(beastId, Enum_BeastSkillType.Active);
    }
}
