// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the rank lists. A board (a RandList row: the power, level and demon tower boards) lists the roles
// that entered the game, ordered by the board's value (CGStandList); each board's top three may be
// liked once a day each, not the role itself, up to the likes a day (CGStandLike); the likes come
// back on "@@clearactivitytimes".
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // Today's likes: board * 10 + rank liked.
        public HashSet<int> LikesGiven = new HashSet<int>();
        // The likes the role has had.
        public int Liked;
    }

    public class Rank : Area
    {
        const int Power = 1, Level = 3, Tower = 4, TopThree = 3, LikesADay = 3;
        readonly List<Role> m_known = new List<Role>();

        public override void EnterScene(Session session)
        {
            if (!m_known.Contains(session.Role))
                m_known.Add(session.Role);
        }

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGStandList m:
                    if (RandList.m_dicValues.ContainsKey(m.StandType))
                        session.Send(Board(session.Role, m.StandType));
                    return true;
                case CGStandLike m:
                    Like(session, m.StandType, m.Rank);
                    return true;
            }
            return false;
        }

        int Value(Role role, int board)
        {
            if (board == Power)
                return Server.BaseInfo(role).CombatPower;
            if (board == Level)
                return role.Level;
            return board == Tower ? role.TowerLayer : 0;
        }

        List<Role> Ordered(int board)
        {
            List<Role> roles = new List<Role>(m_known);
            roles.Sort((a, b) => a.Level == b.Level && Value(a, board) == Value(b, board) ? a.PlayerId.CompareTo(b.PlayerId)
                : Value(a, board) == Value(b, board) ? b.Level.CompareTo(a.Level) : Value(b, board).CompareTo(Value(a, board)));
            return roles;
        }

        static int LikesLeft(Role role)
        {
            return LikesADay - role.LikesGiven.Count;
        }

        // Whether the role may like the board's rank (1-based): one of the top three, not itself.
        bool CanLike(Role role, int board, int rank, List<Role> roles)
        {
            return rank <= TopThree && rank <= roles.Count && roles[rank - 1] != role
                && !role.LikesGiven.Contains(board * 10 + rank) && LikesLeft(role) > 0;
        }

        GCStandListRet Board(Role role, int board)
        {
            List<Role> roles = Ordered(board);
            GCStandListRet ret = new GCStandListRet();
            ret.StandType = board;
            foreach (Role other in roles)
            {
                Msg_PlayerBaseInfo info = Server.BaseInfo(other);
                Msg_StandData data = new Msg_StandData();
                data.Guid = other.Guid;
                data.Name = other.Name;
                data.Value = Value(other, board);
                data.Level = other.Level;
                data.CampId = info.CampId;
                data.CareerId = other.CareerId;
                data.SexId = other.SexId;
                data.GangId = info.GangId;
                data.GangName = info.GangName;
                data.VipLv = info.VipLevel;
                data.CombatPower = info.CombatPower;
                data.ExtInt = other.Liked;
                ret.AddInfos(data);
            }
            for (int rank = 1; rank <= TopThree; rank++)
                ret.AddCanLike(CanLike(role, board, rank, roles) ? 1 : 0);
            ret.LikeCount = LikesLeft(role);
            return ret;
        }

        // A like of the board's rank: counted on the role liked; nothing when it may not be liked.
        void Like(Session session, int board, int rank)
        {
            Role role = session.Role;
            List<Role> roles = Ordered(board);
            if (!CanLike(role, board, rank, roles))
                return;
            role.LikesGiven.Add(board * 10 + rank);
            roles[rank - 1].Liked++;
            GCStandLikeRet ret = new GCStandLikeRet();
            ret.StandType = board;
            ret.Rank = rank;
            ret.LikeCount = LikesLeft(role);
            session.Send(ret);
        }
    }
}
