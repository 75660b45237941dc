/*
 * Keeps MailManager's mail list in step with the server and refreshes the mail UI to match. The
 * full-list reply replaces the list and recomputes the unread flag, and a new-mail push appends
 * one mail; both then re-sort the list and redraw the receive page if it is showing. A status push
 * sets one status on every listed guid and hands the guid list to MailManager's panel update. Send
 * and batch-attachment replies mostly show tips, and a successful send also clears the send form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero;
using SHJXCORE;

/// <summary>
/// MailModelHandle 邮件处理
/// </summary>
public class MailModelHandle : BaseNetHandlel
{
    public static MailModelHandle instance = new MailModelHandle();

    public override void Init()
    {
        RegisterHandle(selnero.message.MessageID.GCGetMailsRet, GetMailListHandle);
        RegisterHandle(selnero.message.MessageID.GCSendMailRet, GCSendMailRetHandle);
        RegisterHandle(selnero.message.MessageID.GCNotifyNewMail, GCNotifyNewMailHandle);
        RegisterHandle(selnero.message.MessageID.MCMailUpdate, MCMailUpdateHandle);
        RegisterHandle(selnero.message.MessageID.GCBatchTakeAttachmentsResult, GCBatchTakeAttachmentsResultHandle);
    }

    public void GetMailListHandle(Packet packet)
    {
        selnero.message.GCGetMailsRet wMsg = (packet.mObject as selnero.message.GCGetMailsRet);
        System.Collections.Generic.IList<selnero.message.Msg_MailInfo> mailInfos = wMsg.mailInfoListList;
        // The flag starts false and becomes true if any mail in the reply is NO_READ, so an empty
        // reply turns the mail button's new-mail state off.
        MailManager.Instance.bHasNewMail = false;

        // The list is replaced rather than merged, so mails missing from the reply disappear
        // locally.
        MailManager.Instance.MailList.Clear();
        foreach (selnero.message.Msg_MailInfo info in mailInfos)
        {
            MailManager.Instance.MailList.Add(info);

            if (info.MailStatus == (int)selnero.message.Enum_MailStatus.NO_READ)
            {
                MailManager.Instance.bHasNewMail = true;
            }
        }
        MainPanel mainPanel = (MainPanel)UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel);
        mainPanel.SetMailButtonStatus(MailManager.Instance.bHasNewMail);

        UpdateMailPanel();
    }

    /// <summary>
    /// 发送邮件返回
    /// </summary>
    /// <param name="packet"></param>
    public void GCSendMailRetHandle(Packet packet)
    {
        selnero.message.GCSendMailRet wMsg = (packet.mObject as selnero.message.GCSendMailRet);
        if (wMsg.RetCode == 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300904)._CN, Color.green);
            UpdateMailPanelForSendMail();
        }
        else
        {
            LogManager.Log("add optError!!! Error Code = " + wMsg.RetCode, LogType.Log);
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(wMsg.RetCode, NetModuleError.ErrorType.GameError), Color.red);
        }
    }

    /// <summary>
    /// 刷新mail面板
    /// </summary>
    private void UpdateMailPanel()
    {
        // Sorting happens even when no mail panel is showing, so MailList is always left ordered.
        MailManager.Instance.SortMailList();
        //邮件系统，调整为用邮件面板
        SocialPanel socialPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
        // The panel is redrawn only when the social panel exists and its mail tab is the active
        // type.
        if ((socialPanel != null) && (SocialPanel.socailType == SocialPanel.PanelType.MailPanel))
        {
            MailPanel mailPanel = socialPanel.GetMailPanel();
            // Only the receive sub-page is rebuilt here; when the send page is showing, nothing is
            // redrawn.
            if (mailPanel.CurPanelType == MailPanelType.ReceiveType)
            {
                mailPanel.InitReceiveMailList();
            }
        }
    }

    /// <summary>
    /// 发送邮件成功之后要刷新邮件发送面板
    /// </summary>
    private void UpdateMailPanelForSendMail()
    {
        //邮件系统，调整为用邮件面板
        SocialPanel socialPanel = (SocialPanel)UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel);
        if ((socialPanel != null) && (SocialPanel.socailType == SocialPanel.PanelType.MailPanel))
        {
            MailPanel mailPanel = socialPanel.GetMailPanel();
            // Only the send sub-page has its inputs cleared, so if the player has moved to the
            // receive page nothing is reset.
            if (mailPanel.CurPanelType == MailPanelType.SendType)
            {
                mailPanel.ClearSendPanelInfos();
            }
        }
    }

    /// <summary>
    /// 新邮件到来
    /// </summary>
    /// <param name="packet"></param>
    public void GCNotifyNewMailHandle(Packet packet)
    {
        selnero.message.GCNotifyNewMail wMsg = (packet.mObject as selnero.message.GCNotifyNewMail);
        // The new mail is appended unsorted, and UpdateMailPanel below sorts the whole list again.
        MailManager.Instance.MailList.Add(wMsg.MailInfo);

        MainPanel mainPanel = (MainPanel)UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel);
        if (mainPanel != null)
        {
            mainPanel.SetMailButtonStatus(true);
        }
        // A pushed mail sets the new-mail flag without its MailStatus being checked.
        MailManager.Instance.bHasNewMail = true;
        UpdateMailPanel();
    }

    /// <summary>
    /// 邮件发生变化推送
    /// </summary>
    /// <param name="packet"></param>
    public void MCMailUpdateHandle(Packet packet)
    {
        selnero.message.MCMailUpdate wMsg = (packet.mObject as selnero.message.MCMailUpdate);
        // Every guid in the push gets the same MailStatus, and then the panel is updated once with
        // the whole guid list.
        for (int i = 0, len = wMsg.guidCount; i < len; ++i)
            MailManager.Instance.UpdateMailStatus(wMsg.GetGuid(i), wMsg.MailStatus);

        MailManager.Instance.UpdateMailPanelMailStatus(wMsg.guidList, wMsg.MailStatus);
    }

    public void GCBatchTakeAttachmentsResultHandle(Packet packet)
    {
        selnero.message.GCBatchTakeAttachmentsResult wMsg = (packet.mObject as selnero.message.GCBatchTakeAttachmentsResult);
        // An empty result list shows no tip at all.
        if (wMsg.resultsCount > 0)
        {
            bool atLeastOneMailItemHasTaken = false;
            selnero.message.GCTakeAttachmentsResult takeRes = null;
            for (int i = 0, len = wMsg.resultsCount; i < len; i++)
            {
                takeRes = wMsg.resultsList[i];
                // A TakeResult above 0 is an error code for that mail, and each failed mail shows
                // its own red tip, so several failures show several tips.
                if (takeRes.TakeResult > 0)
                {
                    LogManager.Log("take mail " + takeRes.Guid + " item Error!!! Code = " + takeRes.TakeResult, LogType.Log);
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo(takeRes.TakeResult, NetModuleError.ErrorType.GameError), Color.red);
                }
                else
                {
                    atLeastOneMailItemHasTaken = true;
                }
            }

            // The green tip appears once however many mails succeeded, even when others in the
            // batch failed.
            if (atLeastOneMailItemHasTaken)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301056)._CN, Color.green);
            }
        }
    }
}
