/*
 * Drives a copy-scene panel for a staged PK activity whose state lives in WukuiPKManage.Instance.
 * Init resolves child widgets by path once. SetInfo and InitWukuiUIInfo then read the activity
 * status and round type to choose between the rank board, the match view with opponent details,
 * and the register or player-list buttons. Two per-second countdowns started from InitMatchInfo
 * carry the match view from searching to ready, and OnDestroy removes them. The register button
 * gets an effect that loops through four corner points, and the player list button opens a
 * separate WukuiPlayerListPanel that this panel hides again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SHJXCORE;
using selnero.message;

/// <summary>
/// The try blocks in this class catch only UnityException and log it; any other exception type
/// still propagates to the caller.
/// </summary>
public class WukuiPanel : CopyInfoBase
{
    #region 挂件路径

    /// <summary>
    /// Child paths are relative to this panel's transform and must match the prefab's hierarchy,
    /// since each is resolved once in Init.
    /// </summary>
    const string titleObjPath = "0_Title";
    const string ranItemsPath = "1_RankItems";
    const string statusLabelPath = "2_StatusLabel";
    const string timeLabelPath = "3_Labels/1_TimeLabel";
    const string processInfoLabelPath = "3_Labels/2_ProcessInfoLabel";
    const string registerButtonPath = "4_RegisterButton";
    const string listPlayerButtonPath = "5_listPlayerButton";
    const string totalStatusLabelPath = "ExtroInfo/Labels/CurStatusLabel/Value";

    const string matchPartObjPath = "6_MatchInfo";
    const string matchTitlePath = matchPartObjPath + "/1_MatchTitle";
    const string enemyInfoPartObjPath = matchPartObjPath + "/2_EnemyInfo";
    const string enemyIconPath = enemyInfoPartObjPath + "/1_Icon";
    const string careerLabelPath = enemyInfoPartObjPath + "/2_Career";
    const string eNameLabelPath = enemyInfoPartObjPath + "/3_Name";
    const string matchStatusLabelPath = matchPartObjPath + "/3_MatchStatusLabel";
    /// <summary>
    /// Ends with a slash because Init appends the item number 1 to 8 directly after it.
    /// </summary>
    const string enemyAttrItemPath = matchPartObjPath + "/4_AttrItems/";
    const string emptyLabelObjPath = matchPartObjPath + "/5_Empty";

    #endregion

    GameObject rankItemPartObj;
    GameObject titleObj;
    UILabel statusLabel;
    /// <summary>
    /// Twelve labels, four per rank group: index g*4 is the group title and g*4+1 to g*4+3 hold the
    /// names for ranks 1 to 3, matching the Add order in Init and the indexing in InitRankItems.
    /// </summary>
    List<UILabel> rankItemsLabelList = new List<UILabel>();
    UILabel timeLabel;
    UILabel processInfoLabel;
    UIImageButton registerButton;
    UIImageButton listPlayerButton;

    GameObject matchPartObj;
    UILabel matchTitle;
    GameObject enemyInfoPartObj;
    UISprite enemyIcon;
    UILabel careerLabel;
    UILabel eNameLabel;
    UILabel matchStatusLabel;
    /// <summary>
    /// Sixteen labels as name/value pairs, so item k has its name at 2k and its value at 2k+1; this
    /// class only writes the odd value slots.
    /// </summary>
    List<UILabel> enemyAttrItemLabelList = new List<UILabel>();
    GameObject emptyLabelObj;
    UILabel totalStatusLabel;

    /// <summary>
    /// Corner markers under the register button; the flow effect starts at point1 and cycles
    /// through point2, point3, point4 and back to point1.
    /// </summary>
    GameObject point1;
    GameObject point2;
    GameObject point3;
    GameObject point4;
    /// <summary>
    /// Container for the async-loaded effect; it is destroyed on registration and rebuilt whenever
    /// InitWukuiUIInfo shows the join button.
    /// </summary>
    GameObject flowEffect;

    /// <summary>
    /// Created on the first click of the player list button and reused afterwards.
    /// </summary>
    WukuiPlayerListPanel playerListPanel;

    public override void Init()
    {
        try
        {
            base.Init();

            // The same child is held as a whole object for toggling, while the loop below uses it
            // as the parent of the per-group labels.
            rankItemPartObj = AddSubObject<Transform>(ranItemsPath).gameObject;
            titleObj = AddSubObject<Transform>(titleObjPath).gameObject;

            UILabel item = null;
            // The order of the four Adds per group fixes the i*4 + offset layout that
            // InitRankItems relies on.
            for (int index = 1; index <= 3; index++)
            {
                item = AddSubObject<UILabel>(ranItemsPath + "/" + index + "/Title");
                rankItemsLabelList.Add(item);

                item = AddSubObject<UILabel>(ranItemsPath + "/" + index + "/FirstName");
                rankItemsLabelList.Add(item);

                item = AddSubObject<UILabel>(ranItemsPath + "/" + index + "/SecondName");
                rankItemsLabelList.Add(item);

                item = AddSubObject<UILabel>(ranItemsPath + "/" + index + "/ThirdName");
                rankItemsLabelList.Add(item);
            }

            statusLabel = AddSubObject<UILabel>(statusLabelPath);
            timeLabel = AddSubObject<UILabel>(timeLabelPath);
            processInfoLabel = AddSubObject<UILabel>(processInfoLabelPath);
            registerButton = AddSubObject<UIImageButton>(registerButtonPath);
            UIEventListener.Get(registerButton.gameObject).onClick = OnRegisterButtonClick;
            listPlayerButton = AddSubObject<UIImageButton>(listPlayerButtonPath);
            UIEventListener.Get(listPlayerButton.gameObject).onClick = OnListPlayerButtonClick;

            matchPartObj = AddSubObject<Transform>(matchPartObjPath).gameObject;
            matchTitle = AddSubObject<UILabel>(matchTitlePath);
            enemyInfoPartObj = AddSubObject<Transform>(enemyInfoPartObjPath).gameObject;
            enemyIcon = AddSubObject<UISprite>(enemyIconPath);
            careerLabel = AddSubObject<UILabel>(careerLabelPath);
            eNameLabel = AddSubObject<UILabel>(eNameLabelPath);
            matchStatusLabel = AddSubObject<UILabel>(matchStatusLabelPath);
            // AttrName then ValueLabel per item fixes the even/odd layout that InitMatchInfo and
            // SuccessMatchPlayer index into.
            for (int index = 1; index <= 8; index++)
            {
                item = AddSubObject<UILabel>(enemyAttrItemPath + index + "/AttrName");
                enemyAttrItemLabelList.Add(item);

                item = AddSubObject<UILabel>(enemyAttrItemPath + index + "/ValueLabel");
                enemyAttrItemLabelList.Add(item);
            }
            emptyLabelObj = AddSubObject<UILabel>(emptyLabelObjPath).gameObject;
            totalStatusLabel = AddSubObject<UILabel>(totalStatusLabelPath);

            // These points must exist, because the Finish methods move the effect to their world
            // positions.
            point1 = transform.FindChild("4_RegisterButton/Point1").gameObject;
            point2 = transform.FindChild("4_RegisterButton/Point2").gameObject;
            point3 = transform.FindChild("4_RegisterButton/Point3").gameObject;
            point4 = transform.FindChild("4_RegisterButton/Point4").gameObject;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Routes through the same close path the list's own close button uses, so disabling this panel
    /// also hides the list.
    /// </summary>
    void OnDisable()
    {
        try
        {
            OnPlayerListPanelClose();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Only requests the activity state; the widgets are filled by InitWukuiUIInfo, not here.
    /// </summary>
    void OnEnable()
    {
        WukuiPKManage.Instance.AskWuKuiInfo();
    }

    /// <summary>
    /// Both countdowns are registered on the shared GameTimer, so they are removed here and do not
    /// keep calling into this panel after it is gone.
    /// </summary>
    void OnDestroy()
    {
        try
        {
            GameTimer.GetMe().DelTimer(SetMatchRemainTime);
            GameTimer.GetMe().DelTimer(SetReadySceneTime);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Base setup runs first, then the widget state is rebuilt from the current activity info.
    /// </summary>
    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            base.SetInfo(paraData, playerLayer);
            InitWukuiUIInfo();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Does nothing when CurWuKuiInfo is null, leaving widgets as they were. It decides four
    /// visibility flags from status and round, writes the status texts along the way, then applies
    /// the flags at the end so each widget is toggled once per call.
    /// </summary>
    public void InitWukuiUIInfo()
    {
        try
        {
            if (WukuiPKManage.Instance.CurWuKuiInfo != null)
            {
                IActivityStatusType wActivityStatus = (IActivityStatusType)WukuiPKManage.Instance.CurWuKuiInfo.SportStatus;
                WuKuiRoundType wRoundType = (WuKuiRoundType)WukuiPKManage.Instance.CurWuKuiInfo.CurRoundType;
                //活动进行中
                bool rankActive = false;
                bool matchActive = false;
                bool joinButtonActive = false;
                bool playerListButtonActive = false;

                string curProcessTitle = WukuiPKManage.Instance.GetCurrentProcessTitle();

                // In the running phases a non-PK round shows the match view when the competition
                // list has more than one entry or the match came up empty; otherwise, and in every
                // PK round, the rank board is shown.
                if (wActivityStatus == IActivityStatusType.STATUS_DOING
                    || wActivityStatus == IActivityStatusType.STATUS_PREPARE_END)
                {
                    statusLabel.text = curProcessTitle + Config.GetDictionary(8617)._CN;
                    totalStatusLabel.text = WukuiPKManage.Instance.GetCurrentProcessTitle();
                    if (wRoundType == WuKuiRoundType.PK)
                    {
                        rankActive = true;
                    }
                    else
                    {
                        if (WukuiPKManage.Instance.CompetitionPlayers.Count > 1
                            || WukuiPKManage.Instance.bMatchEmpty)
                        {
                            matchActive = true;
                        }
                        else
                        {
                            rankActive = true;
                        }
                    }

                }
                else
                {
                    rankActive = true;
                    // Looks the local player up in CompetitionPlayers and shows a 1-based
                    // position, e.g. being the third entry appends 3. Being found means the join
                    // button is hidden and the list button shown instead.
                    if (wActivityStatus == IActivityStatusType.STATUS_PREPARE_START)
                    {
                        bool isPlayerGroup = false;
                        for (int i = 1; i <= WukuiPKManage.Instance.CompetitionPlayers.Count; i++)
                        {
                            if (WukuiPKManage.Instance.CompetitionPlayers[i - 1].PlayerId == PersonControl.Instance.playerId)
                            {
                                isPlayerGroup = true;
                                statusLabel.text = Config.GetDictionary(8618)._CN + i;
                                break;
                            }
                        }
                        if (!isPlayerGroup)
                        {
                            statusLabel.text = Config.GetDictionary(8619)._CN;
                        }
                        joinButtonActive = !isPlayerGroup;
                        playerListButtonActive = isPlayerGroup;
                        totalStatusLabel.text = Config.GetDictionary(8620)._CN;
                    }
                    else if (wActivityStatus == IActivityStatusType.STATUS_END)
                    {
                        // Both labels share one text for the ended state and likewise for any
                        // other status.
                        statusLabel.text = totalStatusLabel.text = Config.GetDictionary(8621)._CN;
                    }
                    else
                    {
                        statusLabel.text = totalStatusLabel.text = Config.GetDictionary(8622)._CN;
                    }
                }
                NGUITools.SetActive(rankItemPartObj, rankActive);
                if (rankActive)
                {
                    InitRankItems();
                }

                // The title and the match view are never shown together.
                NGUITools.SetActive(titleObj, !matchActive);
                NGUITools.SetActive(matchPartObj, matchActive);
                if (matchActive)
                {
                    InitMatchInfo(curProcessTitle);
                }
                NGUITools.SetActive(registerButton.gameObject, joinButtonActive);
                // Any old effect is destroyed first; after DestroyImmediate, Unity's overloaded
                // equality makes flowEffect compare equal to null, so the next block always
                // rebuilds it at point1.
                if (joinButtonActive)
                {
                    if(null != flowEffect)
                    {
                        GameObject.DestroyImmediate(flowEffect);
                    }
                    if(null == flowEffect)
                    {
                        //创建特效
                        flowEffect = new GameObject("flowEffect");
                        flowEffect.transform.parent = registerButton.transform;
                        flowEffect.transform.localPosition = point1.transform.localPosition;
                        flowEffect.transform.localScale = Vector3.one;
                        // The effect loads asynchronously; if the join button was pressed
                        // meanwhile, flowEffect is gone and the loaded object is destroyed instead
                        // of parented. Once attached, FinishUp starts the corner loop.
                        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, delegate(int tblId, UnityEngine.Object obj, object param)
                        {
                            if (null != obj)
                            {
                                if (null != flowEffect)
                                {
                                    GameObject go = obj as GameObject;
                                    go.transform.parent = flowEffect.transform;
                                    go.transform.localPosition = Vector3.zero;
                                    go.transform.localScale = Vector3.one;

                                    FinishUp();
                                }
                                else
                                {
                                    UnityEngine.Object.Destroy(obj);
                                }
                            }
                        }, null, base.transform);
                    }
                }
                NGUITools.SetActive(listPlayerButton.gameObject, playerListButtonActive);

                // Runs after the status labels so the process line is built from the same activity
                // snapshot.
                RefreshProcessInfoLabel();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Formats the remaining time and adds a phase tip. The label is cleared when RemainTime is
    /// zero or negative, when the status is neither preparing nor running, and in several round and
    /// player-count cases below.
    /// </summary>
    public void RefreshProcessInfoLabel()
    {
        try
        {
            if (WukuiPKManage.Instance.CurWuKuiInfo != null)
            {
                IActivityStatusType wActivityStatus = (IActivityStatusType)WukuiPKManage.Instance.CurWuKuiInfo.SportStatus;
                WuKuiRoundType wRoundType = (WuKuiRoundType)WukuiPKManage.Instance.CurWuKuiInfo.CurRoundType;
                int remainTime = WukuiPKManage.Instance.CurWuKuiInfo.RemainTime;
                if (remainTime > 0)
                {
                    if (wActivityStatus == IActivityStatusType.STATUS_DOING
                        || wActivityStatus == IActivityStatusType.STATUS_PREPARE_END)
                    {
                        // In running phases the raw RemainTime is padded by a per-round constant;
                        // e.g. a MATCH round with 30 left gives 310, shown as 5 minutes 10
                        // seconds. A PK round uses the raw value.
                        if (wRoundType == WuKuiRoundType.MATCH)
                        {
                            remainTime = remainTime + 280;
                        }
                        else if (wRoundType == WuKuiRoundType.READY_SCENE)
                        {
                            remainTime = remainTime + 260;
                        }
                        else if (wRoundType == WuKuiRoundType.READY_PK)
                        {
                            remainTime = remainTime + 240;
                        }
                    }

                    // Example: 125 gives minute 2 and second 5; the minute part is prepended only
                    // when non-zero, so 45 shows just the seconds text.
                    int minute = remainTime / 60;
                    int second = remainTime % 60;

                    string timeTitle = string.Concat(second, Config.GetDictionary(8623)._CN);
                    if (0 < minute)
                    {
                        timeTitle = string.Concat(minute, Config.GetDictionary(3035)._CN, timeTitle);
                    }

                    if (wActivityStatus == IActivityStatusType.STATUS_PREPARE_START)
                    {
                        processInfoLabel.text = timeTitle + Config.GetDictionary(8624)._CN;
                    }
                    else if (wActivityStatus == IActivityStatusType.STATUS_DOING
                        || wActivityStatus == IActivityStatusType.STATUS_PREPARE_END)
                    {
                        string curProcessTitle = WukuiPKManage.Instance.GetCurrentProcessTitle();
                        processInfoLabel.text = timeTitle + Config.GetDictionary(8625)._CN;
                        string tip = Config.GetDictionary(8626)._CN;
                        // With two or more competitors a PK round appends the result tip for
                        // CompetitionPlayers[1], the second entry; other rounds clear the line
                        // entirely.
                        if (WukuiPKManage.Instance.CompetitionPlayers.Count > 1)
                        {
                            if (wRoundType == WuKuiRoundType.PK)
                            {
                                Msg_ChallengerInfo player = WukuiPKManage.Instance.CompetitionPlayers[1];
                                tip = WukuiPKManage.Instance.GetPKResultTitleTip(player);
                                processInfoLabel.text += tip;
                            }
                            else
                            {
                                processInfoLabel.text = string.Empty;
                            }
                        }
                        else if(WukuiPKManage.Instance.CompetitionPlayers.Count == 1)
                        {
                            // With one competitor, non-PK rounds first set its finished flag on
                            // the shared message object from bMatchEmpty (0 when empty, 1
                            // otherwise), which then feeds GetPKResultTitleTip; a MATCH round
                            // clears the line instead.
                            Msg_ChallengerInfo player = WukuiPKManage.Instance.CompetitionPlayers[0];
                            if(wRoundType != WuKuiRoundType.PK)
                            {
                                if(WukuiPKManage.Instance.bMatchEmpty)
                                {
                                    player.SetIsFinished(0);
                                }
                                else
                                {
                                    player.SetIsFinished(1);
                                }
                            }
                            if(wRoundType == WuKuiRoundType.MATCH)
                            {
                                processInfoLabel.text = string.Empty;
                            }
                            else
                            {
                                tip = WukuiPKManage.Instance.GetPKResultTitleTip(player);
                                processInfoLabel.text += tip;
                            }
                        }
                        else
                        {
                            // No competitors: the default tip set above is appended to the time
                            // text.
                            processInfoLabel.text += tip;
                        }

                    }
                    else
                    {
                        processInfoLabel.text = string.Empty;
                    }
                }
                else
                {
                    processInfoLabel.text = string.Empty;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Fills up to three groups from GroupList; slots beyond GroupList.Count are blanked. Each
    /// listed group needs an entry in LastTopThreeGroupDic and each of its player ids one in
    /// LastTopThreePlayerInfoDic, since both are read with the indexer.
    /// </summary>
    private void InitRankItems()
    {
        for (int i = 0; i < 3; i++)
        {
            if (i < WukuiPKManage.Instance.GroupList.Count)
            {
                int groupIndex = WukuiPKManage.Instance.GroupList[i];
                // The title shows the group value times ten, e.g. group 3 gives 30 followed by the
                // configured suffix.
                rankItemsLabelList[i * 4].text = (groupIndex * 10) + Config.GetDictionary(8627)._CN;
                Dictionary<int, string> tempRankNameDic = new Dictionary<int, string>();
                List<long> playerIdList = WukuiPKManage.Instance.LastTopThreeGroupDic[groupIndex];
                for (int j = 0; j < playerIdList.Count; j++)
                {
                    Msg_ChallengerInfo challenger = WukuiPKManage.Instance.LastTopThreePlayerInfoDic[playerIdList[j]];
                    // Names are keyed by rank; if two players share a rank the first one wins, and
                    // a rank from 1 to 3 with no player gets the placeholder text.
                    if (!tempRankNameDic.ContainsKey(challenger.Rank))
                    {
                        tempRankNameDic.Add(challenger.Rank, challenger.Name);
                    }
                }
                for (int j = 1; j <= 3; j++)
                {
                    if (tempRankNameDic.ContainsKey(j))
                    {
                        rankItemsLabelList[i * 4 + j].text = tempRankNameDic[j];
                    }
                    else
                    {
                        rankItemsLabelList[i * 4 + j].text = Config.GetDictionary(8628)._CN;
                    }
                }
            }
            else
            {
                rankItemsLabelList[i * 4].text = string.Empty;
                rankItemsLabelList[i * 4 + 1].text = string.Empty;
                rankItemsLabelList[i * 4 + 2].text = string.Empty;
                rankItemsLabelList[i * 4 + 3].text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Shows the process title, stops both countdowns, then starts the one that fits the round:
    /// MATCH hides opponent details and counts down RemainTime, READY_SCENE goes straight to the
    /// opponent view. Any other round leaves both countdowns stopped.
    /// </summary>
    private void InitMatchInfo(string targetSeatTip)
    {
        matchTitle.text = targetSeatTip;
        WuKuiRoundType wRoundType = (WuKuiRoundType)WukuiPKManage.Instance.CurWuKuiInfo.CurRoundType;
        GameTimer.GetMe().DelTimer(SetMatchRemainTime);
        GameTimer.GetMe().DelTimer(SetReadySceneTime);
        if (wRoundType == WuKuiRoundType.MATCH)
        {
            NGUITools.SetActive(emptyLabelObj, false);
            NGUITools.SetActive(enemyInfoPartObj, false);
            // Clears only the value labels at odd indices; the attribute names stay as authored.
            for (int j = 0; j < 8; j++)
            {
                enemyAttrItemLabelList[j * 2 + 1].text = string.Empty;
            }
            MatchRemainTime = WukuiPKManage.Instance.CurWuKuiInfo.RemainTime;
            // Called once at once so the label is filled before the first timer tick.
            SetMatchRemainTime();
            GameTimer.GetMe().AddTimer(SetMatchRemainTime, 1f, -1);
        }
        else if (wRoundType == WuKuiRoundType.READY_SCENE)
        {
            SuccessMatchPlayer(WukuiPKManage.Instance.CurWuKuiInfo.RemainTime);
        }
    }

    private int MatchRemainTime
    {
        get;
        set;
    }

    /// <summary>
    /// Shows the current count, then decrements. With MatchRemainTime 2 the label reads 2, 1, 0 on
    /// successive ticks; after showing 0 the count becomes -1, the timer stops and the ready phase
    /// starts with a fixed 20.
    /// </summary>
    private void SetMatchRemainTime()
    {
        try
        {
            matchStatusLabel.text = string.Format(Config.GetDictionary(8629)._CN, MatchRemainTime);
            MatchRemainTime--;
            if (MatchRemainTime < 0)
            {
                GameTimer.GetMe().DelTimer(SetMatchRemainTime);
                SuccessMatchPlayer(20);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    private int ReadySceneRemainTime
    {
        get;
        set;
    }

    /// <summary>
    /// Decrements before displaying, so SuccessMatchPlayer(20) first shows 19. When the count drops
    /// below zero the timer stops and a final text replaces the -1 just formatted. While
    /// bMatchEmpty is set the empty-match text is shown instead of the count.
    /// </summary>
    private void SetReadySceneTime()
    {
        try
        {
            ReadySceneRemainTime--;
            if (WukuiPKManage.Instance.bMatchEmpty)
            {
                matchStatusLabel.text = Config.GetDictionary(8630)._CN;
            }
            else
            {
                matchStatusLabel.text = string.Format(Config.GetDictionary(8631)._CN, ReadySceneRemainTime);
            }
            if (ReadySceneRemainTime < 0)
            {
                GameTimer.GetMe().DelTimer(SetReadySceneTime);
                if (WukuiPKManage.Instance.bMatchEmpty)
                {
                    matchStatusLabel.text = Config.GetDictionary(8630)._CN;
                }
                else
                {
                    matchStatusLabel.text = Config.GetDictionary(8632)._CN;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Starts the ready countdown, then fills the opponent panel from CompetitionPlayers[0] when
    /// the list has more than one entry; otherwise shows the empty placeholder.
    /// </summary>
    private void SuccessMatchPlayer(int remainTime)
    {
        try
        {
            ReadySceneRemainTime = remainTime;
            SetReadySceneTime();
            GameTimer.GetMe().AddTimer(SetReadySceneTime, 1f, -1);
            if (WukuiPKManage.Instance.CompetitionPlayers.Count > 1)
            {
                NGUITools.SetActive(enemyInfoPartObj, true);
                NGUITools.SetActive(emptyLabelObj, false);
                Msg_ChallengerInfo challenger = WukuiPKManage.Instance.CompetitionPlayers[0];
                Dictionary<int, int> tempAttrDic = new Dictionary<int, int>();
                // Attrs is parsed as alternating type;value pairs keyed by type plus 9209; e.g.
                // "0;150;2;30" yields 9209 to 150 and 9211 to 30. A trailing unpaired item is
                // ignored, a failed TryParse leaves 0 so a bad type maps to 9209, and a repeated
                // type keeps its first value.
                string[] arrStr = challenger.Attrs.Split(';');
                int pType = 0;
                int pValue = 0;
                for (int i = 0; i < arrStr.Length / 2; i++)
                {
                    int.TryParse(arrStr[i * 2], out pType);
                    int.TryParse(arrStr[i * 2 + 1], out pValue);
                    if (pType >= 0)
                    {
                        if (!tempAttrDic.ContainsKey(pType + 9209))
                        {
                            tempAttrDic.Add(pType + 9209, pValue);
                        }
                    }
                }
                // Slot 1 shows combat power; slots 3 to 15 show the values for types 0, 2, 4, 8,
                // 5, 6 and 7 in that order, or "0" when a type is absent.
                enemyAttrItemLabelList[1].text = challenger.Combatpower.ToString();
                enemyAttrItemLabelList[3].text = tempAttrDic.ContainsKey(9209) ? tempAttrDic[9209].ToString() : "0";
                enemyAttrItemLabelList[5].text = tempAttrDic.ContainsKey(9211) ? tempAttrDic[9211].ToString() : "0";
                enemyAttrItemLabelList[7].text = tempAttrDic.ContainsKey(9213) ? tempAttrDic[9213].ToString() : "0";
                enemyAttrItemLabelList[9].text = tempAttrDic.ContainsKey(9217) ? tempAttrDic[9217].ToString() : "0";
                enemyAttrItemLabelList[11].text = tempAttrDic.ContainsKey(9214) ? tempAttrDic[9214].ToString() : "0";
                enemyAttrItemLabelList[13].text = tempAttrDic.ContainsKey(9215) ? tempAttrDic[9215].ToString() : "0";
                enemyAttrItemLabelList[15].text = tempAttrDic.ContainsKey(9216) ? tempAttrDic[9216].ToString() : "0";
                // CarrerId and SexId index the GameDefines tables directly and must be within
                // their bounds.
                careerLabel.text = GameDefines.ProfessionName[challenger.CarrerId];
                eNameLabel.text = challenger.Name;
                enemyIcon.spriteName = GameDefines.ProfessionHeadIcon[challenger.CarrerId, challenger.SexId];
            }
            else
            {
                NGUITools.SetActive(enemyInfoPartObj, false);
                NGUITools.SetActive(emptyLabelObj, true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Ignored unless the copy is open. Registering also destroys the flow effect; InitWukuiUIInfo
    /// recreates it only if the join button is shown again.
    /// </summary>
    private void OnRegisterButtonClick(GameObject button)
    {
        try
        {
            if (!IsCopyOpened())
            {
                return;
            }
            WukuiPKManage.Instance.WuKuiRegister();
            if (null != flowEffect)
            {
                GameObject.DestroyImmediate(flowEffect);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// The first click loads and instantiates the list prefab as a sibling of this panel, hooks its
    /// close handle to OnPlayerListPanelClose and caches it; later clicks just show the cached
    /// instance.
    /// </summary>
    private void OnListPlayerButtonClick(GameObject button)
    {
        try
        {
            //弹出玩家列表
            if (playerListPanel == null)
            {
                GameObject playerListPrefab = Resources.Load("UI/Main/CopyScene/WuKuiPlayerListPanel") as GameObject;
                GameObject playerListObj = GameObject.Instantiate(playerListPrefab) as GameObject;
                playerListObj.transform.parent = transform.parent;
                playerListObj.transform.localPosition = Vector3.zero;
                playerListObj.transform.localScale = Vector3.one;
                playerListPanel = playerListObj.GetComponent<WukuiPlayerListPanel>();
                playerListPanel.SetCloseHandle(this.OnPlayerListPanelClose);
                playerListPanel.Show(true);
            }
            else
            {
                playerListPanel.Show(true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    /// <summary>
    /// Hides but does not destroy the list, so the cached instance can be shown again.
    /// </summary>
    private void OnPlayerListPanelClose()
    {
        try
        {
            if (playerListPanel != null)
            {
                playerListPanel.Hide(true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.errorString);
        }
    }

    #region 流动特效逻辑
    /// <summary>
    /// The four Finish methods form a loop: each tweens flowEffect linearly at speed 0.5 to the
    /// next point's world x and y, and iTween then calls the next method by its string name on this
    /// object. Renaming any of them breaks the loop.
    /// </summary>
    void FinishUp()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point2.transform.position.x, "y", point2.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishRight", "oncompletetarget", this.gameObject));
    }

    void FinishRight()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point3.transform.position.x, "y", point3.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishDown", "oncompletetarget", this.gameObject));
    }

    void FinishDown()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point4.transform.position.x, "y", point4.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishLeft", "oncompletetarget", this.gameObject));
    }

    void FinishLeft()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));
    }
    #endregion
}
