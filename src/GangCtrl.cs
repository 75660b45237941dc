/*
 * Process-wide singleton that holds gang-fight state (own side, scores, door flags, door objects,
 * gang detail) and routes gang UI requests to the right panels. Sides are resolved in steps: a
 * character id is looked up as an NPC enemy or another player, its gangId is compared with the
 * local player's, and myGangPosType is returned for the same gang or the opposite colour for any
 * other gang. Outside a gang team copy scene every lookup yields Unkwn_Type. The Open and Refresh
 * methods fetch panels from UIControl on each call and skip any panel that does not exist.
 * ResetDataWhenChangeScene clears the door state on a scene change.
 */
using System.Collections.Generic;
using UnityEngine;

public class GangCtrl
{
    private const string mainPanelName = "MainPanel";
    private const string gangListPanelName = "UI/Main/Gang/GangListPanel";
    /// <summary>
    /// Used as the string key for PanelManager.GetPanel in SetGangDonateLeftTimes.
    /// </summary>
    private const string gangPanelName = "UI/Main/Gang/GangPanel";
    private const string gangMercenaryPanelName = "UI/Main/Gang/GangMercenaryShopPanel";

    private const int gangFightDoorResID = 543;

    private const int openDoorTime = 3;

    /// <summary>
    /// Read once, when the singleton is first built by Instance.
    /// </summary>
    UIControl uiCtrl = UIControl.Instance;

    private List<GameObject> gangDoorList = new List<GameObject>();

    public List<GameObject> GangDoorList
    {
        // Inside a gang team copy scene the list is cleared on every read, so callers there always
        // receive an empty list.
        get
        {
            if (CopySceneManager.Instance.IsGangTeamCopyScene())
            {
                gangDoorList.Clear();
            }

            return gangDoorList;
        }
        // Replaces the backing list; ResetDataWhenChangeScene then clears whichever list is
        // current.
        set { gangDoorList = value; }
    }

    /// <summary>
    /// Side of the local player in the gang fight. While it is Unkwn_Type, every gangId lookup
    /// returns Unkwn_Type.
    /// </summary>
    public GangPosType myGangPosType;

    public bool bGangFightStarted = false;

    public int leftScore = 0;
    public int rightScore = 0;

    public int myScore = 0;

    public bool bInitedDoor = false;
    public bool bOpenedDoor = false;

    public selnero.message.Msg_MyGangDetailInfo myGangDetail;

    /// <summary>
    /// Private constructor; the only instance is created lazily by Instance.
    /// </summary>
    GangCtrl()
    {
    }

    private static GangCtrl instance = null;

