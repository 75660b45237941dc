/*
 * Shows the weekly gang PK group bracket: eight entrants, four 8-to-4 matches, two 4-to-2 matches
 * and one final, with score lines, a champion label and a countdown. Init binds the child widgets
 * in fixed order, and the bracket logic depends on that order through list indices. Show requests
 * the fight details from GangModel. RefreshGroupInfo and RefreshBetBtnStatus then read the shared
 * GangManager lists to draw names, winner lines and which bet buttons are visible. Clicks turn the
 * clicked object's name into a 1-based match index and open the match, bet or gang detail panel
 * for that match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

/// <summary>
/// 帮派PK 周赛 分组赛
/// </summary>
public class GangPKGroupPanel : PanelBase
{
    private const string FIGHT_MATCH_PANEL_PATH = "UI/Main/Gang/GangFight/GangMatchInfoPanel";       //对战视图
    private const string VIEW_DETAIL_PANEL_PATH = "UI/Main/Gang/GangFight/ViewGangDetailPanel";     //查看详情视图
    //根目录
    private const string closeButtonPath = "0_CloseBtn";
    private const string gangNameListPath = "1_GroupInfo/";                     //帮派名称列表
    private const string button4Path = "2_Button4/";                            //查看8进4战报
    private const string button2Path = "3_Button2/";                            //查看4进2战报
    private const string button1Path = "4_Button1/1";                           //查看2进1战报
    private const string betButton4Path = "2_BetButton4/";                      //查看8进4下注
    private const string betButton2Path = "3_BetButton2/";                      //查看4进2下注
    private const string betButton1Path = "4_BetButton1/1";                     //查看2进1下注
    private const string nextTimeLabelPath = "5_NextTimeLabel";                 //显示下轮比赛时间
    private const string winnerGangNameLabelPath = "6_WinnerGangName";          //冠军帮派名字
    private const string winnerConnectSpritePath = "6_WinnerGangName/0_Connect";//冠军连接锁
    const string scoreShopPath = "BtnScoreShop";//积分商店
    //游戏对象
    private GameObject fightMatchPanelPrefab;
    private GameObject viewDetailPanelPrefab;
    private UIButton closeButton;
    private UILabel nextTimeLabel;
    private UILabel winnerGangNameLabel;
    private UISprite winnerConnectSprite;
    /// <summary>
    /// Created on first use by ShowFightMatchPanel, then reused; detailPanel is handled the same
    /// way by OnViewGangDetailInfo.
    /// </summary>
    private GangFightMatchPanel matchPanel;
    private GangViewDetailPanel detailPanel;
    /// <summary>
    /// Entry k holds the label named k+1, so a match's LeftPos or RightPos minus one indexes it
    /// directly.
    /// </summary>
    List<UILabel> gangNameList8 = new List<UILabel>();          //八人组别显示列表，保留UILabel索引，以方便取帮派名字
    /// <summary>
    /// Fourteen entries in Init order: 0-7 are under the eight gang labels, 8-11 under the four
    /// 8-to-4 buttons, 12-13 under the two 4-to-2 buttons. Match i owns entries 2i and 2i+1.
    /// </summary>
    List<UISprite> connectLineList = new List<UISprite>();      //连接线状态列表
    /// <summary>
    /// Seven entries with the same index as their match in GangFightDetailInfo: 0-3 are 8-to-4, 4-5
    /// are 4-to-2, 6 is the final.
    /// </summary>
    List<Transform> betConnectLineList = new List<Transform>(); //下注按钮列表
    /// <summary>
    /// 初始化工作
    /// </summary>
    public override void Init()
    {
        // Only UnityException is caught and logged; other exceptions, such as a bad list index,
        // still propagate.
        try
        {
            // The prefabs are only loaded here; copies are made later when a match or detail panel
            // is first opened.
            fightMatchPanelPrefab = Resources.Load(FIGHT_MATCH_PANEL_PATH) as GameObject;
            viewDetailPanelPrefab = Resources.Load(VIEW_DETAIL_PANEL_PATH) as GameObject;
            base.Init();
            //根对象
            closeButton = AddSubObject<UIButton>(closeButtonPath);
            EventDelegate.Add(closeButton.onClick, OnCloseButtonClick);

            UILabel gangName = null;
            //八强列表
            for (int i = 1; i <= 8; i++) {
                gangName = AddSubObject<UILabel>(gangNameListPath + i);
                gangNameList8.Add(gangName);
                // The handler parses this object's name as the bracket position, so the labels
                // must be named 1 to 8.
                UIEventListener.Get(gangName.gameObject).onClick = OnViewGangDetailInfo;
                connectLineList.Add(AddSubObject<UISprite>(gangNameListPath + i + "/0_Connect"));
            }
            //8进4列表
            for (int i = 1; i <= 4; i++) {
                // The click handlers parse the button name, 1 to 4, as the match number within
                // this round.
                UIEventListener.Get(AddSubObject<Transform>(button4Path + i).gameObject).onClick = OnClickMatchInfo8to4;
                connectLineList.Add(AddSubObject<UISprite>(button4Path + i + "/0_Connect"));

                Transform transform = AddSubObject<Transform>(betButton4Path + i);
                UIEventListener.Get(transform.gameObject).onClick = OnClickBetMatchInfo8to4;
                betConnectLineList.Add(transform);
                // Bet buttons start hidden; only SetBetBtnStatus shows them.
                NGUITools.SetActive(transform.gameObject, false);
            }
            //4进2列表
            for (int i = 1; i <= 2; i++) {
                UIEventListener.Get(AddSubObject<Transform>(button2Path + i).gameObject).onClick = OnClickMatchInfo4to2;
                connectLineList.Add(AddSubObject<UISprite>(button2Path + i + "/0_Connect"));

                Transform transform = AddSubObject<Transform>(betButton2Path + i);
                UIEventListener.Get(transform.gameObject).onClick = OnClickBetMatchInfo4to2;
                betConnectLineList.Add(transform);
                NGUITools.SetActive(transform.gameObject, false);
            }
            //2进1列表
            UIEventListener.Get(AddSubObject<Transform>(button1Path).gameObject).onClick = OnClickMatchInfo2to1;

            // The final button adds no connect line; the final's two lines are entries 12 and 13,
            // created under the 4-to-2 buttons. Its bet button becomes index 6.
            Transform transform2 = AddSubObject<Transform>(betButton1Path);
            UIEventListener.Get(transform2.gameObject).onClick = OnClickBetMatchInfo2to1;
            betConnectLineList.Add(transform2);
            NGUITools.SetActive(transform2.gameObject, false);

            //时间显示
            nextTimeLabel = AddSubObject<UILabel>(nextTimeLabelPath);
            //冠军显示
            winnerGangNameLabel = AddSubObject<UILabel>(winnerGangNameLabelPath);
            //冠军连接线
            winnerConnectSprite = AddSubObject<UISprite>(winnerConnectSpritePath);
            //积分商店按钮
            UIButton scoreShopBtn = AddSubObject<UIButton>(scoreShopPath);
            UIEventListener.Get(scoreShopBtn.gameObject).onClick = OnScoreShopBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }
    /// <summary>
    /// 发送请求
    /// </summary>
    /// <param name="active"></param>
    public override void Show(bool active)
    {
        try {
            base.Show(active);
            // The request is sent on every Show call, even when active is false.
            GangModel.instance.ReqGangFightDetail();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 显示单个帮派信息
    /// </summary>
    /// <param name="detailInfo"></param>
    public void RefreshOneGangDetailInfo(GCGetOneGangDetailRet detailInfo)
    {
        try {
            //显示信息
            if (detailPanel != null && detailPanel.IsShown) {
                detailPanel.RefreshGangDetailInfo(detailInfo);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// 刷新战况
    /// </summary>
    /// <param name="nextStartTime"></param>
    /// <param name="curStatus"></param>
    public void RefreshGroupInfo(string nextStartTime, int curStatus)
    {
        try {
            Msg_GangFightInfo info = null;   //保存一个单场战况
            //先清理冠军信息
            winnerGangNameLabel.text = string.Empty;
            winnerConnectSprite.spriteName = "connect_line_bg";
            //遍历战况
            for (int i = 0; i < GangManager.Instance.GangFightDetailInfo.Count; i++) {
                info = GangManager.Instance.GangFightDetailInfo[i];
                //八强显示
                if (i < 4) {
                    gangNameList8[info.LeftPos - 1].text = getGangName(info.LeftName);
                    gangNameList8[info.RightPos - 1].text = getGangName(info.RightName);
                }
                //8进4，4进2，2进1，连接线
                connectLineList[i * 2].spriteName = (info.WinnerId > 0) && (info.WinnerId == info.LeftGuid)? "connect_line" : "connect_line_bg";
                connectLineList[i * 2 + 1].spriteName = (info.WinnerId > 0) && (info.WinnerId == info.RightGuid)? "connect_line" : "connect_line_bg";
                //如果有冠军，显示出来
                if ((i == 6) && (info.WinnerId > 0)) {
                    winnerGangNameLabel.text = (info.WinnerId == info.LeftGuid) ? info.LeftName : info.RightName;
                    winnerConnectSprite.spriteName = "connect_line";
                }
            }
            //刷新倒数秒
            if (string.IsNullOrEmpty(nextStartTime)) {
                if (curStatus == 2) {
                    nextTimeLabel.text = Config.GetDictionary(7047)._CN;
                }
                else {
                    nextTimeLabel.text = string.Format(Config.GetDictionary(7046)._CN, GangPkPanel.Instance.nextGangFightTimeStr);
                }
            }
            else {
                nextTimeLabel.text = string.Format(Config.GetDictionary(7045)._CN, nextStartTime);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    private string getGangName(string gangName)
    {
        // An empty slot shows dictionary text 522731 instead of a blank name.
        return string.IsNullOrEmpty(gangName) ? Config.GetDictionary(522731)._CN : gangName;
    }
    /// <summary>
    /// 弹出对战信息面板
    /// </summary>
    /// <param name="infoIndex"></param>
    private void ShowFightMatchPanel(int infoIndex)
    {
        try {
            Msg_GangFightInfo info = null;
            // infoIndex is 1-based. An index past the end of the list passes a null info to the
            // match panel instead of returning early.
            if (infoIndex <= GangManager.Instance.GangFightDetailInfo.Count) {
                info = GangManager.Instance.GangFightDetailInfo[infoIndex - 1];
            }
            if (matchPanel == null) {
                GameObject go = NGUITools.AddChild(this.gameObject, fightMatchPanelPrefab);
                matchPanel = go.GetComponent<GangFightMatchPanel>();
                matchPanel.Init();
            }
            matchPanel.RefreshFightMatchInfo(info);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }

    /// <summary>
    /// 刷新下注按钮状态
    /// </summary>
    public void RefreshBetBtnStatus()
    {
        // Stays 0 when no bet entry qualifies, and then SetBetBtnStatus hides every bet button.
        int round = 0;
        for (int i = 0; i < GangManager.Instance.MatchBetInfoList.Count; i++)
        {
            if (null == GangManager.Instance.MatchBetInfoList[i])
            {
                continue;
            }
            // Bets whose start time has already passed are skipped.
            if (GangManager.Instance.MatchBetInfoList[i].StartTime < TimeStamp.ServerNowTimeStamp)
            {
                continue;
            }

            //是否跨天
            bool isCrossDay = DateUtils.CheckIfDiffDay(GangManager.Instance.MatchBetInfoList[i].StartTime,
                TimeStamp.ServerNowTimeStamp);
            // A start time on a different day from the server time is also skipped, so only later
            // matches on the same day count.
            if (isCrossDay)
            {
                continue;
            }

            // The first entry that qualifies decides the round; Ext1 holds 8, 4 or 2.
            round = GangManager.Instance.MatchBetInfoList[i].Ext1;
            break;
        }

        SetBetBtnStatus(round);

    }

    //设置按钮状态
    private void SetBetBtnStatus(int round)
    {
        int start = -1;
        int end = -1;
        // Maps the round to a range of betConnectLineList indices. Any other value leaves start
        // and end at -1, so no index falls inside the range.
        switch (round)
        {
            //八进四
            case 8:
                start = 0;
                end = 3;
                break;
            //四进二
            case 4:
                start = 4;
                end = 5;
                break;
            //决赛
            case 2:
                start = 6;
                end = 6;
                break;
        }

        Msg_GangFightInfo info = null;   //保存一个单场战况

        //遍历战况
        for (int i = 0; i < betConnectLineList.Count; i++)
        {
            if ((i >= start) && (i <= end))
            {
                NGUITools.SetActive(betConnectLineList[i].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(betConnectLineList[i].gameObject, false);
            }

            if (i < GangManager.Instance.GangFightDetailInfo.Count)
            {
                info = GangManager.Instance.GangFightDetailInfo[i];
                if (null != info)
                {
                    // A match with either side unnamed keeps its bet button hidden, even inside
                    // the active round.
                    if (string.IsNullOrEmpty(info.LeftName) ||
                        string.IsNullOrEmpty(info.RightName))
                    {
                        NGUITools.SetActive(betConnectLineList[i].gameObject, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 弹出下注信息面板
    /// </summary>
    /// <param name="infoIndex"></param>
    private void ShowBetMatchPanel(int infoIndex)
    {
        try
        {
            Msg_GangFightInfo info = null;
            // Same 1-based lookup as ShowFightMatchPanel; info is null past the end of the list.
            if (infoIndex <= GangManager.Instance.GangFightDetailInfo.Count)
            {
                info = GangManager.Instance.GangFightDetailInfo[infoIndex - 1];
            }

            Msg_MatchBetInfo betInfo = null;
            if (null != info)
            {
                for (int i = 0; i < GangManager.Instance.MatchBetInfoList.Count; i++)
                {
                    if (null == GangManager.Instance.MatchBetInfoList[i])
                    {
                        continue;
                    }
                    if (GangManager.Instance.MatchBetInfoList[i].StartTime < TimeStamp.ServerNowTimeStamp)
                    {
                        continue;
                    }
                    // A bet entry is matched only by its Team1id against either side of the match.
                    // Unlike RefreshBetBtnStatus, there is no same-day check here.
                    if ((info.LeftGuid == GangManager.Instance.MatchBetInfoList[i].Team1id) ||
                        (info.RightGuid == GangManager.Instance.MatchBetInfoList[i].Team1id))
                    {
                        betInfo = GangManager.Instance.MatchBetInfoList[i];
                        break; 
                    }
                }

                // When no upcoming bet entry matches, the click does nothing.
                if (null != betInfo)
                {
                    UIControl.Instance.Init(UIControl.SecendLevelUIType.GangFightBetPanel);
                    GangFightBetPanel panel1 = UIControl.GetPanel(Panels.GangFightBetPanel) as GangFightBetPanel;
                    if (null != panel1)
                    {
                        panel1.InitGangFightBetData(betInfo, false);
                    }
                }
            }

        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }
    /// <summary>
    /// 事件处理
    /// </summary>
    #region 事件处理

    private void OnCloseButtonClick()
    {
        Hide(true);
    }

    private void OnViewGangDetailInfo(GameObject button)
    {
        try
        {
            // The label name, 1 to 8, is the bracket position.
            int index =  int.Parse(button.name);
            // Positions pair into 8-to-4 matches. For example, labels 5 and 6 both give (5-1)/2 =
            // 2 and (6-1)/2 = 2, so both map to the third match.
            int infoIndex = (index - 1) / 2;
            Msg_GangFightInfo fightInfo = null;
            if ((GangManager.Instance.GangFightDetailInfo.Count > 0) &&
                (infoIndex < GangManager.Instance.GangFightDetailInfo.Count))
            {
                fightInfo = GangManager.Instance.GangFightDetailInfo[infoIndex];
            }

            if (null == fightInfo)
            {
                return;
            }

            // The right side is chosen whenever LeftPos differs from the clicked position.
            string gangName = fightInfo.LeftPos == index ? fightInfo.LeftName : fightInfo.RightName;
            long gangId = fightInfo.LeftPos == index ? fightInfo.LeftGuid : fightInfo.RightGuid;
            int fightValue = fightInfo.LeftPos == index ? fightInfo.LeftAtk : fightInfo.RightAtk;
            // A zero guid marks an empty slot, so no detail panel is opened.
            if (gangId == 0)
            {
                return;
            }
            if (detailPanel == null)
            {
                GameObject go = NGUITools.AddChild(this.gameObject, viewDetailPanelPrefab);
                detailPanel = go.GetComponent<GangViewDetailPanel>();
                detailPanel.Init();
            }
            detailPanel.Show(true);
            detailPanel.SetViewGangInfo(gangName, fightValue, gangId);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Warning);
        }
    }

    private void OnClickMatchInfo8to4(GameObject button)
    {
        // 8-to-4 buttons 1 to 4 are matches 1 to 4.
        ShowFightMatchPanel(int.Parse(button.name));
    }

    private void OnClickMatchInfo4to2(GameObject button)
    {
        // 4-to-2 buttons 1 and 2 become matches 5 and 6.
        ShowFightMatchPanel(int.Parse(button.name) + 4);
    }

    private void OnClickMatchInfo2to1(GameObject button)
    {
        // The final button is named 1, so it becomes match 7.
        ShowFightMatchPanel(int.Parse(button.name) + 6);
    }

    private void OnClickBetMatchInfo8to4(GameObject button)
    {
        ShowBetMatchPanel(int.Parse(button.name));
    }

    private void OnClickBetMatchInfo4to2(GameObject button)
    {
        ShowBetMatchPanel(int.Parse(button.name) + 4);
    }

    private void OnClickBetMatchInfo2to1(GameObject button)
    {
        ShowBetMatchPanel(int.Parse(button.name) + 6);
    }

    void OnScoreShopBtnClick(GameObject button)
    {
        UIControl.Instance.Init(UIControl.SecendLevelUIType.ScoreShopPanel);
        ScoreShopPanel panel = UIControl.GetPanel(Panels.ScoreShopPanel) as ScoreShopPanel;
        if (null != panel)
        {
            panel.ShowPanel(16, false);
        }
    }
    #endregion
}
