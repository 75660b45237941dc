/*
 * A paged member picker for handing out gang gifts. InitGangMemberList takes the number of gifts
 * available, copies and sorts the gang's member list, and passes paging to PageChangePanel, which
 * calls UpdatePageData for each of the five row items. Each row's toggle reports back through
 * OnOnePlayerSelectedChanged, which keeps the chosen guids and the remaining count in step.
 * Confirm sends all chosen guids in one request and hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using selnero.message;

public class GangDistributeGiftSelectedPanel : PanelBase
{
    /// <summary>
    /// Rows per page; Init builds exactly this many items from the grid children named 1 to 5.
    /// </summary>
    private const int COUNT_PER_PAGE = 5; 
    /// <summary>
    /// Sorts by MemberAttr in descending order, then puts logged-in members before offline ones;
    /// members equal on both compare as 0.
    /// </summary>
    public class GangMemberSortByContri : IComparer<Msg_GangMember>
    {
        public int Compare(Msg_GangMember x, Msg_GangMember y)
        {
            if (x.MemberAttr > y.MemberAttr)
            {
                return -1;
            }
            else if (x.MemberAttr == y.MemberAttr)
            {
                // Only IsLogin == 1 counts as online; any other value ranks as offline.
                int xValue = x.IsLogin == 1 ? 1 : 0;
                int yValue = y.IsLogin == 1 ? 1 : 0;
                if (xValue > yValue)
                {
                    return -1;
                }
                else if (xValue < yValue)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            return 1;
        }
    }

    private const string backBtnPath = "1_BackBtn";
    private const string itemGridPath = "2_ShowListPart/1_ScrollView/1_Grid/";
    private const string leftGiftCountPath = "3_LeftGangGiftCount";
    private const string confirmButtonPath = "4_ConfirmButton";
    private const string pagePanelPath = "5_PageButtons";

    private List<Msg_GangMember> gangMemberList;
    private UILabel leftGiftCount;
    private UIImageButton confirmButton;
    private PageChangePanel pageCtrl;

    private List<GangDistributePanelItem> itemList = new List<GangDistributePanelItem>();

    /// <summary>
    /// Guids chosen so far; adds check Contains first, so each guid appears at most once.
    /// </summary>
    private List<long> distributePlayerList = new List<long>();

    /// <summary>
    /// Gifts not yet assigned. It starts at the count passed to InitGangMemberList, drops by one
    /// per selection and rises by one per deselection.
    /// </summary>
    private int GangGiftCount { get; set; }

    public override void Init()
    {
        try
        {
            base.Init();
            pageCtrl = AddSubObject<PageChangePanel>(pagePanelPath);

            var backBtn = AddSubObject<UIButton>(backBtnPath);
            EventDelegate.Add(backBtn.onClick, OnBackButtonClick);

            GangDistributePanelItem item = null;
            for (int i = 1; i <= COUNT_PER_PAGE; i++)
            {
                item = AddSubObject<GangDistributePanelItem>(itemGridPath + i);
                item.Init();
                item.onSelectOnePlayer = OnOnePlayerSelectedChanged;
                itemList.Add(item);
            }

            leftGiftCount = AddSubObject<UILabel>(leftGiftCountPath);
            confirmButton = AddSubObject<UIImageButton>(confirmButtonPath);
            UIEventListener.Get(confirmButton.gameObject).onClick = OnConfirmButtonClick;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    public void InitGangMemberList(int commonGangGiftCount)
    {
        try
        {
            GangGiftCount = commonGangGiftCount;
            RefreshLeftGiftCount();

            // Selections are cleared on each init, so a reopened panel starts with nothing chosen.
            distributePlayerList.Clear();
            // Sorting a copy leaves the order of GangManager's list unchanged.
            gangMemberList = new List<Msg_GangMember>(GangManager.Instance.MyGangMemberList);
            gangMemberList.Sort(new GangMemberSortByContri());
            pageCtrl.InitPagetInfo(
                COUNT_PER_PAGE,
                GangManager.Instance.MyGangMemberList.Count,
                UpdatePageData);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    private void UpdatePageData(int curPage, int itemIndex, int i)
    {
        try
        {
            // itemIndex is the member's position in the sorted list; a row whose itemIndex is past
            // the last member is hidden.
            NGUITools.SetActive(itemList[i].gameObject, itemIndex < gangMemberList.Count);
            if (itemIndex < gangMemberList.Count)
            {
                // The row's toggle is set from the stored selection, so choices survive moving
                // between pages.
                itemList[i].SetDataInfo(
                    gangMemberList[itemIndex],
                    distributePlayerList.Contains(gangMemberList[itemIndex].MemberGuid));
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    private void RefreshLeftGiftCount()
    {
        leftGiftCount.text = GangGiftCount.ToString();
    }

    private void OnBackButtonClick()
    {
        Hide(true);
    }

    public bool OnOnePlayerSelectedChanged(long playerGuid, bool bAdd)
    {
        // This snapshot is compared afterwards so the label is refreshed only when the count
        // actually changed.
        int backupCount = GangGiftCount;
        try
        {
            if (bAdd && !distributePlayerList.Contains(playerGuid))
            {
                // With no gifts left, a new pick is refused with a red tip; returning false makes
                // the row clear its own toggle.
                if (GangGiftCount == 0)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500061)._CN, Color.red);
                    return false;
                }
                --GangGiftCount;
                distributePlayerList.Add(playerGuid);
            }
            else if (!bAdd && distributePlayerList.Contains(playerGuid))
            {
                distributePlayerList.Remove(playerGuid);
                ++GangGiftCount;
            }
            // Adding a guid already chosen, or removing one not chosen, leaves the count as it is
            // and still returns true.
            if (backupCount != GangGiftCount)
            {
                RefreshLeftGiftCount();
            }
            return true;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        return false;
    }

    void OnConfirmButtonClick(GameObject button)
    {
        // With nothing chosen, a red tip is shown and the panel stays open.
        if (distributePlayerList.Count > 0)
        {
            GangModel.instance.ReqDistrubuteGangGift(distributePlayerList);
            OnBackButtonClick();
        }
        else
        {
            //给一个提示
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7070)._CN, Color.red);
            return;
        }
    }
}
