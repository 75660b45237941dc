// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gang's events. The gang activity hub (GangActivityPanel: the rows of CommonActivityReference
// 27's sub-activities) asks for the state of the role's gang activities (CGGangActivityStatus):
// its donations today (Constant gang_donate_times) and the gang welfare taken.
using System;
using selnero.message;

namespace GameServer
{
    public class GangEvents : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            Role me = session.Role;
            switch (request)
            {
                case CGGangActivityStatus _:
                    session.Send(new GCGangActivityStatusRet { GangDonateTimes = me.GangDonateDay == DateTime.Today ? me.GangDonateTimes : 0 });
                    return true;
            }
            return false;
        }
    }
}