    public static GangCtrl Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GangCtrl();
            }
            return instance;
        }
    }

    /// <summary>
    /// Only gangId 0 counts as no gang. The Open*Panel methods below treat any gangId &lt;= 0 as no
    /// gang.
    /// </summary>
    public bool HasJoinedGang()
    {
        if (PersonControl.Instance.gangId == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// NPC enemies are checked before other players. An id found in neither gives Unkwn_Type.
    /// </summary>
    public GangPosType GetGangPosType(int charId)
    {
        if (!CopySceneManager.Instance.IsGangTeamCopyScene())
        {
            return GangPosType.Unkwn_Type;
        }

        if (SpriteManager.Instance.HasNpcEnemy(charId))
        {
            return GetGangPosType(SpriteManager.Instance.GetNpcEnemy(charId).gangId);
        }
        else if (SpriteManager.Instance.HasOtherPlayer(charId))
        {
            SpritePlayer player = SpriteManager.Instance.GetOtherPlayer(charId);
            return GetGangPosType(player);
        }

        return GangPosType.Unkwn_Type;
    }

    /// <summary>
    /// Only UnityException is caught and logged here; exceptions of any other type propagate to the
    /// caller.
    /// </summary>
    public GangPosType GetGangPosType(SpritePlayer player)
    {
        try
        {
            if (!CopySceneManager.Instance.IsGangTeamCopyScene())
            {
                return GangPosType.Unkwn_Type;
            }

            return GetGangPosType(player.gangId);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }

        return GangPosType.Unkwn_Type;
    }

    // 是不是帮会战场景中的自己人
    public GangPosType GetGangPosType(long gangId)
    {
        if (!CopySceneManager.Instance.IsGangTeamCopyScene())
        {
            return GangPosType.Unkwn_Type;
        }
        // Example: myGangPosType is Blue_Type. The player's own gangId gives Blue_Type and any
        // other gangId gives Red_Type, so every foreign gang is treated as the single opposing
        // side.
        if (myGangPosType != GangPosType.Unkwn_Type)
        {
            if (PersonControl.Instance.gangId == gangId)
            {
                return myGangPosType;
            }
            else
            {
                return myGangPosType == GangPosType.Blue_Type ? GangPosType.Red_Type : GangPosType.Blue_Type;
            }
        }
        return GangPosType.Unkwn_Type;
    }

    /// <summary>
    /// Clears the backing list directly rather than through GangDoorList, and re-enables terrain
    /// touch input when PersonControl exists.
    /// </summary>
    public void ResetDataWhenChangeScene()
    {
        bInitedDoor = false;
        bOpenedDoor = false;
        gangDoorList.Clear();
        
        if (null != PersonControl.Instance)
        {
            PersonControl.Instance.enableTouchTerrain = true;
        }
    }

    // 管理系统tab
    public void UpdateTabMgrInfo(object info)
    {

    }

    public void ShowAskedPanel(selnero.message.GCInviteAsk info)
    {

    }

    /// <summary>
    /// Static helper that decides whether a character counts as a gang mate. Players without a gang
    /// always get false.
    /// </summary>
    public static bool IsGangDummyMate(int charId, SpritePlayer charObj)
    {
        if (Instance == null || !Instance.HasJoinedGang())
        {
            return false;
        }

        // Inside a gang team copy scene, a charId whose side cannot be resolved (Unkwn_Type) is
        // counted as a mate.
        if (CopySceneManager.Instance.IsGangTeamCopyScene() && Instance.GetGangPosType(charId) == GangPosType.Unkwn_Type)
        {
            return true;
        }

        // 如不在场景中，分是否同帮会
        if (null != charObj)
        {
            if (PersonControl.Instance.gangId == charObj.gangId)
            {
                return true;
            }
        }

        return false;
    }

    public void SetGangDonateLeftTimes()
    {
        // Looks the panel up by its resource path. The label is refreshed only when the donate
        // sub-panel exists and is currently shown.
        GangPanel panel = (GangPanel)uiCtrl.PanelManager.GetPanel(GangCtrl.gangPanelName);
        if (null != panel && null != panel.getMyGangDetailPanel())
        {
            GangDonatePanel donatePanel = panel.getMyGangDetailPanel().GetGangDonatePanel();
            if (null != donatePanel && donatePanel.IsShown)
            {
                donatePanel.InitLeftTimesLabel();
            }
        }
    }

    public void OpenGangDaZuoPanel()
    {
        // Closes other second-level UI first, and creates the panel only when it is not loaded
        // yet.
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);

        if (null == UIControl.GetPanel(Panels.GangDaZuoPanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangDaZuoPanel);
        }

        GangDaZuoPanel panel = UIControl.GetPanel(Panels.GangDaZuoPanel) as GangDaZuoPanel;
        if (null != panel)
        {
            panel.Show(true);
        }
    }

    public void OpenGangTreePanel()
    {
        openGangTreePanel();
    }

    void openGangTreePanel()
    {
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);

        if (null == UIControl.GetPanel(Panels.GangTreePanel))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.GangTreePanel);
        }

        // Shows the panel before the two refreshes below so that they find it loaded; each refresh
        // fetches the panel again and skips it when it is absent.
        UIControl.GetPanel(Panels.GangTreePanel).Show(true);

        RefreshGangTreePoint();
        RefreshGangTreePanel();
    }

    public void StopOpenGangTreePanel()
    {
    }

    /// <summary>
    /// This and the following tree helpers are thin forwards to GangTreePanel that do nothing when
    /// the panel is not loaded.
    /// </summary>
    public void RefreshGangTreePoint()
    {
        GangTreePanel panel = UIControl.GetPanel(Panels.GangTreePanel) as GangTreePanel;
        if (null != panel)
        {
            panel.RefreshGangTreePoint();
        }
    }

    public void RefreshGangTreePanel()
    {
        GangTreePanel panel = UIControl.GetPanel(Panels.GangTreePanel) as GangTreePanel;
        if (null != panel)
        {
            panel.RefreshGangTreePanel();
        }
    }

    public void HideGangTreePrayCD()
    {
        GangTreePanel panel = UIControl.GetPanel(Panels.GangTreePanel) as GangTreePanel;
        if (null != panel)
        {
            panel.HideGangTreePrayCD();
        }
    }

    public void ShowTreeBubble(int index, int bubbleType)
    {
        GangTreePanel panel = UIControl.GetPanel(Panels.GangTreePanel) as GangTreePanel;
        if (null != panel)
        {
            panel.ShowTreeBubble(index, bubbleType);
        }
    }

    public void GangTreePointFull()
    {
        GangTreePanel panel = UIControl.GetPanel(Panels.GangTreePanel) as GangTreePanel;
        if (null != panel)
        {
            panel.GangTreePointFull();            
        }
    }


    public void RefreshGangRoomPanel()
    {
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel && null != panel.getMyGangDetailPanel())
        {
            GangHomePanel GangHomePanel = panel.getMyGangDetailPanel().GetGangHomePanel();
            // Refreshes only when both the home panel and its room panel exist. The home panel is
            // refreshed before the room details.
            if (null != GangHomePanel && null != GangHomePanel.GetGangRoomPanel())
            {
                GangHomePanel.RefreshGnagHomePanel();
                GangHomePanel.GetGangRoomPanel().InitDetailInfo();
            }
        }
    }

    public void RefreshGangHomeDailyFightBtn()
    {
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel && null != panel.getMyGangDetailPanel())
        {
            GangHomePanel gangHomePanel = panel.getMyGangDetailPanel().GetGangHomePanel();
            if (null != gangHomePanel)
            {
                gangHomePanel.ShowGangDailyFightBtn();
            }
        }
    }

    public void RefreshGangTreePointInRoomPanel(bool bReceiveGangTreeFruit)
    {
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel && null != panel.getMyGangDetailPanel())
        {
            GangHomePanel GangHomePanel = panel.getMyGangDetailPanel().GetGangHomePanel();
            if (null != GangHomePanel)
            {
                GangHomePanel.RefreshGangTreePoint(bReceiveGangTreeFruit);
            }
        }
    }

    public void RefreshGangWelfareInRoomPanel()
    {
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel && null != panel.getMyGangDetailPanel())
        {
            GangHomePanel GangHomePanel = panel.getMyGangDetailPanel().GetGangHomePanel();
            if (null != GangHomePanel)
            {
                GangHomePanel.RefreshGangWelfare();
            }
        }
    }

    public void ShowGangDefenceTime()
    {
        // MainPanel is looked up by name. The defence UI and its remaining time are shown before
        // the button status is set.
        MainPanel mainPanel = UIControl.GetPanel(mainPanelName) as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMissionInMain())
        {
            mainPanel.GetMissionInMain().ShowGangDefenceUI();
            mainPanel.GetMissionInMain().ShowGangDefenceLeftTime();
            mainPanel.SetGangDefneceBtnStatus();
        }
    }

    public void OpenGangPanel()
    {
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
        // Unlike the tree and meditation panels, Init is called every time, not only when the
        // panel is missing.
        UIControl.Instance.Init(UIControl.SecendLevelUIType.GangPanel);
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel)
        {
            panel.Show(true);
        }
    }

    public bool OpenGangActivityPanel()
    {
        // No gang: shows a red floating tip from dictionary entry 6633 and returns false without
        // opening anything.
        if (PersonControl.Instance.gangId <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6633)._CN, Color.red, 0);
            return false;
        }
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
        UIControl.Instance.Init(UIControl.SecendLevelUIType.GangPanel);
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel)
        {
            // The GangManager flag is set before Show is called. The method still returns true if
            // the panel could not be fetched.
            GangManager.Instance.OpenGangActivityPanel = true;
            panel.Show(true);
            if( panel.getMyGangDetailPanel() != null)
            {
                panel.getMyGangDetailPanel().OpenGangHomePanel();
            }
        }
        return true;
    }

    public bool OpenGangHomePanel()
    {
        if (PersonControl.Instance.gangId <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6633)._CN, Color.red, 0);
            return false;
        }

        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);
        UIControl.Instance.Init(UIControl.SecendLevelUIType.GangPanel);
        GangPanel panel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != panel)
        {
            panel.Show(true);
            // When the detail panel has not been created yet, OnMyGangBtnClick is called so that
            // the next line can open the home panel through it.
            if( panel.getMyGangDetailPanel() == null )
            {
                panel.OnMyGangBtnClick();
            }
            panel.getMyGangDetailPanel().OpenGangHomePanel();
        }

        return true;
    }
}
