/*
 * Drives one row of the gang activity list. InitActivityCell binds a CommonActivityReference to
 * the row's labels and icon. RefreshGangActivityCellPanel takes a GCGangActivityStatusRet and
 * turns the counter or flag for this activity into a remaining-times label. The Go button routes
 * through the static GoHandle. The first value of the table's sub-activity list picks the branch
 * in every switch, so refresh, button and scene entry all use the same activity number. GoHandle
 * shows a floating tip, pathfinds to an NPC, opens a gang sub-panel or calls EnterGangScene.
 * EnterGangScene acts at once inside the gang home scene and otherwise stores the target on
 * GangManager and requests entry to the manor.
 */
using kargs;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class GangActivityCellPanel : PanelBase
{
    /// <summary>
    /// 文件路径
    /// </summary>
    private const string tipsBgPath = "2_IconBg";                            // 可交互提示背景
    /// <summary>
    /// Like the background path above, each path is a child name relative to this cell's root and
    /// is looked up once by AddSubObject in Init, so it has to match the child names in the cell
    /// prefab.
    /// </summary>
    private const string iconPath = "3_Icon";                                // icon
    private const string nameLabelPath = "4_NameLabel";                      // 名字
    private const string timesLabelPath = "5_TimesLabel";                    // 剩余次数
    private const string infoLabePath = "6_InfoLabel";                       // 描述
    private const string btnGoPath = "7_BtnGo";                              // 前往按钮
    private const string btnGoLabelPath = "7_BtnGo/1_Label";                 // 前往按钮label

    /// <summary>
    /// 组件实例
    /// </summary>
    private Transform tipsBg;                   // 可交互提示背景
    /// <summary>
    /// The sprite name is taken directly from the table's backgroundPath, so that value must name a
    /// sprite in the icon's atlas.
    /// </summary>
    private UISprite icon;                      // icon
    private UILabel nameLabel;                  // 名字
    /// <summary>
    /// Shown only when the bound table has a positive singleTimes, and its text is rewritten on
    /// each refresh by the SetTimesLabel helpers.
    /// </summary>
    private UILabel timesLabel;                 // 剩余次数
    private UILabel infoLabel;                  // 描述
    /// <summary>
    /// Only the beast activity (4) changes this button's visibility during refresh; for every other
    /// activity it keeps its prefab state.
    /// </summary>
    private UIImageButton btnGo;                // 前往按钮
    private UILabel btnGoLabel;                 // 前往按钮label

    /// <summary>
    /// 变量实例
    /// </summary>
    private CommonActivityReference tbl = null;
    /// <summary>
    /// The last status message passed to RefreshGangActivityCellPanel. It is kept so the beast-only
    /// refresh and the Go button can reuse it. It stays null until the first refresh, and until
    /// then both of those do nothing.
    /// </summary>
    private GCGangActivityStatusRet msg = null;

    public GangActivityCellPanel()
    {

    }

    /// <summary>
    /// Unity runs Awake when the cell is instantiated active, so the child lookups are in place
    /// before GangActivityPanel calls InitActivityCell on the new instance.
    /// </summary>
    void Awake()
    {
        Init();
    }

    public override void Init()
    {
        try
        {
            base.Init();

            // 文件引用实例化
            tipsBg = AddSubObject<Transform>(tipsBgPath);
            icon = AddSubObject<UISprite>(iconPath);
            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            timesLabel = AddSubObject<UILabel>(timesLabelPath);
            infoLabel = AddSubObject<UILabel>(infoLabePath);
            btnGo = AddSubObject<UIImageButton>(btnGoPath);
            // The handler is added with +=, so running Init again on the same object registers it
            // a second time, and one click then calls GoHandle twice.
            UIEventListener.Get(btnGo.gameObject).onClick += OnBtnGoClickHandle;
            btnGoLabel = AddSubObject<UILabel>(btnGoLabelPath);
        }
        catch (UnityException e)
        {
            // Only UnityException is caught. A failed lookup leaves every later field in Init
            // unassigned, and only the stack trace is logged.
            LogManager.Log("GangActivityCellPanel, Init " + e.StackTrace);
        }
    }


    /// <summary>
    /// 初始化帮派活动Cell面板
    /// </summary>
    public void InitActivityCell(CommonActivityReference tbl)
    {
        try
        {
            this.tbl = tbl;
            // The table reference is replaced before the null check, so passing null unbinds the
            // row, and later refreshes and clicks return early.
            if (tbl != null)
            {
                nameLabel.text = tbl.name;
                // For example, a table with singleTimes 0 hides the label, and a table with
                // singleTimes 1 shows it.
                NGUITools.SetActive(timesLabel.gameObject, tbl.singleTimes > 0);
                infoLabel.text = tbl.discribe;
                icon.spriteName = tbl.backgroundPath;
                // Renames the background object to the table's subItemDescribe text, so that
                // object's name now carries a value from the table.
                tipsBg.gameObject.name = tbl.subItemDescribe;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActivityCellPanel, InitActivityCell " + e.StackTrace);
        }
    }


    /// <summary>
    /// 刷新对应活动按钮
    /// </summary>
    public void RefreshGangActivityCellPanel(GCGangActivityStatusRet msg)
    {
        // Without a bound table there is no activity key. A null message returns before msg is
        // stored, so the previous message and labels stay as they were.
        if (tbl == null || msg == null)
        {
            return;
        }
        try
        {
            this.msg = msg;
            // Only element 0 is used as the activity key. An empty array throws
            // IndexOutOfRangeException, which is not a UnityException and so is passed up to the
            // caller.
            int[] subActivityList = tbl.GetSubActivityList();
            switch (subActivityList[0])
            {
                // Flag-style activities pass a status value to SetTimesLabel(int): any positive
                // value shows red 0/singleTimes, and zero or less shows green
                // singleTimes/singleTimes.
                case 1:     // 运输
                    {
                        SetTimesLabel(msg.GangTruckStatus);
                    }
                    break;

                // Cases 2 and 3 share one empty branch, so their times label keeps whatever text
                // it had before.
                case 2:     // 帮战

                case 3:     // 塔防
                    break;

                case 4:     // 神兽密境
                    {
                        // With an active beast, the button is shown and the label counts feeds
                        // used against MaxGangBeastFeedTimes. Without one, the button is visible
                        // only when MemberJob is 1, and the times text is cleared. The button
                        // caption switches between two dictionary entries in the two cases.
                        if (GangManager.Instance.HasGangBeastAcive)
                        {
                            NGUITools.SetActive(btnGo.gameObject, true);
                            btnGoLabel.text = Config.GetDictionary(522755)._CN;
                            SetTimesLabel(msg.GangBeastTimes, GangManager.Instance.MaxGangBeastFeedTimes);
                        }
                        else
                        {
                            NGUITools.SetActive(btnGo.gameObject, GangManager.Instance.GangMyselfInfo.MemberJob == 1);
                            btnGoLabel.text = Config.GetDictionary(522756)._CN;
                            timesLabel.text = string.Empty;
                        }
                    }
                    break;

                case 5:     // 打坐
                    {
                        SetTimesLabel(msg.GangDaZuoStatus);
                    }
                    break;

                case 6:     // 帮贡福利
                    {
                        SetTimesLabel(msg.GangWelfare);
                    }
                    break;

                case 7:     // 一起转圈圈
                    {
                        SetTimesLabel(msg.GangCircleStatus);
                    }
                    break;

                case 8:     // 捐献
                    {
                        SetTimesLabel(msg.GangDonateTimes, GangManager.Instance.MaxGangDonateTimes);
                    }
                    break;

                case 9:     // 保卫石碑
                    {
                        SetTimesLabelEx(msg.GangDefenceStatus);
                    }
                    break;

                // Activities 10 and 11 update nothing during refresh.
                case 10:     // 守护棉花塔
                    break;

                case 11:     // 打架
                    break;

                case 12:     // 私聊
                    {
                        // Uses a fixed cap of 5. For example, GangRobTimes 2 gives green 3/5,
                        // while 5 or more gives the red 0/singleTimes text.
                        SetTimesLabel(msg.GangRobTimes, 5);
                    }
                    break;

                // Scene-activity caps come from activityTbl.constant7 at indices that do not
                // follow case order: 13 uses 0, 17 uses 1, 16 uses 2, 15 uses 3 and 14 uses 4.
                // When activityTbl is null, the label is left unchanged.
                case 13:     // 宝藏大冲击
                    {
                        if (GangManager.Instance.activityTbl != null)
                        {
                            SetTimesLabel(msg.GangBoxTimes, GangManager.Instance.activityTbl.constant7[0]);
                        }
                    }
                    break;
                case 15:     // 要塞争夺
                    {
                        if (GangManager.Instance.activityTbl != null)
                        {
                            SetTimesLabel(msg.GangTCDBTimes, GangManager.Instance.activityTbl.constant7[3]);
                        }
                    }
                    break;
                case 16:     // 荣耀雷神
                    {
                        if (GangManager.Instance.activityTbl != null)
                        {
                            SetTimesLabel(msg.GangPHLSTimes, GangManager.Instance.activityTbl.constant7[2]);
                        }
                    }
                    break;
                case 17:     // 极北商团
                    {
                        if (GangManager.Instance.activityTbl != null)
                        {
                            SetTimesLabel(msg.GangJBSWTimes, GangManager.Instance.activityTbl.constant7[1]);
                        }
                    }
                    break;
                case 14:     // 幻世切磋
                    {
                        if (GangManager.Instance.activityTbl != null)
                        {
                            SetTimesLabel(msg.GangHSQJTimes, GangManager.Instance.activityTbl.constant7[4]);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActivityCellPanel, RefreshGangActivityCellPanel " + e.StackTrace);
        }
    }


    /// <summary>
    /// 刷新神兽场景活动按钮
    /// </summary>
    public void RefreshGangBeastActivityPanel()
    {
        // Reuses the stored msg instead of taking a new one, so the counts come from the last full
        // refresh. It forces the active-beast caption and count without checking HasGangBeastAcive
        // or toggling the button. It also has no try/catch.
        if (tbl == null || msg == null)
        {
            return;
        }
        int[] subActivityList = tbl.GetSubActivityList();
        switch (subActivityList[0])
        {
            case 4:     // 神兽密境
                {
                    btnGoLabel.text = Config.GetDictionary(522755)._CN;
                    SetTimesLabel(msg.GangBeastTimes, GangManager.Instance.MaxGangBeastFeedTimes);
                }
                break;

            default:
                break;
        }
    }


    /// <summary>
    /// 设置剩余次数的文本
    /// </summary>
    private void SetTimesLabel(int times)
    {
        // Flag form. For example, with singleTimes 1, times 1 gives "#Red#0/1" and times 0 gives
        // "#Green#1/1". The colour marker is part of the value inserted into the dictionary format
        // string.
        string time = (times > 0 ? "#Red#0/" + tbl.singleTimes : "#Green#" + tbl.singleTimes + "/" + tbl.singleTimes);
        timesLabel.text = string.Format(Config.GetDictionary(522757)._CN, time);
    }

    /// <summary>
    /// Uses the same flag logic as SetTimesLabel(int) with a different dictionary format entry, and
    /// only the stone-tablet defence (9) calls it.
    /// </summary>
    private void SetTimesLabelEx(int times)
    {
        string time = (times > 0 ? "#Red#0/" + tbl.singleTimes : "#Green#" + tbl.singleTimes + "/" + tbl.singleTimes);
        timesLabel.text = string.Format(Config.GetDictionary(522758)._CN, time);
    }
    /// <summary>
    /// 设置剩余次数的文本
    /// </summary>
    private void SetTimesLabel(int cutTimes, int maxTimes)
    {
        // Counter form, where remaining equals maxTimes minus cutTimes. For example, cutTimes 1
        // and maxTimes 3 give "#Green#2/3". At or above the cap, the red branch shows 0 over
        // tbl.singleTimes, not over maxTimes.
        string time = (cutTimes >= maxTimes ? "#Red#0/" + tbl.singleTimes : "#Green#" + (maxTimes - cutTimes) + "/" + maxTimes);
        timesLabel.text = string.Format(Config.GetDictionary(522757)._CN, time);
    }


    /// <summary>
    /// 前往按钮
    /// </summary>
    private void OnBtnGoClickHandle(GameObject button)
    {
        // Hands the row's table and stored message to the static GoHandle. A click before the
        // first refresh does nothing.
        if (tbl == null || msg == null)
        {
            return;
        }
        GoHandle(tbl, msg);
    }

    /// <summary>
    /// 界面跳转
    /// </summary>
    public static bool GoHandle(CommonActivityReference tbl, GCGangActivityStatusRet msg = null)
    {
        // Returns true only when the switch is left by break (the panel-opening cases 3, 6 and 8,
        // and the scene activities 13 to 17) or when a UnityException is caught. Case 3 also
        // returns true when table 18 is missing. Every branch that shows a tip, pathfinds or calls
        // EnterGangScene directly returns false, as does an unknown key.
        if (tbl == null)
        {
            return false;
        }
        // msg is optional, and when it is null every status check is skipped and the action goes
        // ahead.
        try
        {
            int[] subActivityList = tbl.GetSubActivityList();
            switch (subActivityList[0])
            {
                case 1:         // 运输
                    {
                        // A positive truck status blocks with a tip. A started truck also blocks
                        // members whose MemberJob is above 2. Otherwise the player pathfinds to
                        // the table's sceneNpcId.
                        if (msg != null && msg.GangTruckStatus > 0)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7086)._CN);
                            return false;
                        }
                        if (msg != null && msg.GangTruckStart > 0 && GangManager.Instance.GangMyselfInfo.MemberJob > 2)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7087)._CN);
                            return false;
                        }
                        MinPathFinding.Instance.FindWay(tbl.sceneNpcId,true);
                        return false;
                    }

                case 2:         // 帮战
                    {
                        EnterGangScene(2);
                        return false;
                    }

                case 3:         // 塔防
                    {
                        // Tower defence checks the player's level against table 18's openLevel. It
                        // then unloads the gang panel and the main function panel before opening
                        // the activity panel on its GangFight page for id 18.
                        CommonActivityReference subTbl = Config.GetCommonActivityReference(18);
                        if (subTbl != null)
                        {
                            if (PersonControl.Instance.level < subTbl.openLevel)
                            {
                                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(6617)._CN, subTbl.openLevel));
                                return false;
                            }

                            GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
                            if (null != gangPanel)
                            {
                                gangPanel.UnLoad(Panels.GangPanel);
                            }
                            MainFuncPanel funcPanel = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
                            if (null != funcPanel)
                            {
                                funcPanel.UnLoad(Panels.MainFuncPanel);
                            }
                            OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangFight, 18);
                        }
                    }
                    break;

                case 4:         // 神兽密境
                    {
                        EnterGangScene(4);
                        return false;
                    }

                case 5:         // 打坐
                    {
                        EnterGangScene(5);
                        return false;
                    }

                case 6:     // 福利
                    {
                        // A positive welfare flag blocks with a tip; otherwise the gang home page
                        // is opened and the method returns true.
                        if (msg != null && msg.GangWelfare > 0)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500066)._CN);
                            return false;
                        }
                        else
                        {
                            OpenGangHomePanel();
                        }
                    }
                    break;

                case 7:     // 一起转圈圈
                    {
                        if (msg != null && msg.GangCircleStatus > 0)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(302213)._CN);
                            return false;
                        }

                        MinPathFinding.Instance.FindWay(tbl.sceneNpcId,true);
                        return false;
                    }

                case 8:     // 捐献
                    {
                        // Blocked once donations reach MaxGangDonateTimes, the same cap the case 8
                        // label is measured against.
                        if (msg != null && msg.GangDonateTimes >= GangManager.Instance.MaxGangDonateTimes)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500068)._CN);
                            return false;
                        }
                        OpenGangDonatePanel();
                    }
                    break;

                case 9:     // 保卫石碑
                    {
                        if (msg != null && msg.GangDefenceStatus > 0)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(521012)._CN);  // 今日已为帮派领地做过贡献
                            return false;
                        }
                        EnterGangScene(9);
                        return false;
                    }

                case 10:     // 守护棉花塔
                    {
                        EnterGangScene(10);
                        return false;
                    }

                case 11:     // 打架
                    {
                        EnterGangScene(11);
                        return false;
                    }

                case 12:     // 私聊
                    {
                        MinPathFinding.Instance.FindWay(tbl.sceneNpcId,true);
                        return false;
                    }

                // Activities 13 to 17 share one remaining-times value on GangManager. When it is
                // zero or below, a tip naming this activity is shown. Otherwise the activity
                // number itself is passed on as the scene target.
                case 13:     // 宝藏大冲击
                case 14:     // 幻世切磋
                case 15:     // 要塞争夺
                case 16:     // 荣耀雷神
                case 17:     // 极北商团
                    {
                        // 帮战活动次数已用完
                        if (GangManager.Instance.GangSenceActivityRemainTimes <= 0)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(6674)._CN, tbl.name));
                            return false;
                        }
                        EnterGangScene(subActivityList[0]);
                    }
                    break;


                default:
                    return false;
            }
            return true;
        }
        catch (UnityException e)
        {
            // Falls through to return true after logging.
            LogManager.Log("GangActivityCellPanel, GoHandle " + e.StackTrace);
        }
        return true;
    }


    /// <summary>
    /// 打开家园面板
    /// </summary>
    private static void OpenGangHomePanel()
    {
        // If the gang panel and its detail panel both exist, the home page opens directly.
        // Otherwise the gang panel is opened on its daily mission list type, fetched again,
        // switched with OnMyGangBtnClick, and then asked for its detail panel.
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangPanel && null != gangPanel.getMyGangDetailPanel())
        {
            gangPanel.getMyGangDetailPanel().OpenGangHomePanel();
        }
        else
        {
            OpenUIFuncUtil.Instance.OpenGangPanel(GangPanel.GangPanelType.GangDailyMissionListPanel);
            gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
            gangPanel.OnMyGangBtnClick();
            gangPanel.getMyGangDetailPanel().OpenGangHomePanel();
        }
    }


    /// <summary>
    /// 打开捐献面板
    /// </summary>
    private static void OpenGangDonatePanel()
    {
        // Follows the same open-or-reuse pattern as OpenGangHomePanel but ends on the donate page.
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangPanel && null != gangPanel.getMyGangDetailPanel())
        {
            gangPanel.getMyGangDetailPanel().OpenGangDonatePanel();
        }
        else
        {
            OpenUIFuncUtil.Instance.OpenGangPanel(GangPanel.GangPanelType.GangDailyMissionListPanel);
            gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
            gangPanel.OnMyGangBtnClick();
            gangPanel.getMyGangDetailPanel().OpenGangDonatePanel();
        }
    }


    /// <summary>
    /// 进入帮派场景
    /// </summary>
    private static void EnterGangScene(int target)
    {
        // Inside the gang home scene the target is acted on at once. Elsewhere the target is
        // stored in GangActivityFindTatget, automatic quest tracing is stopped and manor entry is
        // requested; this method does not read the stored target.
        if (CopySceneManager.Instance.IsGangHomeScene())
        {
            switch (target)
            {
                case 2:     // 帮战
                    {
                        MinPathFinding.Instance.FindWay(4302,false);
                        break;
                    }

                case 4:     // 神兽密境
                case 11:    // 打架
                    {
                        // Cases 4 and 11 share this branch. With no active beast, MemberJob 1
                        // opens the beast activation panel and anyone else gets a tip. With an
                        // active beast, the player runs to GangBeastPos.
                        if (!GangManager.Instance.HasGangBeastAcive)
                        {
                            if (GangManager.Instance.GangMyselfInfo.MemberJob == 1)
                            {
                                UIControl.Instance.Init(UIControl.SecendLevelUIType.GangActiveBeastPanel);
                                GangActiveBeastPanel beastPanel = UIControl.GetPanel<GangActiveBeastPanel>(Panels.GangActiveBeastPanel);
                                if (null != beastPanel)
                                {
                                    beastPanel.Show(true);
                                    beastPanel.SetBackToMainUi();
                                }
                            }
                            else
                            {
                                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6618)._CN);
                            }
                        }
                        else
                        {
                            PersonControl.Instance.MoveTo(GangManager.Instance.GangBeastPos, GameDefines.RunType.CNpc, 1f, false, 0);
                        }
                        break;
                    }

                case 5:     // 打坐
                    {
                        MinPathFinding.Instance.FindWay(4304,false);
                        break;
                    }

                case 9:     // 保卫石碑
                    {
                        // Moves to the fixed point only while GangDefenceLeftSec is positive;
                        // otherwise nothing happens and no tip is shown.
                        if (GangManager.Instance.GangDefenceLeftSec > 0)
                        {
                            PersonControl.Instance.MoveTo(new UnityEngine.Vector3(88.70f, 25.71f, 100.47f), GameDefines.RunType.CNpc, 1f, false, 0); //帮派领地地图石碑（88.70,25.71,100.47
                        }
                        break;
                    }

                case 10:    // 守护棉花塔
                    {
                        // The move needs both the collectable found in the scene and an open time
                        // window from table 35; otherwise a tip is shown. When table 35 is
                        // missing, nothing happens.
                        CommonActivityReference subTbl = Config.GetCommonActivityReference(35); // 守护棉花塔
                        if (subTbl != null)
                        {
                            CNpc npc = SpriteManager.m_pCollectManager.FindCollection(33000001, 0);     //帮派领地地图（叶莎的树苗33000001）
                            if (null != npc && DateUtils.CheckCopyValidTime(subTbl.singleActCycle, subTbl.singleActTime, subTbl.singleEndTime))
                            {
                                PersonControl.Instance.MoveTo(npc.GetPosition(), GameDefines.RunType.NpcCollection, 1f, false, npc.m_nOid);
                            }
                            else
                            {
                                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7093)._CN);
                            }
                        }
                        break;
                    }

                case 13:    // 宝藏大冲击
                case 14:    // 幻世切磋
                case 15:    // 要塞争夺
                case 16:    // 荣耀雷神
                case 17:    // 极北商团
                    // All five scene activities pathfind to the same NPC id.
                    MinPathFinding.Instance.FindWay(4305, false);
                    break;

                default:
                    break;
            }
        }
        else
        {
            // The target is stored before the manor request is made.
            GangManager.Instance.GangActivityFindTatget = target;
            QuestManager.Instance.BreakAutoMissionTracing();
            GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.manor);
        }
    }
}
