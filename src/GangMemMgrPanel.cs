/*
 * Runs the gang member management screen. A fixed set of row slots shows one page of GangManager's
 * member list, and the row the user toggles becomes the current selection that the set-job and
 * expel buttons act on. OnEnable requests the member list from GangModel. InitItemGrid must create
 * the slots before UpdateMemberItemDataHandle sets up paging, after which the pager fills each
 * slot through UpdatePageData. Both buttons run CheckJobPower against the player's own job before
 * they open the job-change panel or a confirm dialog that sends the kick request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using selnero.message;

public class GangMemMgrPanel : PanelBase
{
    private const string GangChangeJobPanelPath = "UI/Main/Gang/GangChangJobPanel";

    private const string memItemGridPath = "1_ScrollView/1_Grid/";

    /// <summary>
    /// Loaded on the first permitted set-job click, then reused for later clicks.
    /// </summary>
    private GangMemChangJobPanel changJobPanel;

    /// <summary>
    /// Row slots in grid order. UpdatePageData indexes this list by slot, so index 0 is the first
    /// row.
    /// </summary>
    private List<GangTabMemItem> curMemItemList = new List<GangTabMemItem>();

    public GangMemMgrPanel()
    {
    }

    public override void Init()
    {
        try
        {
            base.Init();
            // No member is selected until a row's toggle reports one through OnMemItemClick.
            this.CurrentSelectMemberItem = null;
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void OnEnable()
    {
        try
        {
            // Requests a fresh member list every time the panel object is enabled.
            GangModel.instance.ReqGangMembers();
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    public void InitItemGrid(int countPerPage)
    {
        try
        {
            GangTabMemItem item = null;
            // Creates slots at child names 1 to countPerPage, so 10 gives 1_ScrollView/1_Grid/1
            // through .../10. Each slot starts hidden, may open its own option pop-up, and sends
            // its toggle clicks to OnMemItemClick.
            for (int i = 1; i <= countPerPage; i++)
            {
                item = this.AddSubObject<GangTabMemItem>("1_ScrollView/1_Grid/" + i);
                item.Init();
                this.curMemItemList.Add(item);
                item.SetShowOptFlag(true);
                item.SetItemToggleCallBack(new GangTabMemItem.DelegateItemClick(this.OnMemItemClick));
                NGUITools.SetActive(item.gameObject, false);
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    public void UpdateMemberItemDataHandle(PageChangePanel pageCtrl, int coutPerPage)
    {
        try
        {
            // While the pager reports a page above zero, only the member total is refreshed.
            // Otherwise the pager is set up with UpdatePageData as its per-slot callback, and an
            // empty member list skips that setup.
            if (pageCtrl.GetCurrentPage() > 0)
            {
                pageCtrl.RefreshCurrentPage(GangManager.Instance.MyGangMemberList.Count);
            }
            else
            {
                if (GangManager.Instance.MyGangMemberList.Count == 0)
                {
                    return;
                }
                pageCtrl.InitPagetInfo(coutPerPage, GangManager.Instance.MyGangMemberList.Count, new PageChangePanel.PageItemIndexDelegate(this.UpdatePageData), null);
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private void UpdatePageData(int curPage, int itemIndex, int i)
    {
        try
        {
            // i indexes the slot and itemIndex indexes the member list. With 12 members, if slots
            // 0 to 9 receive itemIndex 10 to 19, slots 0 and 1 show members 10 and 11 and slots 2
            // to 9 are hidden.
            List<Msg_GangMember> myGangMemberList = GangManager.Instance.MyGangMemberList;
            // A slot that is about to be hidden must not keep the toggle, so the first slot takes
            // it over.
            if (itemIndex >= myGangMemberList.Count && this.curMemItemList[i].CurToggle.value)
            {
                this.curMemItemList[0].CurToggle.value = true;
            }
            NGUITools.SetActive(this.curMemItemList[i].gameObject, itemIndex < myGangMemberList.Count);
            if (itemIndex < myGangMemberList.Count)
            {
                this.curMemItemList[i].SetDataInfo(myGangMemberList[itemIndex], true);
                // Replaces the selection with the freshly received object that has the same guid,
                // so later checks read the current job and activity values.
                if (this.CurrentSelectMemberItem != null && this.CurrentSelectMemberItem.MemberGuid == myGangMemberList[itemIndex].MemberGuid)
                {
                    this.CurrentSelectMemberItem = myGangMemberList[itemIndex];
                }
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    private bool CheckJobPower()
    {
        try
        {
            // Only a player whose own job is 1 or 2 may manage members.
            if (GangManager.Instance.GangMyselfInfo.MemberJob != 1 && GangManager.Instance.GangMyselfInfo.MemberJob != 2)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500037)._CN, Color.red, 0f);
                return false;
            }
            // A job-2 player also may not act on a selected member whose job is 1 or 2. With
            // nothing selected, this check passes.
            if (GangManager.Instance.GangMyselfInfo.MemberJob != 1 && this.CurrentSelectMemberItem != null && this.CurrentSelectMemberItem.MemberJob <= 2)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500038)._CN, Color.red, 0f);
                return false;
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
        return true;
    }

    private Msg_GangMember CurrentSelectMemberItem
    {
        get;
        set;
    }

    private void OnMemItemClick(Msg_GangMember item)
    {
        // Slots call this only while their toggle is on.
        this.CurrentSelectMemberItem = item;
    }

    public void OnSetJobButtonClick()
    {
        try
        {
            // Checks run in this order: a selection exists, it is not the player, then
            // CheckJobPower. Each failure shows its own tip.
            if (this.CurrentSelectMemberItem == null)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522732)._CN, Color.red, 0f);
                return;
            }
            if (this.CurrentSelectMemberItem.MemberGuid == PersonControl.Instance.guid)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522733)._CN, Color.red, 0f);
                return;
            }
            if (this.CheckJobPower())
            {
                if (this.changJobPanel == null)
                {
                    this.changJobPanel = base.LoadPanel<GangMemChangJobPanel>(base.gameObject, "UI/Main/Gang/GangChangJobPanel");
                }
                // Guid, job and name are passed as they stand in the selection at this moment.
                this.changJobPanel.SetPlayerData(this.CurrentSelectMemberItem.MemberGuid, this.CurrentSelectMemberItem.MemberJob, this.CurrentSelectMemberItem.MemberName);
                this.changJobPanel.Show(true);
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }

    public void OnFireMemButtonClick()
    {
        try
        {
            // Rights are checked before the selection, so a permitted player who has nothing
            // selected gets no tip.
            if (this.CheckJobPower() && this.CurrentSelectMemberItem != null)
            {
                if (this.CurrentSelectMemberItem.MemberGuid == PersonControl.Instance.guid)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522733)._CN, Color.red, 0f);
                }
                else if (this.CurrentSelectMemberItem.MemberJob < 5)
                {
                    // Members with a job below 5 cannot be expelled, and the tip names their job.
                    string msg = string.Format(Config.GetDictionary(7006)._CN, GangManager.Instance.GetGangJobName(this.CurrentSelectMemberItem.MemberJob));
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, msg, Color.red, 0f);
                }
                else
                {
                    // Server time divided by 1000 is compared with InGangTime against 604800,
                    // which is 7 × 24 × 3600. A member inside that window with WeekActivity above
                    // 0 gets the 7044 text, and every other member gets 7005.
                    long num = TimeStamp.ServerNowTimeStamp / 1000L;
                    string msg2 = string.Empty;
                    if (num - this.CurrentSelectMemberItem.InGangTime < 604800L && this.CurrentSelectMemberItem.WeekActivity > 0)
                    {
                        msg2 = string.Format(Config.GetDictionary(7044)._CN, this.CurrentSelectMemberItem.MemberName);
                    }
                    else
                    {
                        msg2 = string.Format(Config.GetDictionary(7005)._CN, this.CurrentSelectMemberItem.MemberName);
                    }
                    long kickGuid = this.CurrentSelectMemberItem.MemberGuid;
                    TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", msg2, ConfirmTipsType.Cancel_Ok_Button, delegate
                    {
                        // The delegate uses the member selected when the dialog opened, so
                        // changing the selection in between does not change who is expelled.
                        GangModel.instance.ReqKickOut(kickGuid);
                    }, null);
                }
            }
        }
        catch (UnityException arg)
        {
            LogManager.Log(arg.ToString(), LogType.Debug);
        }
    }
}
