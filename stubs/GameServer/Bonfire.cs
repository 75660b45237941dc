// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the bonfire party (the gather protocol's type 1; CommonActivityReference 24). While its Activity
// row is open, the way to the fire is given (CGGatherCanGo) and its NPC lets the role in
// (CGGatherCheck: a sip's time and a drink's, from Constant BonfireParty, and the drink under way);
// a drink (CGGatherBegin) takes one of its items from the bag, each sip of it (CGGatherSync) gives
// the exp of Constant Drinks' third group, and an interrupt (CGGatherInterrpt) ends it
// (GCGatherStop). Outside its time each is refused (a drink with the code that no party is on).
using System;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The drink under way at the bonfire (its item, 0 none) and the sips taken of it.
        public int BonfireDrink, BonfireSips;
    }

    public class Bonfire : Area
    {
        const int PartyActivity = 24;
        const int Party = 1, NoDrink = 1, NoParty = 3, Interrupted = 1, Over = 2;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            Constant party = Config.GetConstant("BonfireParty");
            switch (request)
            {
                case CGGatherCanGo m when m.Gtype == Party:
                    session.Send(new GCGatherCanGoRet { Gtype = Party, RetCode = Open() ? 0 : NoParty });
                    return true;
                case CGGatherCheck m when m.Gtype == Party:
                    GCGatherCheckRet check = new GCGatherCheckRet { Gtype = Party, RetCode = Open() ? 0 : NoParty };
                    check.Time = party.constant2 * 1000;
                    check.MaxTime = check.Time * (long)party.constant3;
                    check.Itemid = role.BonfireDrink;
                    check.ItemNum = role.BonfireSips;
                    session.Send(check);
                    return true;
                case CGGatherBegin m when m.Gtype == Party:
                    GCGatherBeginRet begin = new GCGatherBeginRet { Gtype = Party, RetCode = 0 };
                    if (!Open())
                        begin.RetCode = NoParty;
                    else if (m.Itemid > 0 && m.Itemid != role.BonfireDrink)
                    {
                        if (Server.Area<Bag>().TakeItem(session, m.Itemid, 1))
                        {
                            role.BonfireDrink = m.Itemid;
                            role.BonfireSips = 0;
                        }
                        else
                            begin.RetCode = NoDrink;
                    }
                    session.Send(begin);
                    return true;
                case CGGatherSync m when m.Gtype == Party:
                    GCGatherSyncRet sync = new GCGatherSyncRet { Gtype = Party, RetCode = NoDrink };
                    if (Open() && m.Itemid > 0 && m.Itemid == role.BonfireDrink)
                    {
                        sync.RetCode = 0;
                        sync.Param = SipExp(m.Itemid);
                        if (++role.BonfireSips >= party.constant3)
                            role.BonfireDrink = 0;
                        Server.Area<Battle>().GainExp(session, (int)sync.Param);
                    }
                    session.Send(sync);
                    return true;
                case CGGatherInterrpt m when m.Gtype == Party:
                    session.Send(new GCGatherStop { Gtype = Party, RetCode = Open() ? Interrupted : Over });
                    return true;
            }
            return false;
        }

        // The exp of a sip of the drink: Constant Drinks holds four groups (bound items, unbound
        // items, the exp of a sip of each, -).
        static int SipExp(int item)
        {
            int[] drinks = Config.GetConstant("Drinks").constant7;
            int width = drinks.Length / 4;
            for (int i = 0; i < width; i++)
                if (drinks[i] == item || drinks[i + width] == item)
                    return drinks[i + 2 * width];
            return 0;
        }

        static bool Open()
        {
            foreach (global::Activity act in global::Activity.m_dicValues.Values)
                if (act.commonActId == PartyActivity)
                    return ActivityRemind.Info(act, DateTime.Now).IsOpen == 1;
            return false;
        }
    }
}
