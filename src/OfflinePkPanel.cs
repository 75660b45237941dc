/*
 * Runs the main offline arena panel, with five opponent slots, equal-level and high-level list
 * buttons, and cooldown and attempt-count buttons. onActive sets curArenaId to Offline1V1, starts
 * a 0.5 second timer that refreshes the cooldown text, hides all slots and requests the opponent
 * list. onSleep stops that timer. updateView reads PKDataModel.OfflinePkPanelData to refresh the
 * count, cooldown, bottom rewards, opponent slots and title. The count button opens
 * BuyChallengePanel with the arena id, and the cooldown button asks for confirmation before
 * clearing the cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;


/// <summary>
/// 离线对战面板
/// </summary>
public class OfflinePkPanel : BasePopPanel<object>
{
    #region define
    private const int num_playerItem = 5;
    private const string EqualLvBtn = "MainPanel/EqualLvBtn";
    private const string HighLvBtn = "MainPanel/HighLvBtn";
    private const string PkCDBtn = "MainPanel/PkCDBtn";
    private const string PkCountBtn = "MainPanel/PkCountBtn";    
    #endregion

    #region field
    private UIButton btn_count;
    private UILabel txt_count;
    private UIButton btn_cd;
    private UILabel txt_cd;

    //标题
    private PKPanelTitle title;
    PKPanelBottom bottom;

    private static Action ann;
    private PkPlayerInfo[] _playerBtnArr = new PkPlayerInfo[num_playerItem];
    #endregion

    private string getPlayerItemPath(int index)
    {
        // Slot paths are 1-based, running from Player1 to Player5.
        return "MainPanel/PlayerPanel/Player" + index + "/PkPlayerPanel";
    }

    #region override function

    protected override void onBindComplete()
    {
        base.onBindComplete();

        //添加组件
        AddSubObject<UIButton>(EqualLvBtn);
        AddSubObject<UIButton>(HighLvBtn);
        AddSubObject<UIButton>(PkCDBtn);
        AddSubObject<UIButton>(PkCountBtn);
        for (int i = 1; i <= num_playerItem; i++)
        {
            AddSubObject<PkPlayerInfo>(getPlayerItemPath(i));
        }

        //注册事件
        UIButton bt = FindSubObject<UIButton>(EqualLvBtn);
        if (null != bt)
        {
            UIEventListener.Get(bt.gameObject).onClick += EqualLvBtnClick;
        }
        UIButton bt1 = FindSubObject<UIButton>(HighLvBtn);
        if (null != bt1)
        {
            UIEventListener.Get(bt1.gameObject).onClick += HighLvBtnClick;
        }

        btn_cd = FindSubObject<UIButton>(PkCDBtn);
        txt_cd = UITool.SearchChild(btn_cd, "txt_cd").GetComponent<UILabel>();
        UIEventListener.Get(btn_cd.gameObject).onClick += PkCDLvBtnClick;

        btn_count = FindSubObject<UIButton>(PkCountBtn);
        txt_count = UITool.SearchChild(btn_count, "txt_count").GetComponent<UILabel>();
        UIEventListener.Get(btn_count.gameObject).onClick += PkCountBtnClick;

        for (int i = 1; i <= num_playerItem; i++)
        {
            var go = UITool.SearchChild(this, getPlayerItemPath(i));
            var item = go.GetComponent<PkPlayerInfo>();
            // Stores each slot at a 0-based index, so Player1 goes to _playerBtnArr[0].
            _playerBtnArr[i - 1] = item;
        }
    }    

    protected override void onActive()
    {
        base.onActive();
        PKDataModel.Instance.curArenaId = ArenaId.Offline1V1;
        CancelInvoke();
        // Keeps refreshing the cooldown label until onSleep cancels the timer.
        InvokeRepeating("updateCDText", 0, 0.5f);

        for (int i = 0; i < num_playerItem; i++)
        {
            // Slots stay hidden until SetOtherPlayer receives data for them.
            _playerBtnArr[i].gameObject.SetActive(false);
        }
        Arena arena = Config.GetArena(ArenaId.Offline1V1);
        if (arena != null)
        {
            // The second argument is 0 here, 1 from the equal-level button and 2 from the
            // high-level button.
            PKManager.Instance.AskPKPlayerList(arena.id, 0);
        }
    }

    protected override void onSleep()
    {
        base.onSleep();

        CancelInvoke();
    }

    private void updateView()
    {
        // Leaves the view unchanged until the widgets have been bound.
        if (!isBindComplete)
            return;
        //本地数据
        var data = PKDataModel.Instance.OfflinePkPanelData;
        int count = data.CurPKCount;

        // The assignment inside the condition enables the buy-count button only when no attempts
        // remain, and then shows dictionary text 8646. Otherwise the remaining count is formatted
        // into text 3043.
        if ((btn_count.isEnabled = count == 0))
        {
            txt_count.text = Config.GetDictionary(8646)._CN;
        }
        else
        {
            txt_count.text = string.Format(Config.GetDictionary(3043)._CN, count);
        }
        updateCDText();

        bottom.setInfo(data.AwardInfo);
        SetOtherPlayer();
        title.setOfflineInfo(data.Rank, data.WinCount);
    }

    private void updateCDText()
    {
        int cd = PKDataModel.Instance.OfflineCD;

        // The cooldown button is clickable only while a cooldown is running.
        btn_cd.isEnabled = cd > 0;

        if (cd > 0)
        {
            txt_cd.text = string.Format(Config.GetDictionary(8647)._CN, cd);
        }
        else
        {
			txt_cd.text = Config.GetDictionary(8648)._CN;
        }
    }
    private void Update()
    {
    }

    private void EqualLvBtnClick(GameObject button)
    {
        Arena arena = Config.GetArena(ArenaId.Offline1V1);
        if (arena != null)
        {
            PKManager.Instance.AskPKPlayerList(arena.id, 1);
        }
    }

    private void HighLvBtnClick(GameObject button)
    {
        Arena arena = Config.GetArena(ArenaId.Offline1V1);
        if (arena != null)
        {
            PKManager.Instance.AskPKPlayerList(arena.id, 2);
        }
    }

    private void PkCDLvBtnClick(GameObject button)
    {
        // 10000 is formatted into the confirmation text. Clearing happens only if the player
        // confirms.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(8649)._CN, 10000), ConfirmTipsType.Cancel_Ok_Button,
            () =>
            {
                PKManager.Instance.ClearCDTime();
                return;
            }, null);        
    }
    
    private void PkCountBtnClick(GameObject button)
    {
        UIControl.Instance.Init(UIControl.SecendLevelUIType.BuyChallengePanel);
        // The arena id becomes BuyChallengePanel's Data, which that panel passes on to ButPKCount.
        UITool.OpenPanelWithData(Panels.BuyChallengePanel, ArenaId.Offline1V1, false);
        
    }
    #endregion

    #region methods
    /// <summary>
    /// 设置其他人的信息
    /// </summary>
    public void SetOtherPlayer()
    {        
        //设置其他人的信息
        List<Msg_RankItemInfo> list = PKDataModel.Instance.OfflineRankDataList;
        // Shows one slot per list entry. Entries beyond the five slots are ignored, and slots
        // beyond the list length are hidden.
        for (int i = 0; i < _playerBtnArr.Length; i++)
        {
            bool hasData = i < list.Count;
            _playerBtnArr[i].gameObject.SetActive(hasData);
            if (hasData)
            {
                _playerBtnArr[i].SetOtherPlayerData(list[i]);
            }
        }
    }
    #endregion

    #region other function
    public override void Close()
    {
        // Also unloads the confirm popup so it does not stay open after the list closes.
        UnLoad(Panels.OfflinePKConfirmPanel);
        UnLoad(Panels.OfflinePkPanel);
        
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
    #endregion
}
