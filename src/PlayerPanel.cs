/*
 * Hosts the player panel, which has four tabs (attributes, fabao, soul and partner) plus a model
 * view inside the attribute content. Callers set playerInfo and pass the player to SetPlayerInfo
 * for the sub-panels, then SetAttr opens the attribute tab. Toggle handlers either show a tab from
 * data already held or send a request for it. Each Show method turns exactly one content object
 * on, records the tab in currentPanelType and lastToggle, and sets its toggle. Show hides the
 * team, chat, social and rank panels; UnLoad brings them back and removes the model panel and the
 * PlayerNetHandle object.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using selnero;
using selnero.message;
using UnityEngine;
using SHJXCORE;

public class PlayerPanel : PanelBase
{
    /// <summary>
    /// The values match the indexes GetToggle takes: 1 is attributes, 2 fabao, 3 soul and 4
    /// partner.
    /// </summary>
    public enum PlayerPanelType
    {
        Attr = 1,
        Fabao = 2,
        Soul = 3,
        Partner = 4,
    }

    const string mBtnAttr = "Cat/3_BtnAttr";
    const string mBtnFabao = "Cat/4_BtnFabao";
    const string mBtnSoul = "Cat/5_BtnSoul";
    const string mBtnPartner = "Cat/6_BtnPartner";
    const string mBtnClose = "2_BtnClose";

    /// <summary>
    /// The model view sits inside the attribute content object, so turning that content off also
    /// hides the model.
    /// </summary>
    const string mModelShowPanel = "PlayerAttr/Attr/ModelShowPanel";

    const string mAttr = "PlayerAttr";
    const string mFabao = "FabaoAttr";
    const string mSoul = "SoulAttr";
    const string mPartner = "PartnerAttr";

    PlayerPanelType currentPanelType;
    UIToggle btnAttr;
    UIButton btnClose;
    UIToggle btnFabao;
    UIToggle btnPartner;
    UIToggle btnSoul;

    /// <summary>
    /// Each Show method sets this to the toggle of the tab it just showed. It starts at btnAttr.
    /// </summary>
    public UIToggle lastToggle;

    /// <summary>
    /// The attribute and partner handlers check this field, and the Ask methods read its playerId.
    /// SetPlayerInfo does not assign it, so callers set it separately.
    /// </summary>
    public SpritePlayer playerInfo;

    //contentAttr
    public PlayerAttrPanel playerAttrPanel { get; set; }

    //contentFabao
    public PlayerFabaoPanel playerFabaoPanel { get; set; }

    //contentSoul
    public PlayerSoulPanel playerSoulPanel { get; set; }

    //contentPartner
    public PlayerPartnerPanel playerPartnerPanel { get; set; }

    //3DmodelPanel
    public PlayerModelShowPanel modelShowPanel { get; set; }

    //isShowBeastIcon
    public bool isShowBeastIcon { get; set; }

    public PlayerPanelType CurrentPanelType
    {
        get { return currentPanelType; }
    }

    /// <summary>
    /// Only three toggles have an onChange handler bound here; btnSoul is assigned but not
    /// bound.
    /// </summary>
    public override void Init()
    {
        base.Init();

        isShowBeastIcon = true;
        btnAttr = AddSubObject<UIToggle>(mBtnAttr);
        btnClose = AddSubObject<UIButton>(mBtnClose);
        btnFabao = AddSubObject<UIToggle>(mBtnFabao);
        btnPartner = AddSubObject<UIToggle>(mBtnPartner);
        btnSoul = AddSubObject<UIToggle>(mBtnSoul);

        playerAttrPanel = AddSubObject<PlayerAttrPanel>(mAttr);
        playerFabaoPanel = AddSubObject<PlayerFabaoPanel>(mFabao);
        playerSoulPanel = AddSubObject<PlayerSoulPanel>(mSoul);
        playerPartnerPanel = AddSubObject<PlayerPartnerPanel>(mPartner);
        modelShowPanel = AddSubObject<PlayerModelShowPanel>(mModelShowPanel);


        UIEventListener.Get(btnClose.gameObject).onClick += OnBtnCloseClick;
        EventDelegate.Add(btnAttr.onChange, OnBtnAttrClick);
        EventDelegate.Add(btnFabao.onChange, OnBtnFabaoClick);
        EventDelegate.Add(btnPartner.onChange, OnBtnPartnerClick);

        lastToggle = btnAttr;

        // The content panels are initialised only after every reference above exists.
        // modelShowPanel needs its Init before ShowAttr calls its ShowInfor.
        playerAttrPanel.Init();
        modelShowPanel.Init();
        playerFabaoPanel.Init();
        playerPartnerPanel.Init();
    }

    /// <summary>
    /// Plays the panel's UIPlaySound once, when Unity first runs Start on this object.
    /// </summary>
    void Start()
    {
        GetComponent<UIPlaySound>().Play();
    }
    public override void  Hide(bool disable)
    {
        base.Hide(disable);
    }
    /// <summary>
    /// After the base show, the main UI is switched off with SwitchUI(false, false), and each of
    /// the team, chat, social and rank panels that exists is hidden. UnLoad reverses this.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel).Hide(true);
        }
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ChatPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.ChatPanel).Hide(true);
        }
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Hide(true);
        }
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel).Hide(true);
        }
    }

    /// <summary>
    /// Unloads, rather than hides, the model, team, social and rank panels when they exist. The
    /// chat panel is left in place.
    /// </summary>
    public void UnLoadLastPanel()
    {
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel).UnLoad(Panels.ModelPanel);
        }

        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel).UnLoad(Panels.TeamPanel);
        }

        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).UnLoad(Panels.SocialPanel);
        }

        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel).UnLoad(Panels.RankListPanel);
        }
    }

    /// <summary>
    /// Re-shows whichever of the team, social and rank panels exist. Chat is re-shown only if none
    /// of those were, and only if it reports IsShown. If nothing was re-shown, SwitchUI(true,
    /// false) restores the main UI. base.UnLoad runs last.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.ModelPanel).UnLoad(Panels.ModelPanel);
        }

        bool isShow = false;
        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.TeamPanel).Show(true);
            isShow = true;
        }

        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel).Show(true);
            isShow = true;
        }

        if (null != UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel))
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel).Show(true);
            isShow = true;
        }

        ChatPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.ChatPanel) as ChatPanel;

        if (!isShow && null != panel && panel.IsShown)
        {
            UIControl.Instance.PanelManager.GetPanel(Panels.ChatPanel).Show(true);
            isShow = true;
        }

        if (!isShow)
        {
            UIUtility.SwitchUI(true, false);
        }

        // The stored player object is removed only when waitForEquip is 0. Its id is taken out of
        // SpriteManager before the GameObject itself is destroyed.
        if (null != PlayerNetHandle.obj && PlayerNetHandle.waitForEquip == 0)
        {
            SpritePlayer sprPlayer = PlayerNetHandle.obj.GetComponent<SpritePlayer>();

            SpriteManager.Instance.RemoveOtherPlayer(sprPlayer.playerId);
            
            UnityEngine.Object.Destroy(PlayerNetHandle.obj);
        }

        base.UnLoad(panelName);
    }

    /// <summary>
    /// The artifact and soul tabs take only the profession id, and the artifact tab drops the last
    /// player's artifact so that it asks again; the others take the whole player.
    /// </summary>
    public void SetPlayerInfo(SpritePlayer playerInfo)
    {
        playerAttrPanel.playerInfo = playerInfo;
        modelShowPanel.playerInfo = playerInfo;

        playerFabaoPanel.playerProfessId = playerInfo.careerId;
        playerFabaoPanel.fabaoInfo = null;
        playerSoulPanel.playerProfessId = playerInfo.careerId;

        playerPartnerPanel.playerInfo = playerInfo;
    }

    public void InitPanel()
    {
        ShowAttr();
    }

    #region UI event

    /// <summary>
    /// onChange fires both when a toggle turns on and when it turns off. The value check restricts
    /// the work to the toggle being turned on.
    /// </summary>
    void OnBtnAttrClick()
    {
        if (btnAttr.value && null != playerInfo)
        {
            ShowAttr();
        }
    }
    
    void OnBtnFabaoClick()
    {
        // A null fabaoInfo, as SetPlayerInfo leaves it, sends a request. Otherwise ShowFabao(null)
        // switches to the tab, and since ShowInfor ignores null, the content already shown is
        // kept.
        if (btnFabao.value)
            if (playerFabaoPanel.fabaoInfo == null)
            {
                AskFabaoInfo();
            }
            else
            {
                ShowFabao(null);
            }
    }

    void OnBtnPartnerClick()
    {
        if (null == playerInfo)
        {
            return;
        }

        if (btnPartner.value)
        {
            // Cleared only here. ShowAttr, ShowFabao and ShowSoul set it back to true, while
            // ShowPartner leaves it unchanged.
            isShowBeastIcon = false;
            // An empty BeastsObtained list is treated as not loaded, so a request is sent and
            // currentPanelType is switched to Partner without showing the tab yet.
            if (null != playerInfo && playerInfo.BeastsObtained.Count <= 0)
            {
                currentPanelType = PlayerPanelType.Partner;
                AskBeastInfo();
            }
            else if (null != playerInfo)
            {
                ShowPartner();
            }
        }
    }
    
    void OnBtnSoulClick()
    {
        // Follows the same pattern as the fabao handler, but keyed on the soul panel's soulList
        // being null.
        if (btnSoul.value)
            if (playerSoulPanel.soulList == null)
            {
                AskSoulInfo();
            }
            else
            {
                ShowSoul(null);
            }
    }

    /// <summary>
    /// Setting toggle.value at the end keeps the tab buttons in step when a tab is shown from code.
    /// When called from OnBtnAttrClick, the toggle is already on.
    /// </summary>
    public void ShowAttr()
    {
        lastToggle = btnAttr;
        isShowBeastIcon = true;
        currentPanelType = PlayerPanelType.Attr;
        NGUITools.SetActive(playerAttrPanel.gameObject, true);
        NGUITools.SetActive(playerPartnerPanel.gameObject, false);
        NGUITools.SetActive(playerFabaoPanel.gameObject, false);
        NGUITools.SetActive(playerSoulPanel.gameObject, false);
        playerAttrPanel.SetLabelInfo();
        modelShowPanel.ShowInfor();


        UIToggle toggle = btnAttr.GetComponent<UIToggle>();
        if (null != toggle)
        {
            toggle.value = true;
        }
    }

    public void ShowFabao(Msg_FabaoInfo fabaoInfo)
    {
        lastToggle = btnFabao;
        isShowBeastIcon = true;
        currentPanelType = PlayerPanelType.Fabao;
        NGUITools.SetActive(playerAttrPanel.gameObject, false);
        NGUITools.SetActive(playerPartnerPanel.gameObject, false);
        NGUITools.SetActive(playerFabaoPanel.gameObject, true);
        NGUITools.SetActive(playerSoulPanel.gameObject, false);
        playerFabaoPanel.ShowInfor(fabaoInfo);

        UIToggle toggle = btnFabao.GetComponent<UIToggle>();
        if (null != toggle)
        {
            toggle.value = true;
        }
    }

    public void ShowPartner()
    {
        lastToggle = btnPartner;
        currentPanelType = PlayerPanelType.Partner;
        NGUITools.SetActive(playerAttrPanel.gameObject, false);
        NGUITools.SetActive(playerPartnerPanel.gameObject, true);
        NGUITools.SetActive(playerFabaoPanel.gameObject, false);
        NGUITools.SetActive(playerSoulPanel.gameObject, false);
        playerPartnerPanel.ShowInfor();

        UIToggle toggle = btnPartner.GetComponent<UIToggle>();
        if (null != toggle)
        {
            toggle.value = true;
        }
    }

    public void ShowSoul(IList<Msg_SoulInfo> soulList)
    {
        lastToggle = btnSoul;
        isShowBeastIcon = true;
        currentPanelType = PlayerPanelType.Soul;
        NGUITools.SetActive(playerAttrPanel.gameObject, false);
        NGUITools.SetActive(playerPartnerPanel.gameObject, false);
        NGUITools.SetActive(playerFabaoPanel.gameObject, false);
        NGUITools.SetActive(playerSoulPanel.gameObject, true);
        UIToggle toggle = btnSoul.GetComponent<UIToggle>();
        playerSoulPanel.ShowInfor(soulList);

        if (null != toggle)
        {
            toggle.value = true;
        }
    }
    #endregion

    #region response net packet

    void OnBtnCloseClick(GameObject button)
    {
        UnLoad(Panels.PlayerPanel);
    }
    #endregion

    /// <summary>
    /// Links the model view back to this panel before opening the attribute tab through InitPanel.
    /// </summary>
    public void SetAttr()
    {
        modelShowPanel.playerPanel = this;

         InitPanel();
    }

    public PlayerModelShowPanel GetPlayerModelShowPanel()
    {
        return modelShowPanel;
    }


    /// <summary>
    /// The request carries only the target player's id, so playerInfo must be set first.
    /// </summary>
    public void AskFabaoInfo()
    {
        CGGetFabaoInfo corMsg = new CGGetFabaoInfo();
        corMsg.PlayerId = playerInfo.playerId;

        NetManager.Instance.SendToGameServer(corMsg);
    }
    
    public void AskSoulInfo()
    {
        Singleton<SoulManager>.Instance.AskSoulData(playerInfo.playerId);
    }

    public void AskBeastInfo()
    {
        RideManager.AskRideDataFromServer(playerInfo.playerId);
    }

    /// <summary>
    /// Maps 1 to 4 to the same tabs as PlayerPanelType. Any other index returns null.
    /// </summary>
    public UIToggle GetToggle(int index)
    {
        UIToggle toggle = null;
        switch (index)
        {
            case 1: toggle = btnAttr;
                break;
            case 2: toggle = btnFabao;
                break;
            case 3: toggle = btnSoul;
                break;
            case 4: toggle = btnPartner;
                break;
            default:
                break;
        }
        return toggle;
    }
}
