/*
 * Shows the gang's pending join applications in a fixed set of row slots driven by a page
 * controller. InitItemGrid must run before any paging, because UpdatePageData looks up
 * curApplyItemList by slot index. Enabling the panel asks GangModel for the application list.
 * UpdateItemDataHandle then does one of two things: it sets up paging with UpdatePageData as the
 * per-slot callback, or, when a nonzero targetPage is given, it refreshes the current page against
 * the list's new count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

/// <summary>
/// 帮派bangzhang 查看入会申请
/// </summary>
public class GangApplyListPanel : PanelBase
{
    private const string gangApplyItemPath = "UI/Main/Gang/GangApplyItem";  //帮派申请列表  
    private const string memItemGridPath = "1_ScrollView/1_Grid/";

    private const string applyTipInfoLabelPath = "3_ApplyTipInfoLabel";
    
    private UILabel applyTipInfoLabel;

    private List<GangApplyItem> curApplyItemList = new List<GangApplyItem>();

    public override void Init()
    {
        try
        {
            base.Init();

            applyTipInfoLabel = AddSubObject<UILabel>(applyTipInfoLabelPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    public void InitItemGrid(int countPerPage)
    {
        try
        {
            GangApplyItem tempItem = null;

            // Slot children are named 1 to countPerPage under the grid, so list position 0 holds
            // child "1". Each slot starts hidden until UpdatePageData fills it.
            for (int i = 1; i <= countPerPage; i++)
            {
                tempItem = AddSubObject<GangApplyItem>(memItemGridPath + i);
                curApplyItemList.Add(tempItem);
                NGUITools.SetActive(tempItem.gameObject, false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void OnEnable()
    {
        try
        {
            GangModel.instance.ReqApplyMembers();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    public void UpdateItemDataHandle(PageChangePanel pageCtrl, int coutPerPage, int targetPage = 0)
    {
        try
        {
            // A targetPage of 0 rebuilds paging from scratch. Any other value keeps the current
            // page and only passes the new application count.
            if (0 == targetPage)
            {
                if (GangManager.Instance.MyGangMemberList.Count == 0)
                {
                    return;
                }

                pageCtrl.InitPagetInfo(coutPerPage, GangManager.Instance.MyGangApplyList.Count, UpdatePageData);
            }
            else
            {
                pageCtrl.RefreshCurrentPage(GangManager.Instance.MyGangApplyList.Count);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }

    void UpdatePageData(int curPage, int itemIndex, int i)
    {
        try
        {
            List<Msg_gangApplyMembers> list = GangManager.Instance.MyGangApplyList;

            // A slot whose itemIndex is at or past the list's end is hidden and left unchanged.
            // For example, itemIndex 7 with 7 applications hides the slot.
            NGUITools.SetActive(curApplyItemList[i].gameObject, itemIndex < list.Count);

            if (itemIndex < list.Count)
            {
                curApplyItemList[i].SetGangApplyItem(list[itemIndex]);
            }

        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ExError);
        }
    }
}
