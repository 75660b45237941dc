// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// mail. MailModelHandle reads the replies: the list, a player's mail to another, reading, deleting
// and taking the attachments into the bag. SendSystemMail is the door for the other areas' mail.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public List<Msg_MailInfo> Mails = new List<Msg_MailInfo>();
    }

    public class Mail : Area
    {
        const int NotOnList = 500207;
        public const int BagFull = 522907;

        long m_nextGuid = 1;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGGetListMails m:
                    GCGetMailsRet list = new GCGetMailsRet();
                    list.RetCode = 0;
                    foreach (Msg_MailInfo mail in me.Mails)
                        if (m.MailType == (int)Enum_MailType.ALL || mail.MailType == m.MailType)
                            list.AddMailInfoList(mail);
                    session.Send(list);
                    return true;
                case CGSendPrivateMail m:
                    GCSendMailRet sent = new GCSendMailRet();
                    Relation friend = Friend.Find(me, m.ToPlayerguId, (int)Enum_FriendType.ft_friend);
                    if (friend == null)
                    {
                        sent.RetCode = NotOnList;
                        session.Send(sent);
                        return true;
                    }
                    Send(friend.Other, me.Guid, me.Name, Enum_MailType.PRIVATE, m.Content, null, null);
                    sent.RetCode = 0;
                    sent.ToName = friend.Other.Name;
                    session.Send(sent);
                    return true;
                case CGReadMail m:
                    Update(session, new List<long> { m.Guid }, Enum_MailStatus.READ);
                    return true;
                case CGDeleteMail m:
                    Update(session, new List<long> { m.Guid }, Enum_MailStatus.STATUS_DELETE);
                    return true;
                case CGDeleteAllMail m:
                    Update(session, me.Mails.ConvertAll(mail => mail.Guid), Enum_MailStatus.STATUS_DELETE);
                    return true;
                case CGTakeAttachment m:
                    Take(session, me.Mails.FindAll(mail => mail.Guid == m.Guid));
                    return true;
                case CGTakeAllAttachment m:
                    Take(session, me.Mails.FindAll(mail => !string.IsNullOrEmpty(mail.Attachments)));
                    return true;
            }
            return false;
        }

        // Each mail's items go into the bag whole, or stay in the mail when the bag cannot hold them.
        void Take(Session session, List<Msg_MailInfo> mails)
        {
            Bag bag = Server.Area<Bag>();
            GCBatchTakeAttachmentsResult results = new GCBatchTakeAttachmentsResult();
            List<long> taken = new List<long>();
            foreach (Msg_MailInfo mail in mails)
            {
                if (mail.MailStatus == (int)Enum_MailStatus.SUCC_TAKE_ATTACHMENTS || string.IsNullOrEmpty(mail.Attachments))
                    continue;
                string[] items = mail.Attachments.Split(',');
                string[] counts = mail.AttachmentsCount.Split(',');
                int given = 0;
                while (given < items.Length && bag.GiveItem(session, int.Parse(items[given]), int.Parse(counts[given])))
                    given++;
                GCTakeAttachmentsResult result = new GCTakeAttachmentsResult();
                result.Guid = mail.Guid;
                result.TakeResult = given == items.Length ? 0 : BagFull;
                if (given < items.Length)
                    for (int i = 0; i < given; i++)
                        bag.TakeItem(session, int.Parse(items[i]), int.Parse(counts[i]));
                else
                    taken.Add(mail.Guid);
                results.AddResults(result);
            }
            if (taken.Count > 0)
                Update(session, taken, Enum_MailStatus.SUCC_TAKE_ATTACHMENTS);
            session.Send(results);
        }

        /// <summary>Sends the role a system mail from sender, its items (template ids) and their counts.</summary>
        public void SendSystemMail(Role role, string sender, string content, IList<int> items, IList<int> counts)
        {
            Send(role, 0, sender, Enum_MailType.SYSTEM, content, items, counts);
        }

        void Send(Role to, long fromGuid, string fromName, Enum_MailType type, string content, IList<int> items, IList<int> counts)
        {
            Msg_MailInfo mail = new Msg_MailInfo();
            mail.Guid = m_nextGuid++;
            mail.FromPlayerguId = fromGuid;
            mail.FromName = fromName;
            mail.MailType = (int)type;
            mail.MailStatus = (int)Enum_MailStatus.NO_READ;
            mail.Title = string.Empty;
            mail.Content = content ?? string.Empty;
            mail.Attachments = items != null ? string.Join(",", items) : string.Empty;
            mail.AttachmentsCount = counts != null ? string.Join(",", counts) : string.Empty;
            mail.PostTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            to.Mails.Add(mail);
            Session s = Server.SessionOf(to.PlayerId);
            if (s != null)
            {
                GCNotifyNewMail notify = new GCNotifyNewMail();
                notify.MailInfo = mail;
                s.Send(notify);
            }
        }

        /// <summary>Gives the role's mails of these guids the status (deleted: gone) and pushes the change.</summary>
        void Update(Session session, List<long> guids, Enum_MailStatus status)
        {
            MCMailUpdate update = new MCMailUpdate();
            update.PlayerGuId = session.Role.Guid;
            update.MailStatus = (int)status;
            foreach (long guid in guids)
            {
                Msg_MailInfo mail = session.Role.Mails.Find(each => each.Guid == guid);
                if (mail == null)
                    continue;
                if (status == Enum_MailStatus.STATUS_DELETE)
                    session.Role.Mails.Remove(mail);
                else
                    mail.MailStatus = (int)status;
                update.AddGuid(guid);
            }
            session.Send(update);
        }
    }
}
