// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// friends, the blacklist and enemies, the search by name, tracking an enemy, flowers and charm.
// FriendModelHandle and PlayerNetHandle read the replies. A relation is kept on both roles.
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    /// <summary>One role's relation to another (Enum_FriendType, Enum_FriendSubType), kept on both.</summary>
    public class Relation
    {
        public Role Other;
        public int Type;
        public int SubType = (int)Enum_FriendSubType.fst_normal;
        public int Intimacy;
    }

    public partial class Role
    {
        // By the other role's id: at most one relation with each.
        public Dictionary<int, Relation> Relations = new Dictionary<int, Relation>();
        // The ids of the roles that asked this one to be friends.
        public HashSet<int> FriendApplies = new HashSet<int>();
        public int WeekCharm;
        public int FlowerCount;
    }

    public class Friend : Area
    {
        // Dictionary texts the refusals show.
        const int AlreadyFriend = NetModuleError.FRIEND_REPEAT_ERROR;
        const int FriendMyself = NetModuleError.FRIEND_MYSELF_ERROR;
        const int NotOnlineNamed = 500206;
        const int NotOnList = 500207;
        const int NotOnline = 500208;
        const int FewFlowers = NetModuleError.FLOWER_COUNT_ERROR;
        const int FlowerForFriends = NetModuleError.FLOWER_FRIEND_ERROR;
        const int FlowerForOtherSex = NetModuleError.FLOWER_SEX_ERROR;
        const int FlowerMyself = NetModuleError.FLOWER_MYSELF_ERROR;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGAskFriendList m:
                    session.Send(List(m.Type, Mine(me, m.Type)));
                    return true;
                case CGSearchFriendByName m:
                    List<Msg_FriendInfo> found = new List<Msg_FriendInfo>();
                    foreach (Session s in Server.InGame)
                        if (s.Role != me && s.Role.Name.Contains(m.Name ?? string.Empty))
                        {
                            Relation r;
                            found.Add(Info(s.Role, me.Relations.TryGetValue(s.Role.PlayerId, out r) ? r
                                : new Relation { Type = (int)Enum_FriendType.ft_recommend }));
                        }
                    session.Send(List((int)Enum_FriendType.ft_recommend, found));
                    return true;
                case CGAddFriend m:
                    Add(session, m);
                    return true;
                case CGDeleteFriend m:
                    Delete(session, m);
                    return true;
                case CGTrackingEnemy m:
                    session.Send(Track(me, m));
                    return true;
                case CGGiveFlower m:
                    session.Send(GiveFlower(session, m));
                    return true;
                case CGGetFlowerRecommendList m:
                    GCGetFlowerRecommendListRet recommend = new GCGetFlowerRecommendListRet();
                    recommend.RetCode = 0;
                    foreach (Session s in Server.InGame)
                        if (s.Role != me && Find(me, s.Role.Guid, (int)Enum_FriendType.ft_friend) == null)
                        {
                            Msg_RankItemInfo player = new Msg_RankItemInfo();
                            player.Playerid = s.Role.Guid;
                            player.Name = s.Role.Name;
                            player.Lv = s.Role.Level;
                            player.CareerId = s.Role.CareerId;
                            player.SexId = s.Role.SexId;
                            recommend.AddPlayerList(player);
                        }
                    session.Send(recommend);
                    return true;
            }
            return false;
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.WeekCharm = role.WeekCharm;
            info.FlowerCount = role.FlowerCount;
        }

        /// <summary>The role with this guid while in the game, else null.</summary>
        public Role Online(long guid)
        {
            foreach (Session s in Server.InGame)
                if (s.Role.Guid == guid)
                    return s.Role;
            return null;
        }

        /// <summary>The owner's relation to the role with this guid, of this type (0: any); else null.</summary>
        public static Relation Find(Role owner, long guid, int type)
        {
            foreach (Relation r in owner.Relations.Values)
                if (r.Other.Guid == guid && (type == 0 || r.Type == type))
                    return r;
            return null;
        }

        /// <summary>The relation as its owner's list shows it.</summary>
        public Msg_FriendInfo Info(Role other, Relation relation)
        {
            Msg_FriendInfo i = new Msg_FriendInfo();
            i.FriendGuid = other.Guid;
            i.FriendName = other.Name;
            i.RoleLevel = other.Level;
            i.CareerId = other.CareerId;
            i.SexId = other.SexId;
            i.IsOnline = Server.SessionOf(other.PlayerId) != null ? 1 : 0;
            i.Intimacy = relation.Intimacy;
            i.RelationType = relation.Type;
            i.RelationSubType = relation.SubType;
            i.WeekCharm = other.WeekCharm;
            i.JieYiSubName = other.JieYiSubName;
            return i;
        }

        /// <summary>Pushes a change of one entry of the role's lists (Enum_FriendOpt), if online.</summary>
        public void Refresh(Role owner, Enum_FriendOpt opt, Role other, Relation relation)
        {
            Session s = Server.SessionOf(owner.PlayerId);
            if (s == null)
                return;
            GCRefreshFriendRet ret = new GCRefreshFriendRet();
            ret.RefreshType = (int)opt;
            ret.AddFriendList(Info(other, relation));
            s.Send(ret);
        }

        List<Msg_FriendInfo> Mine(Role me, int type)
        {
            List<Msg_FriendInfo> list = new List<Msg_FriendInfo>();
            foreach (Relation r in me.Relations.Values)
                if (r.Type == type)
                    list.Add(Info(r.Other, r));
            return list;
        }

        static GCAskFriendListRet List(int type, List<Msg_FriendInfo> list)
        {
            GCAskFriendListRet ret = new GCAskFriendListRet();
            ret.Type = type;
            foreach (Msg_FriendInfo i in list)
                ret.AddFriendList(i);
            return ret;
        }

        static GCAddFriendRet AddRet(int retCode, string name, int type)
        {
            GCAddFriendRet ret = new GCAddFriendRet();
            ret.RetCode = retCode;
            ret.FriendName = name ?? string.Empty;
            ret.Type = type;
            ret.SubType = (int)Enum_FriendSubType.fst_normal;
            return ret;
        }

        // A friend request is sent to the other role, who answers with its own request: the two
        // are friends once each has asked. The blacklist and enemies are one role's own lists.
        void Add(Session session, CGAddFriend m)
        {
            Role me = session.Role;
            Relation old = Find(me, m.FriendGuid, 0);
            Role other = Online(m.FriendGuid) ?? (old != null ? old.Other : null);
            if (other == me)
            {
                session.Send(AddRet(FriendMyself, null, m.Type));
                return;
            }
            if (other == null)
            {
                session.Send(AddRet(NotOnlineNamed, m.PlayerName, m.Type));
                return;
            }
            if (m.Type == (int)Enum_FriendType.ft_friend)
            {
                if (old != null && old.Type == m.Type)
                {
                    session.Send(AddRet(AlreadyFriend, other.Name, m.Type));
                    return;
                }
                if (!me.FriendApplies.Remove(other.PlayerId))
                {
                    Session to = Server.SessionOf(other.PlayerId);
                    if (to == null)
                    {
                        session.Send(AddRet(NotOnlineNamed, other.Name, m.Type));
                        return;
                    }
                    other.FriendApplies.Add(me.PlayerId);
                    GCFriendApplyNotify notify = new GCFriendApplyNotify();
                    notify.NotifyType = 1;
                    notify.FriendGuid = me.Guid;
                    notify.PlayerName = me.Name;
                    to.Send(notify);
                    return;
                }
                Set(me, other, m.Type);
                Set(other, me, m.Type);
                Session theirs = Server.SessionOf(other.PlayerId);
                if (theirs != null)
                    theirs.Send(AddRet(0, me.Name, m.Type));
                session.Send(AddRet(0, other.Name, m.Type));
                return;
            }
            // Blacklisting or marking an enemy ends a friendship on both sides.
            if (old != null && old.Type == (int)Enum_FriendType.ft_friend)
                Remove(other, me);
            Set(me, other, m.Type);
            if (m.Type == (int)Enum_FriendType.ft_enemyPlayer && Server.SessionOf(other.PlayerId) != null)
            {
                GCEnemyAddNotify notify = new GCEnemyAddNotify();
                notify.EnemyName = me.Name;
                Server.SessionOf(other.PlayerId).Send(notify);
            }
            session.Send(AddRet(0, other.Name, m.Type));
        }

        /// <summary>Gives owner the relation of this type to other (replacing any), pushing the change.</summary>
        public void Set(Role owner, Role other, int type)
        {
            Relation old;
            if (owner.Relations.TryGetValue(other.PlayerId, out old))
                Remove(owner, other);
            Relation r = new Relation { Other = other, Type = type };
            owner.Relations[other.PlayerId] = r;
            Refresh(owner, Enum_FriendOpt.FO_ADD, other, r);
        }

        /// <summary>Ends owner's relation to other, pushing the change.</summary>
        public void Remove(Role owner, Role other)
        {
            Relation r;
            if (owner.Relations.TryGetValue(other.PlayerId, out r))
            {
                owner.Relations.Remove(other.PlayerId);
                r.SubType = (int)Enum_FriendSubType.fst_normal;
                Refresh(owner, Enum_FriendOpt.FO_DEL, other, r);
            }
        }

        void Delete(Session session, CGDeleteFriend m)
        {
            Role me = session.Role;
            GCDeleteFriendRet ret = new GCDeleteFriendRet();
            ret.Type = m.Type;
            ret.SubType = m.SubType;
            Relation r = Find(me, m.FriendGuid, m.Type);
            if (r == null)
            {
                ret.RetCode = NotOnList;
                session.Send(ret);
                return;
            }
            ret.PlayerName = r.Other.Name;
            Remove(me, r.Other);
            if (m.Type == (int)Enum_FriendType.ft_friend)
                Remove(r.Other, me);
            ret.RetCode = 0;
            session.Send(ret);
        }

        // The flowers leave the giver's bag; the receiver's charm and flower count grow, and a
        // friendship's intimacy on both sides.
        GCGiveFlowerRet GiveFlower(Session session, CGGiveFlower m)
        {
            Role me = session.Role;
            GCGiveFlowerRet ret = new GCGiveFlowerRet();
            ret.PlayerGuid = m.PlayerGuid;
            ret.FlowerId = m.FlowerId;
            ret.GiveCount = m.GiveCount;
            ret.IsNewPlayerGuide = m.IsNewPlayerGuide;
            FlowerItem flower = Config.GetFlowerItem(m.FlowerId);
            Role to = Online(m.PlayerGuid);
            Relation friend = Find(me, m.PlayerGuid, (int)Enum_FriendType.ft_friend);
            if (to == me)
                ret.RetCode = FlowerMyself;
            else if (to == null || flower == null)
                ret.RetCode = NotOnline;
            else if (flower.targetType != (int)FlowerTargetType.ALL_PEOPLE && friend == null)
                ret.RetCode = FlowerForFriends;
            else if (flower.targetType == (int)FlowerTargetType.NO_WOMEN_PEOPLE && to.SexId == me.SexId)
                ret.RetCode = FlowerForOtherSex;
            else if (m.GiveCount <= 0 || !Server.Area<Bag>().TakeItem(session, flower.itemId, m.GiveCount))
                ret.RetCode = FewFlowers;
            if (ret.RetCode != 0)
                return ret;
            ret.PlayerName = to.Name;
            to.WeekCharm += flower.charmValue * m.GiveCount;
            to.FlowerCount += m.GiveCount;
            if (friend != null)
            {
                ret.IncIntimacy = flower.intimacy * m.GiveCount;
                friend.Intimacy += ret.IncIntimacy;
                Find(to, me.Guid, (int)Enum_FriendType.ft_friend).Intimacy = friend.Intimacy;
            }
            GCReceiveFlowerRet received = new GCReceiveFlowerRet();
            received.PlayerGuid = me.Guid;
            received.PlayerName = me.Name;
            received.FlowerId = m.FlowerId;
            received.GiveCount = m.GiveCount;
            received.IncIntimacy = ret.IncIntimacy;
            received.TargetPlayerGuid = to.Guid;
            Session theirs = Server.SessionOf(to.PlayerId);
            theirs.Send(received);
            GCRefeshCharm charm = new GCRefeshCharm();
            charm.PlayerId = to.PlayerId;
            charm.WeekCharm = to.WeekCharm;
            GCRefeshCharmFlowerCount count = new GCRefeshCharmFlowerCount();
            count.PlayerId = to.PlayerId;
            count.FlowerCount = to.FlowerCount;
            foreach (Session s in new Session[] { session, theirs })
            {
                s.Send(charm);
                s.Send(count);
                Role other = s == session ? to : me;
                if (friend != null)
                {
                    GCRefreshFriendInfo info = new GCRefreshFriendInfo();
                    info.Friend = Info(other, Find(s.Role, other.Guid, (int)Enum_FriendType.ft_friend));
                    s.Send(info);
                }
            }
            return ret;
        }

        GCTrackingEnemyRet Track(Role me, CGTrackingEnemy m)
        {
            GCTrackingEnemyRet ret = new GCTrackingEnemyRet();
            Relation r = Find(me, m.EnemyGuid, (int)Enum_FriendType.ft_enemyPlayer);
            if (r == null)
            {
                ret.RetCode = NotOnList;
                return ret;
            }
            if (Server.SessionOf(r.Other.PlayerId) == null)
            {
                ret.RetCode = NotOnline;
                return ret;
            }
            ret.RetCode = 0;
            ret.SceneId = r.Other.SceneId;
            // Another scene is asked about first; the client asks again without the question.
            if (m.NeedConfirm == 1 && r.Other.SceneId != me.SceneId)
            {
                ret.Confirm = 1;
                return ret;
            }
            ret.LineId = 1;
            ret.PosX = r.Other.PosX;
            ret.PosY = r.Other.PosY;
            ret.PosZ = r.Other.PosZ;
            return ret;
        }
    }
}
