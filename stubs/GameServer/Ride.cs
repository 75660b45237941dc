// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's mounts. The mission that the mission_give_ride constant names (its first entry) gives
// the mount of its second once handed in (GCRetRideData, IsNewAdd), the first one the default; a
// mount is ridden where the scene's SceneBase canRide allows (told to the players in the game with
// GCBroadcastRide, its speed raised by its speedRate with GCSpeedDetail), made the default, and
// raised to its netxRideId for the items of its level's RideEvolution (by its quality: item, rate
// in 1/10000, count, the rate shown).
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public List<Msg_RideInfo> Rides = new List<Msg_RideInfo>();
    }

    public class Ride : Area
    {
        // GCRideLevelUpRet's LevelupResult (PartnerModelHandle) and a refused ride's retCode.
        const int TopLevel = 301305, ItemsShort = 301306, Failed = 301307, Raised = 301308, NoRideHere = 301316;
        readonly Random m_random = new Random();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskRideData m:
                    Session of = Server.SessionOf(m.PlayerId);
                    session.Send(Data(of != null ? of.Role : role, false));
                    return true;
                case CGActiveRide m when m.Index < role.Rides.Count:
                    GCActiveRideRet ride = new GCActiveRideRet();
                    SceneBase scene = Config.GetSceneBase(role.SceneId);
                    ride.RetCode = m.Index < 0 || (scene != null && scene.canRide > 0) ? 0 : NoRideHere;
                    ride.Index = m.Index;
                    if (ride.RetCode == 0)
                    {
                        foreach (Msg_RideInfo info in role.Rides)
                            info.RideFlag = info.Index == m.Index ? 1 : 0;
                        GCBroadcastRide all = new GCBroadcastRide();
                        all.PlayerId = role.PlayerId;
                        all.BeastId = m.Index < 0 ? 0 : role.Rides[m.Index].TempleteId;
                        // The run speed, raised by the mount's speedRate (a percentage), to the rider too.
                        GCSpeedDetail speed = new GCSpeedDetail();
                        speed.CharId = role.PlayerId;
                        speed.CharType = (int)Enum_ObjType.OBT_PLAYER;
                        speed.CurSpeed = role.MoveSpeed * (100 + (Config.GetRideBase(all.BeastId)?.speedRate ?? 0)) / 100;
                        foreach (Session other in Server.InGame)
                        {
                            other.Send(speed);
                            if (other != session)
                                other.Send(all);
                        }
                    }
                    session.Send(ride);
                    return true;
                case CGSetRideDef m when m.RideIndex >= 0 && m.RideIndex < role.Rides.Count:
                    foreach (Msg_RideInfo info in role.Rides)
                        info.DefFlag = info.Index == m.RideIndex ? 1 : 0;
                    GCSetRideDefRet def = new GCSetRideDefRet();
                    def.ActiveResult = 0;
                    def.RideIndex = m.RideIndex;
                    session.Send(def);
                    return true;
                case CGRideLevelUp m when m.RideIndex >= 0 && m.RideIndex < role.Rides.Count:
                    GCRideLevelUpRet up = new GCRideLevelUpRet();
                    up.RideIndex = m.RideIndex;
                    up.LevelupResult = LevelUp(session, role.Rides[m.RideIndex]);
                    up.TempleteId = role.Rides[m.RideIndex].TempleteId;
                    session.Send(up);
                    return true;
            }
            return false;
        }

        int LevelUp(Session session, Msg_RideInfo ride)
        {
            RideBase row = Config.GetRideBase(ride.TempleteId);
            RideEvolution evolution = row != null ? Config.GetRideEvolution(row.rideLevel) : null;
            if (evolution == null || row.netxRideId <= 0)
                return TopLevel;
            int[][] costs = { evolution.upgradeWhite, evolution.upgradeBlue, evolution.upgradePurple, evolution.upgradeGolden, evolution.upgradeOrange };
            int[] cost = costs[Math.Max(0, Math.Min(costs.Length, row.rideQuality) - 1)];
            if (!Server.Area<Bag>().TakeItem(session, cost[0], cost[2]))
                return ItemsShort;
            if (m_random.Next(10000) >= cost[1])
                return Failed;
            ride.TempleteId = row.netxRideId;
            return Raised;
        }

        public override void Tick(Session session)
        {
            Role role = session.Role;
            Constant give = Config.GetConstant("mission_give_ride");
            if (give == null || !role.DoneMissions.Contains(give.constant7[0]) || role.Rides.Exists(r => SameType(r.TempleteId, give.constant7[1])))
                return;
            Msg_RideInfo ride = new Msg_RideInfo();
            ride.TempleteId = give.constant7[1];
            ride.Index = role.Rides.Count;
            ride.DefFlag = role.Rides.Count == 0 ? 1 : 0;
            ride.RideFlag = 0;
            ride.RemainTime = -1;
            role.Rides.Add(ride);
            GCRetRideData data = Data(role, true);
            session.Send(data);
        }

        static bool SameType(int rideId, int otherId)
        {
            RideBase a = Config.GetRideBase(rideId), b = Config.GetRideBase(otherId);
            return a != null && b != null && a.rideType == b.rideType;
        }

        static GCRetRideData Data(Role role, bool newAdd)
        {
            GCRetRideData data = new GCRetRideData();
            data.RetCode = 0;
            data.PlayerId = role.PlayerId;
            data.IsNewAdd = newAdd ? 1 : 0;
            foreach (Msg_RideInfo ride in role.Rides)
                data.AddRideInfo(ride);
            return data;
        }
    }
}
