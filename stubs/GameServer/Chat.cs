// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// chat. A CGChatMessage line goes, as GCChatMessage, to the players its channel names: everyone in
// the game (world, the speaker, recruiting), the one player named (private), those in the same scene
// (nearby), the role's team (Team.Members), the role's gang (the base info's GangId); the sender gets
// it back too. A line that begins with "@@" is a GM command, carried out by the area that knows it
// (GameWorldServer.Gm). A line, or a new role's name, holding a word of the StrFilter table (a table
// of the server's, which the client never reads) is refused. It answers CGWorldChatTimes and the links of a line (CGChatUrl: the item of
// the linking role's bag, the linking role's treasure; nothing when it is gone).
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The world chat lines left today while world chat is not free for the role; -1 until first counted.
        public int WorldChatTimes = -1;
    }

    public class Chat : Area
    {
        // Refusals, texts of the Dictionary (GCChatMessage's RetCode): an empty line (ChatPanel's own
        // tip), no world chat lines left today, the player spoken to is not in the game, no team, no
        // gang, no speaker horn in the bag.
        const int EmptyLine = 8912;
        const int NoWorldTimes = 8924;
        const int NotInGame = 8925;
        const int NoTeam = 8926;
        const int NoGang = 8927;
        const int NoHorn = 8928;
        // A line holding a filtered word: InputContentCheck's ChatWordError.
        const int FilteredWord = 100215;

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGChatMessage m when m.Msg != null:
                    Say(session, m.Msg);
                    return true;
                case CGWorldChatTimes m:
                    SendWorldChatTimes(session);
                    return true;
                case CGChatUrl m when m.CharurlInfo != null:
                    Link(session, m.CharurlInfo);
                    return true;
            }
            return false;
        }

        void Say(Session session, Msg_ChatMessage msg)
        {
            Role role = session.Role;
            string line = msg.ChatContent ?? string.Empty;
            if (line.StartsWith("@@") && Server.Gm(session, line))
                return;
            Msg_PlayerBaseInfo from = Server.BaseInfo(role);
            GCChatMessage chat = new GCChatMessage();
            chat.Msg = Full(from, msg);
            if (line.Length == 0)
            {
                Refuse(session, chat, EmptyLine);
                return;
            }
            if (Filtered(line))
            {
                Refuse(session, chat, FilteredWord);
                return;
            }
            List<Session> to;
            switch ((Enum_ChatChannelType)msg.ChannelType)
            {
                case Enum_ChatChannelType.PERSON:
                    Session target = Server.InGame.Find(s => s.Role.Guid == msg.ToPlayerGuid);
                    if (target == null)
                    {
                        Refuse(session, chat, NotInGame);
                        return;
                    }
                    to = new List<Session> { target };
                    break;
                case Enum_ChatChannelType.AROUND:
                    to = Server.InGame.FindAll(s => s.Role.SceneId == role.SceneId);
                    break;
                case Enum_ChatChannelType.TEAM:
                    List<Role> team = Server.Area<Team>().Members(role);
                    if (team.Count == 0)
                    {
                        Refuse(session, chat, NoTeam);
                        return;
                    }
                    to = Server.InGame.FindAll(s => team.Contains(s.Role));
                    break;
                case Enum_ChatChannelType.GANG:
                    if (from.GangId == 0)
                    {
                        Refuse(session, chat, NoGang);
                        return;
                    }
                    to = Server.InGame.FindAll(s => Server.BaseInfo(s.Role).GangId == from.GangId);
                    break;
                case Enum_ChatChannelType.WORLD:
                    if (!UseWorldChatTime(session, from))
                    {
                        Refuse(session, chat, NoWorldTimes);
                        return;
                    }
                    to = Server.InGame;
                    break;
                case Enum_ChatChannelType.SPEAKER:
                    BagItem horn = role.Bag.Find(i => IsHorn(i.TemplateId));
                    if (horn == null)
                    {
                        Refuse(session, chat, NoHorn);
                        return;
                    }
                    Server.Area<Bag>().TakeItem(session, horn.ItemId, 1);
                    to = Server.InGame;
                    break;
                case Enum_ChatChannelType.RECRUIT:
                    to = Server.InGame;
                    break;
                default:
                    return;
            }
            if (!to.Contains(session))
                to.Add(session);
            chat.RetCode = 0;
            foreach (Session s in to)
                s.Send(chat);
        }

        /// <summary>
        /// True when the text holds a word of the StrFilter rows (title the word), by the row's
        /// type as the client's StrFilter.FilterType names it: contained, or the whole text.
        /// </summary>
        public static bool Filtered(string text)
        {
            foreach (StrFilter row in StrFilter.m_dicValues.Values)
                if (row.type == (int)StrFilter.FilterType.Contain ? text.Contains(row.title) : row.type == (int)StrFilter.FilterType.Match && text == row.title)
                    return true;
            return false;
        }

        static Msg_FullChatMessage Full(Msg_PlayerBaseInfo from, Msg_ChatMessage msg)
        {
            Msg_FullChatMessage full = new Msg_FullChatMessage();
            full.FromPlayerGuid = from.PlayerGuid;
            full.FromPlayerId = from.PlayerId;
            full.FromPlayerName = from.CharName;
            full.FromPlayerCareerId = from.CareerId;
            full.FromPlayerSexId = from.SexId;
            full.FromPlayerVipLevel = from.VipLevel;
            full.ToPlayerGuid = msg.ToPlayerGuid;
            full.ToPlayerName = msg.ToPlayerName ?? string.Empty;
            full.ChannelType = msg.ChannelType;
            full.ChatContent = msg.ChatContent ?? string.Empty;
            foreach (Msg_ChatUrlMessage url in msg.urlMsgList)
                full.AddUrlMsg(url);
            return full;
        }

        static void Refuse(Session session, GCChatMessage chat, int retCode)
        {
            chat.RetCode = retCode;
            session.Send(chat);
        }

        static bool IsHorn(int templateId)
        {
            Item row = Config.GetItem(templateId);
            return row != null && row.type == (int)ItemType.USEABLE && row.subType == (int)UseableType.SPEAKER;
        }

        /// <summary>
        /// The chat_cfg constant (as IChatManager reads it): constant7[3] and [4] the level and VIP
        /// level from which world chat is free, [2] the lines a day before that.
        /// </summary>
        static bool WorldChatFree(Msg_PlayerBaseInfo info, int[] cfg)
        {
            return info.Level >= cfg[3] || info.VipLevel >= cfg[4];
        }

        bool UseWorldChatTime(Session session, Msg_PlayerBaseInfo info)
        {
            Constant cfg = Config.GetConstant("chat_cfg");
            if (cfg == null || WorldChatFree(info, cfg.constant7))
                return true;
            Role role = session.Role;
            if (WorldChatTimes(role, cfg) == 0)
                return false;
            role.WorldChatTimes--;
            SendWorldChatTimes(session);
            return true;
        }

        static int WorldChatTimes(Role role, Constant cfg)
        {
            if (role.WorldChatTimes < 0)
                role.WorldChatTimes = cfg != null ? cfg.constant7[2] : 0;
            return role.WorldChatTimes;
        }

        static void SendWorldChatTimes(Session session)
        {
            GCWorldChatTimes times = new GCWorldChatTimes();
            times.Times = WorldChatTimes(session.Role, Config.GetConstant("chat_cfg"));
            session.Send(times);
        }

        /// <summary>
        /// A link clicked in a line: the item of that cell of the linking role's bag, or that
        /// treasure of the linking role's (its exp, state and position); nothing when it is gone.
        /// </summary>
        void Link(Session session, Msg_ChatUrlInfo url)
        {
            Session owner = Server.InGame.Find(s => s.Role.Guid == url.PlayerGuid);
            switch ((Enum_ChatUrlType)url.UrlType)
            {
                case Enum_ChatUrlType.URLITEM:
                case Enum_ChatUrlType.URLEQUIP:
                    BagItem item = owner != null ? Bag.Find(owner.Role, url.UrlGuid) : null;
                    if (item == null)
                        return;
                    GCChatItemUrl itemUrl = new GCChatItemUrl();
                    itemUrl.ItemData = Bag.ItemData(item);
                    session.Send(itemUrl);
                    return;
                case Enum_ChatUrlType.URLTREASURE:
                    Msg_TreasureData data = owner == null ? null
                        : owner.Role.Treasures.Find(t => t.ItemId == url.UrlGuid) ?? owner.Role.WornTreasures.Find(t => t.ItemId == url.UrlGuid);
                    if (data == null)
                        return;
                    GCChatTreasureUrl treasureUrl = new GCChatTreasureUrl();
                    treasureUrl.TreasureData = data;
                    session.Send(treasureUrl);
                    return;
            }
        }
    }
}
