/*
 * Keeps the client-side mailbox state and turns inbox actions into network requests. One lazily
 * created instance holds the new-mail flag and the list of Msg_MailInfo entries. Each send method
 * builds one request message and passes it to NetManager.Instance.SendToGameServer, and some also
 * show a green float tip at once. Server status updates arrive through UpdateMailStatus, which
 * edits the shared list and re-sorts it with MailCompareFun, and through
 * UpdateMailPanelMailStatus, which forwards them to an open inbox view.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 邮件数据管理器
/// </summary>
public class MailManager
{
    /// <summary>
    /// Created on first access to Instance; every later access returns the same object, so MailList
    /// is shared by all callers.
    /// </summary>
    private static MailManager instance = null;

    public static MailManager Instance
    {
        get
        {
            if (instance == null)
                instance = new MailManager();

            return instance;
        }
    }

    #region 邮箱数据

    /// <summary>
    /// 邮箱中是否有新邮件
    /// </summary>
    public bool bHasNewMail { get; set; }

    /// <summary>
    /// Holds the Msg_MailInfo objects themselves; MailPanel passes these same entries to each
    /// MailReceiveItem, so a status set here is what the rows read.
    /// </summary>
    private List<selnero.message.Msg_MailInfo> mailList = new List<selnero.message.Msg_MailInfo>();

    /// <summary>
    /// 当前玩家的邮件信息列表
    /// </summary>
    public List<selnero.message.Msg_MailInfo> MailList { get { return mailList; } set { mailList = value; } }

    #endregion

    #region 发送邮件

    /// <summary>
    /// 发送邮件到一个目标玩家
    /// </summary>
    public void SendMail2TargetPlayer(long targetPlayerID, string mailContent)
    {
        selnero.message.CGSendPrivateMail msg = new selnero.message.CGSendPrivateMail();
        msg.ToPlayerguId = targetPlayerID;
        // Private mail is sent with an empty title; only the content carries text.
        msg.Title = string.Empty;
        msg.Content = mailContent;

        NetManager.Instance.SendToGameServer(msg);

        // The tip appears as soon as the request is handed to NetManager; nothing here waits for a
        // server reply.
        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4043)._CN, Color.green);
    }

    #endregion

    #region 收件箱界面事件

    /// <summary>
    /// 获取邮件列表
    /// </summary>
    public void GetMailList(selnero.message.Enum_MailType mailType)
    {
        selnero.message.CGGetListMails msg = new selnero.message.CGGetListMails();
        msg.MailType = (int)mailType;

        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 阅读邮件（改变邮件状态）
    /// </summary>
    public void SendReadMailMsg(long mailGuid)
    {
        selnero.message.CGReadMail msg = new selnero.message.CGReadMail();
        msg.SetGuid(mailGuid);

        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 提取邮件附件
    /// </summary>
    public void SendTakeAttachmentMsg(long mailGuid)
    {
        selnero.message.CGTakeAttachment msg = new selnero.message.CGTakeAttachment();
        msg.SetGuid(mailGuid);

        NetManager.Instance.SendToGameServer(msg);

        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7027)._CN, Color.green);
    }

    /// <summary>
    /// 提取全部邮件的附件
    /// </summary>
    public void SendTakeAllAttachmentMsg()
    {
        selnero.message.CGTakeAllAttachment msg = new selnero.message.CGTakeAllAttachment();
        NetManager.Instance.SendToGameServer(msg);

        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7027)._CN, Color.green);
    }

    /// <summary>
    /// 删除邮件
    /// </summary>
    public void SendDeleteMailMsg(long mailGuid)
    {
        selnero.message.CGDeleteMail msg = new selnero.message.CGDeleteMail();
        msg.SetGuid(mailGuid);

        NetManager.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// 删除全部邮件，会清除当前邮箱中的邮件
    /// </summary>
    public void SendDeleteAllMailMsg()
    {
        selnero.message.CGDeleteAllMail msg = new selnero.message.CGDeleteAllMail();
        NetManager.Instance.SendToGameServer(msg);
    }

    #endregion

    #region 外部请求数据

    /// <summary>
    /// 客户端根据服务端的邮件系统通知来更新每封邮件的状态
    /// </summary>
    public void UpdateMailStatus(long mailGuid, int mailStatus)
    {
        // Walks backwards so RemoveAt does not shift entries not yet visited. A status of -1
        // removes the matching mail and stops the loop; any other status is written to every entry
        // with that guid. An unmatched guid changes nothing, but the list is still re-sorted.
        for (int i = MailList.Count - 1; i >= 0; i--)
        {
            if (MailList[i].Guid == mailGuid)
            {
                if (mailStatus == -1)
                {
                    // 删除了此邮件
                    MailList.RemoveAt(i);
                    break;
                }
                MailList[i].SetMailStatus(mailStatus);
            }
        }

        // Re-sorting restores the MailCompareFun order after a change, e.g. a mail that becomes
        // read drops below unread ones with the same attachment state.
        SortMailList();
    }

    /// <summary>
    /// 客户端根据服务端的邮件系统通知来更新指定邮件列表的状态
    /// </summary>
    public void UpdateMailPanelMailStatus(IList<long> mailGuidList, int mailStatus)
    {
        // The update is forwarded only when the social panel exists, shows its mail tab, and the
        // mail panel is on the receive view; otherwise it is dropped here.
        SocialPanel spl = UIControl.Instance.PanelManager.GetPanel(Panels.SocialPanel) as SocialPanel;
        if (spl != null && SocialPanel.socailType == SocialPanel.PanelType.MailPanel)
        {
            MailPanel mailPanel = spl.GetMailPanel();
            if (mailPanel.CurPanelType == MailPanelType.ReceiveType)
            {
                mailPanel.UpdateOneMailItemStatus(mailGuidList, mailStatus);
            }
        }
    }

    /// <summary>
    /// 判断邮件是否有附件
    /// </summary>
    /// <returns>true:已有邮件附件未领取;false:邮件附件已提取或此邮件没有附件</returns>
    public bool IsMailHasNoReceivedAttachItem(selnero.message.Msg_MailInfo mailInfo)
    {
        // True only when Attachments is non-empty and the status is anything other than
        // SUCC_TAKE_ATTACHMENTS; a mail without attachments is always false.
        return mailInfo.MailStatus != (int)selnero.message.Enum_MailStatus.SUCC_TAKE_ATTACHMENTS && !string.IsNullOrEmpty(mailInfo.Attachments);
    }

    #endregion

    #region 数据更新

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearAllListInfo()
    {
        bHasNewMail = false;

        MailList.Clear();
    }

    #endregion

    #region 数据处理

    /// <summary>
    /// 对所有邮件数据进行排序
    /// </summary>
    public void SortMailList()
    {
        MailList.Sort(new MailDataCompare());
    }

    /// <summary>
    /// 排序规则函数：
    /// 附件未提取的邮件优先 → 未读取的邮件优先 → 邮件发送时间越晚越优先
    /// </summary>
    public int MailCompareFun(selnero.message.Msg_MailInfo x, selnero.message.Msg_MailInfo y)
    {
        // Each key maps to 1 or 0 and the larger value sorts first: unclaimed attachments, then
        // unread status, then newer PostTime. For two unread mails without attachments posted at
        // 200 and 100, the result is -1, so the one at 200 comes first; equal keys and equal
        // PostTime return 0.
        int isHasAttachX = IsMailHasNoReceivedAttachItem(x) ? 1 : 0;
        int isHasAttachY = IsMailHasNoReceivedAttachItem(y) ? 1 : 0;
        if (isHasAttachX == isHasAttachY)
        {
            int mailStatusX = x.MailStatus == (int)selnero.message.Enum_MailStatus.NO_READ ? 1 : 0;
            int mailStatusY = y.MailStatus == (int)selnero.message.Enum_MailStatus.NO_READ ? 1 : 0;
            if (mailStatusX == mailStatusY)
            {
                if (x.PostTime > y.PostTime)
                    return -1;
                else if (x.PostTime == y.PostTime)
                    return 0;

                return 1;
            }

            if (mailStatusX > mailStatusY)
                return -1;

            return 1;
        }

        // Reached only when exactly one mail has unclaimed attachments; that mail sorts ahead.
        if (isHasAttachX > isHasAttachY)
            return -1;

        return 1;
    }

    /// <summary>
    /// 邮件数据列表排序类
    /// </summary>
    private class MailDataCompare : IComparer<selnero.message.Msg_MailInfo>
    {
        /// <summary>
        /// Holds no state and forwards each pair to MailCompareFun on the singleton.
        /// </summary>
        public int Compare(selnero.message.Msg_MailInfo x, selnero.message.Msg_MailInfo y)
        {
            return MailManager.Instance.MailCompareFun(x, y);
        }
    }

    #endregion
}
