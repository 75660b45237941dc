// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the hero's core GM commands, "@@levelup N", "@@hp N", "@@magic N" and "@@openallfunc", carried out
// on the role with the pushes the client reads for them (GCRefreshPlayerBaseInfo and
// GCUpdatePlayerCurInfo, which AttrUtility.RefreshMainPlayerData applies; GCOpenFuncAwardRet).
using System;
using System.Collections.Generic;
using AttributeDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int Exp;
        // The base attributes the level gives (AttrFactor), by AttrType.
        public Dictionary<AttrType, int> Attributes = new Dictionary<AttrType, int>();
        // The last PreFunction the role has opened (its award taken); 0 none.
        public int OpenFunctionId;
    }

    public class GmCommands : Area
    {
        // CGOpenFuncAward's FuncType that asks for the state (0 claims an award).
        const int AskOpenFunction = 1;

        // The AttrFactor columns a level gives, and their fields of the base info.
        static readonly (AttrType Type, Func<AttrFactor, int> Row, Action<Msg_HumanBaseInfo, int> Set)[] Factors =
        {
            (AttrType.ATTR_STR, f => f.strengPower, (a, v) => a.Strength = v),
            (AttrType.ATTR_SPI, f => f.spirit, (a, v) => a.Spirit = v),
            (AttrType.ATTR_CON, f => f.constitution, (a, v) => a.Con = v),
            (AttrType.ATTR_AGI, f => f.agility, (a, v) => a.Agility = v),
            (AttrType.ATTR_ATTACK_PHY, f => f.pattack, (a, v) => a.PAtk = v),
            (AttrType.ATTR_ATTACK_MAGIC, f => f.mattack, (a, v) => a.MAtk = v),
            (AttrType.ATTR_DEFENCE_PHY, f => f.pdefense, (a, v) => a.PDef = v),
            (AttrType.ATTR_DEFENCE_MAGIC, f => f.mdefense, (a, v) => a.MDef = v),
            (AttrType.ATTR_HIT, f => f.hit, (a, v) => a.Hit = v),
            (AttrType.ATTR_MISS, f => f.miss, (a, v) => a.Miss = v),
            (AttrType.ATTR_CRITICAL, f => f.critical, (a, v) => a.Crit = v),
            (AttrType.ATTR_CRIT_RESIST, f => f.critResist, (a, v) => a.CritResist = v),
        };

        public override bool Answer(Session session, PacketDistributed request)
        {
            CGOpenFuncAward ask = request as CGOpenFuncAward;
            if (ask == null || ask.FuncType != AskOpenFunction)
                return false;
            SendOpenFunction(session);
            return true;
        }

        public override void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
            info.Exp = role.Exp;
            foreach (var f in Factors)
            {
                int value;
                if (role.Attributes.TryGetValue(f.Type, out value))
                    f.Set(info.AttrInfo, value);
            }
        }

        public override bool Gm(Session session, string name, string[] args)
        {
            int n = 0;
            bool number = args.Length == 1 && int.TryParse(args[0], out n) && n > 0;
            Role role = session.Role;
            switch (name)
            {
                case "levelup":
                    Constant max = Config.GetConstant("max_level");
                    if (number && (max == null || n <= max.constant2))
                        LevelUp(session, n);
                    return true;
                case "hp":
                    if (number)
                    {
                        role.MaxHp = role.Hp = n;
                        Send(session, AttrType.ATTR_MAX_HP, n, AttrCurFlag.CURHP, n);
                    }
                    return true;
                case "magic":
                    if (number)
                    {
                        role.MaxMp = role.Mp = n;
                        Send(session, AttrType.ATTR_MAX_MP, n, AttrCurFlag.CURMP, n);
                    }
                    return true;
                case "openallfunc":
                    foreach (int id in PreFunction.m_dicValues.Keys)
                        role.OpenFunctionId = Math.Max(role.OpenFunctionId, id);
                    SendOpenFunction(session);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the role's level (its exp back to 0, its attributes those of its AttrFactor row when
        /// the config has one, with what its gear adds, hp and mp full) and pushes them.
        /// </summary>
        public void LevelUp(Session session, int level)
        {
            Role role = session.Role;
            int before = role.Level;
            role.Level = level;
            role.Exp = 0;
            GCRefreshPlayerBaseInfo attrs = new GCRefreshPlayerBaseInfo();
            AttrFactor row = Config.GetAttrFactor(role.CareerId * 1000 + level);
            if (row != null)
            {
                role.MaxHp = row.health;
                role.MaxMp = row.mana;
                foreach (var f in Factors)
                {
                    int gear;
                    role.Gear.TryGetValue(f.Type, out gear);
                    role.Attributes[f.Type] = f.Row(row) + gear;
                    attrs.AddBaseInfo(Attr((int)f.Type, f.Row(row) + gear));
                }
            }
            role.Hp = role.MaxHp;
            role.Mp = role.MaxMp;
            attrs.AddBaseInfo(Attr((int)AttrType.ATTR_MAX_HP, role.MaxHp));
            attrs.AddBaseInfo(Attr((int)AttrType.ATTR_MAX_MP, role.MaxMp));
            session.Send(attrs);
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(Attr((int)AttrCurFlag.CURHP, role.Hp));
            cur.AddNewInfo(Attr((int)AttrCurFlag.CURMP, role.Mp));
            // As a level gained brings them: the old level's exp full, the level, then the exp left. The client
            // redraws the exp bar only on the exp's change, against the level it holds then.
            AttrFactor old = Config.GetAttrFactor(role.CareerId * 1000 + before);
            if (old != null)
                cur.AddNewInfo(Attr((int)AttrCurFlag.CUREXP, old.experience));
            cur.AddNewInfo(Attr((int)AttrCurFlag.CURLV, level));
            cur.AddNewInfo(Attr((int)AttrCurFlag.CUREXP, role.Exp));
            session.Send(cur);
        }

        static void Send(Session session, AttrType type, int value, AttrCurFlag flag, int current)
        {
            GCRefreshPlayerBaseInfo attrs = new GCRefreshPlayerBaseInfo();
            attrs.AddBaseInfo(Attr((int)type, value));
            session.Send(attrs);
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(Attr((int)flag, current));
            session.Send(cur);
        }

        static void SendOpenFunction(Session session)
        {
            GCOpenFuncAwardRet ret = new GCOpenFuncAwardRet();
            ret.RetCode = 0;
            ret.CurFuncId = session.Role.OpenFunctionId;
            session.Send(ret);
        }

        /// <summary>One attribute of GCRefreshPlayerBaseInfo or GCUpdatePlayerCurInfo.</summary>
        public static Msg_AttrInfo Attr(int id, int value)
        {
            Msg_AttrInfo a = new Msg_AttrInfo();
            a.AttrId = id;
            a.Value = value;
            return a;
        }
    }
}
