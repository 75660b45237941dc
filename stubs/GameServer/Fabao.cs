// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's fabao (magic treasure). It answers CGGetFabaoInfo from the role's state and carries out
// "@@activefabao": the first fabao of the config (FabaoBase, lowest id) becomes the role's, pushed
// with GCActiveFabaoRet.
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int FabaoId;            // the FabaoBase row of the role's fabao; 0 none yet
    }

    public class Fabao : Area
    {
        // GCGetFabaoInfoRet's RetCode when the role has no fabao yet (FabaoModelHandle).
        const int NoFabao = -1;

        public override bool Answer(Session session, PacketDistributed request)
        {
            CGGetFabaoInfo ask = request as CGGetFabaoInfo;
            if (ask == null)
                return false;
            Session of = Server.SessionOf(ask.PlayerId);
            Role role = of != null ? of.Role : session.Role;
            GCGetFabaoInfoRet ret = new GCGetFabaoInfoRet();
            ret.RetCode = role.FabaoId > 0 ? 0 : NoFabao;
            ret.PlayerId = role.PlayerId;
            if (role.FabaoId > 0)
                ret.FabaoInfo = Info(role);
            session.Send(ret);
            return true;
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.FabaoId = role.FabaoId;
        }

        public override bool Gm(Session session, string name, string[] args)
        {
            if (name != "activefabao")
                return false;
            Role role = session.Role;
            if (role.FabaoId > 0)
                return true;
            foreach (int id in FabaoBase.m_dicValues.Keys)
                if (role.FabaoId == 0 || id < role.FabaoId)
                    role.FabaoId = id;
            if (role.FabaoId == 0)
                return true;
            GCActiveFabaoRet ret = new GCActiveFabaoRet();
            ret.FabaoInfo = Info(role);
            session.Send(ret);
            return true;
        }

        static Msg_FabaoInfo Info(Role role)
        {
            Msg_FabaoInfo info = new Msg_FabaoInfo();
            info.FabaoId = role.FabaoId;
            info.ShowId = role.FabaoId;
            return info;
        }
    }
}
