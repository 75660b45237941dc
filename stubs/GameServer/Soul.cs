// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's souls. The first soul is given when the soul copy's script asks for it (CGAddFirstSoul):
// the first SoulBase row that no item summons (summonItemCost), at level 1 with its SoulAttr base
// values and its skills, sent to fight (Pos 100). The list is told with GCRetSoulData (1 all, 2 one
// added, 3 places changed); a soul is sent to fight or to rest (CGAskChangeSoulPos), and the fighting
// soul is called up and sent back (CGAskActiveSoul, told to the other players with
// GCBroadcastActiveSoul) when its power passes its SoulBase energyActive, energyConsume_Call taken;
// its rank is raised (CGAskSoulRank) for the next SoulRank's rankItemCost of its rankItemCost item.
// "@@soulpower N" sets the power, pushed with GCCommonData of type 1, which SoulManager.SoulPower
// takes (capped there by the fighting soul's SoulBase row). Exp items (CGSoulUseExpItem) raise a
// soul's exp and level, told with GCRetSoulData of type 4; a skill is raised to its SkillBase
// aftSkill (CGSoulUpgradeSkill) at that row's level, for its costItem; its attributes raised
// (CGSoulUpgradeAttr) and the raise accepted or dropped (CGAskSoulCheckUpgradeAttr); a defence
// place opens when the role reaches its level-0 SoulDefence row's limited level (pushed with
// GCRetSoulDefencePos), is raised (CGAskActiveDefencePos) for its row's itemCost, and a soul is
// sent to an open place (CGAskChangeSoulPos). "@@firstsoul" gives the first soul as
// CGAddFirstSoul does, since the soul copy that asks for it is cut off in the client.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int SoulPower;
        public List<Msg_SoulInfo> Souls = new List<Msg_SoulInfo>();
        public bool SoulActive;
        // A raise of a soul's attributes not yet accepted: the soul's index and the five gains.
        public int SoulRaised = -1;
        // The levels of the 32 defence places (0 closed, 1 open).
        public int[] DefencePos = new int[GameDefines.SOUL_DEF_NUMBER];
        public int[] SoulRaise;
    }

    public class Soul : Area
    {
        // GCCommonData's type for the soul power (GameDefines.GCCommonDataType_SoulPower).
        const int SoulPowerData = 1;
        // Msg_SoulInfo.Pos of the fighting soul and of one at rest; GCRetSoulData's RetType.
        public const int Fighting = GameDefines.SOUL_POS_FIGHT, Resting = GameDefines.SOUL_POS_REST;
        const int AllSouls = 1, SoulAdded = 2, PlacesChanged = 3, SoulChanged = 4;
        // GCRetActiveSoul's RetCode: called up, sent back, refused.
        const int CalledUp = 1, SentBack = -1, Refused = 0;
        // The role has its first soul already (Dictionary).
        const int HasFirstSoul = 301501;
        // No exp item chosen (or too few); the soul at its rank's level cap, at the role's level.
        const int ChooseAnItem = 300601, AtRankCap = 301591, AtRoleLevel = 301593;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskSoulData m:
                    Session of = Server.SessionOf(m.PlayerId);
                    Role asked = of != null ? of.Role : role;
                    session.Send(Data(asked, AllSouls, asked.Souls));
                    return true;
                case CGAddFirstSoul m:
                    AddFirst(session);
                    return true;
                case CGAskChangeSoulPos m when m.SrcSoulIndex >= 0 && m.SrcSoulIndex < role.Souls.Count && !role.SoulActive:
                    // To fight, or to an open defence place (1-32), taking the place of the soul
                    // there; anything else to rest.
                    Msg_SoulInfo soul = role.Souls[m.SrcSoulIndex];
                    List<Msg_SoulInfo> changed = new List<Msg_SoulInfo>();
                    int pos = m.DesPos == Fighting || m.DesPos > 0 && m.DesPos <= GameDefines.SOUL_DEF_NUMBER && role.DefencePos[m.DesPos - 1] > 0 ? m.DesPos : Resting;
                    if (pos != Resting)
                        foreach (Msg_SoulInfo other in role.Souls)
                            if (other.Pos == pos)
                            {
                                other.Pos = Resting;
                                changed.Add(other);
                            }
                    soul.Pos = pos;
                    changed.Add(soul);
                    session.Send(Data(role, PlacesChanged, changed));
                    return true;
                case CGAskActiveDefencePos m when m.Pos > 0 && m.Pos <= GameDefines.SOUL_DEF_NUMBER:
                    // Refused (closed, no next level, the role's level, too few items) without a
                    // reply, as the panel checks the same first.
                    SoulDefence place = Defence(m.Pos, role.DefencePos[m.Pos - 1]);
                    if (place == null || place.level == 0 || place.nextid <= 0 || role.Level < place.limited
                        || !Server.Area<Bag>().TakeItem(session, place.itemCost[0], place.itemCost[1]))
                        return true;
                    role.DefencePos[m.Pos - 1]++;
                    SendDefence(session);
                    return true;
                case CGAskActiveSoul m:
                    Activate(session);
                    return true;
                case CGAskSoulRank m when m.SoulIndex >= 0 && m.SoulIndex < role.Souls.Count:
                    // Refused (too few items, the top rank) without a reply: its handler reads none.
                    Msg_SoulInfo ranked = role.Souls[m.SoulIndex];
                    SoulRank next = Config.GetSoulRank(ranked.Rank + 1);
                    if (ranked.Rank >= SoulManager.MAX_RANK_NUM || next == null
                        || !Server.Area<Bag>().TakeItem(session, Config.GetSoulBase(ranked.SoulId).rankItemCost, next.rankItemCost))
                        return true;
                    ranked.Rank++;
                    GCRetSoulRank rank = new GCRetSoulRank();
                    rank.RetCode = 0;
                    rank.SoulIndex = m.SoulIndex;
                    rank.RankSoulData = ranked;
                    session.Send(rank);
                    return true;
                case CGSoulUpgradeSkill m when m.SoulIndex >= 0 && m.SoulIndex < role.Souls.Count
                    && m.SkillIndex >= 0 && m.SkillIndex < role.Souls[m.SoulIndex].skillListCount:
                    // Refused (no next level, the soul's level, too few items) without a reply, as
                    // the panel checks the same first.
                    Msg_SoulInfo learner = role.Souls[m.SoulIndex];
                    SkillBase skill = Config.GetSkillBase(learner.GetSkillList(m.SkillIndex));
                    SkillBase after = skill != null ? Config.GetSkillBase(skill.aftSkill) : null;
                    if (after == null || learner.Level < after.level
                        || !Server.Area<Bag>().TakeItem(session, skill.costItem, skill.itemCount))
                        return true;
                    role.Souls[m.SoulIndex] = WithSkill(learner, m.SkillIndex, after.id);
                    GCRetSoulUpgradeSkill raised = new GCRetSoulUpgradeSkill();
                    raised.SoulIndex = m.SoulIndex;
                    raised.SkillIndex = m.SkillIndex;
                    raised.SkillId = after.id;
                    session.Send(raised);
                    return true;
                case CGSoulUpgradeAttr m when m.SoulIndex >= 0 && m.SoulIndex < role.Souls.Count:
                    // Refused (too few items) without a reply, as the panel checks the same first.
                    int[] gains = Raise(session, role.Souls[m.SoulIndex], m.Advance != 0);
                    if (gains == null)
                        return true;
                    role.SoulRaised = m.SoulIndex;
                    role.SoulRaise = gains;
                    GCRetSoulUpgradeAttr rolled = new GCRetSoulUpgradeAttr();
                    rolled.SoulIndex = m.SoulIndex;
                    foreach (int gain in gains)
                    {
                        rolled.AddAttrValue(gain);
                        rolled.AddCiritiveType((int)SoulManager.CrticalType.ORDINARY);
                    }
                    session.Send(rolled);
                    return true;
                case CGAskSoulCheckUpgradeAttr m when role.SoulRaised >= 0:
                    Msg_SoulInfo raisedSoul = role.Souls[role.SoulRaised];
                    if (m.Accept == 1)
                    {
                        raisedSoul.Attack += role.SoulRaise[0];
                        raisedSoul.Hp += role.SoulRaise[1];
                        raisedSoul.Mp += role.SoulRaise[2];
                        raisedSoul.PhyDef += role.SoulRaise[3];
                        raisedSoul.MagDef += role.SoulRaise[4];
                    }
                    GCRetSoulCheckUpgradeAttr confirmed = new GCRetSoulCheckUpgradeAttr();
                    confirmed.SoulIndex = role.SoulRaised;
                    foreach (int value in new[] { raisedSoul.Attack, raisedSoul.Hp, raisedSoul.Mp, raisedSoul.PhyDef, raisedSoul.MagDef })
                        confirmed.AddAttrValue(value);
                    role.SoulRaised = -1;
                    session.Send(confirmed);
                    return true;
                case CGSoulUseExpItem m when m.SoulIndex >= 0 && m.SoulIndex < role.Souls.Count:
                    GCSoulUseExpItemRet used = new GCSoulUseExpItemRet();
                    used.SoulIndex = m.SoulIndex;
                    used.Ret = UseExpItem(session, role.Souls[m.SoulIndex], m.Item0, m.Item1, m.Total);
                    session.Send(used);
                    if (used.Ret == 0)
                        session.Send(Data(role, SoulChanged, new List<Msg_SoulInfo> { role.Souls[m.SoulIndex] }));
                    return true;
            }
            return false;
        }

        void AddFirst(Session session)
        {
            Role role = session.Role;
            SoulBase first = null;
            foreach (SoulBase row in SoulBase.m_dicValues.Values)
                if (row.summonItemCost[0] <= 0 && (first == null || row.id < first.id))
                    first = row;
            GCAddFirstSoulRet ret = new GCAddFirstSoulRet();
            ret.RetCode = role.Souls.Count > 0 || first == null ? HasFirstSoul : 0;
            ret.SoulBaseId = first != null ? first.id : 0;
            session.Send(ret);
            if (ret.RetCode == 0)
                Summon(session, first);
        }

        /// <summary>Gives the role the soul of the row, at level 1 with its SoulAttr base values and its
        /// skills; sent to fight when no soul fights yet, else at rest.</summary>
        public void Summon(Session session, SoulBase row)
        {
            Role role = session.Role;
            Msg_SoulInfo soul = new Msg_SoulInfo();
            soul.SoulId = row.id;
            soul.Level = 1;
            soul.Rank = 0;
            soul.Exp = 0;
            soul.Pos = role.Souls.Exists(s => s.Pos == Fighting) ? Resting : Fighting;
            foreach (int[] skill in new[] { row.skill_01, row.skill_02, row.skill_03, row.skill_04, row.skill_05, row.skill_06 })
                if (skill.Length > 0 && skill[0] > 0)
                    soul.AddSkillList(skill[0]);
            SoulAttr attr = Config.GetSoulAttr(row.attrId);
            soul.Attack = AttrUtility.IsPhysicalProfession(role.CareerId) ? attr.phyAttack[0] : attr.magAttack[0];
            soul.Hp = attr.hp[0];
            soul.Mp = attr.mp[0];
            soul.PhyDef = attr.phyDef[0];
            soul.MagDef = attr.magDef[0];
            role.Souls.Add(soul);
            session.Send(Data(role, SoulAdded, new List<Msg_SoulInfo> { soul }));
        }

        // Total exp items of the pair (bound first) give their soulExp; the soul levels up by the Exp
        // rows' soulExp up to its next rank's maxLevel (the role's level past the top rank), its
        // attributes raised as the client's GetBasicAttr counts them (no further than an Exp row with
        // a soulExp); exp past the cap is lost.
        int UseExpItem(Session session, Msg_SoulInfo soul, int item, int boundItem, int total)
        {
            Role role = session.Role;
            Item row = Config.GetItem(item);
            int bound = Math.Min(total, Bag.Count(role, boundItem));
            if (row == null || row.soulExp <= 0 || total <= 0 || Bag.Count(role, item) + bound < total)
                return ChooseAnItem;
            SoulRank next = Config.GetSoulRank(soul.Rank + 1);
            int cap = Math.Min(role.Level, soul.Rank >= SoulManager.MAX_RANK_NUM || next == null ? role.Level : next.maxLevel);
            Exp level = Config.GetExp(soul.Level);
            if (level == null || soul.Level >= cap && soul.Exp + 1 >= level.soulExp)
                return soul.Level == role.Level ? AtRoleLevel : AtRankCap;
            if (bound > 0)
                Server.Area<Bag>().TakeItem(session, boundItem, bound);
            if (total > bound)
                Server.Area<Bag>().TakeItem(session, item, total - bound);
            SoulAttr attr = Config.GetSoulAttr(Config.GetSoulBase(soul.SoulId).attrId);
            bool physical = AttrUtility.IsPhysicalProfession(role.CareerId);
            float[] before = new SoulManager().GetBasicAttr(soul.Level, attr, physical);
            soul.Exp += row.soulExp * total;
            while ((level = Config.GetExp(soul.Level)) != null && level.soulExp > 0 && soul.Exp >= level.soulExp && soul.Level < cap)
            {
                soul.Exp -= level.soulExp;
                soul.Level++;
            }
            if (level != null && soul.Exp > level.soulExp)
                soul.Exp = level.soulExp;
            float[] after = new SoulManager().GetBasicAttr(soul.Level, attr, physical);
            soul.Attack += (int)after[0] - (int)before[0];
            soul.Hp += (int)after[1] - (int)before[1];
            soul.Mp += (int)after[2] - (int)before[2];
            soul.PhyDef += (int)after[3] - (int)before[3];
            soul.MagDef += (int)after[4] - (int)before[4];
            return 0;
        }

        // One raise (advanceRate raises at once when advanced) for the next SoulRank's raiseItemCost:
        // each attribute by its SoulAttr step, up to the panel's bar top
        // ((max + (level - 1) * step) * the rank's rate).
        int[] Raise(Session session, Msg_SoulInfo soul, bool advanced)
        {
            SoulRank rank = Config.GetSoulRank(soul.Rank + 1);
            int times = advanced ? rank.advanceRate : 1;
            if (!Server.Area<Bag>().TakeItem(session, rank.raiseItemCost[0], rank.raiseItemCost[1] * times))
                return null;
            SoulAttr attr = Config.GetSoulAttr(Config.GetSoulBase(soul.SoulId).attrId);
            bool physical = AttrUtility.IsPhysicalProfession(session.Role.CareerId);
            int[][] tops = { physical ? attr.phyAttack : attr.magAttack, attr.hp, attr.mp, attr.phyDef, attr.magDef };
            int[][] steps = { physical ? attr.phyAttackStep : attr.magAttackStep, attr.hpStep, attr.mpStep, attr.phyDefStep, attr.magDefStep };
            int[] values = { soul.Attack, soul.Hp, soul.Mp, soul.PhyDef, soul.MagDef };
            int[] gains = new int[5];
            for (int i = 0; i < 5; i++)
            {
                int top = (int)((tops[i][1] + (soul.Level - 1) * steps[i][0]) * rank.rate);
                gains[i] = Math.Max(0, Math.Min(steps[i][0] * times, top - values[i]));
            }
            return gains;
        }

        // A defence place opens (level 1) once the role reaches its level-0 row's limited level.
        public override void Tick(Session session)
        {
            Role role = session.Role;
            bool opened = false;
            for (int pos = 1; pos <= GameDefines.SOUL_DEF_NUMBER; pos++)
            {
                SoulDefence closed = role.DefencePos[pos - 1] == 0 ? Defence(pos, 0) : null;
                if (closed != null && role.Level >= closed.limited)
                {
                    role.DefencePos[pos - 1] = 1;
                    opened = true;
                }
            }
            if (opened)
                SendDefence(session);
        }

        static void SendDefence(Session session)
        {
            GCRetSoulDefencePos places = new GCRetSoulDefencePos();
            foreach (int level in session.Role.DefencePos)
                places.AddActivePos(level);
            session.Send(places);
        }

        // The SoulDefence row of a defence place (its type) at a level: the level-0 row's id plus
        // the level, as SoulManager.GetDefenceTblByLevel reads it.
        static SoulDefence Defence(int pos, int level)
        {
            foreach (SoulDefence row in SoulDefence.m_dicValues.Values)
                if (row.type == pos && row.level == 0)
                    return Config.GetSoulDefence(row.id + level);
            return null;
        }

        // The soul with one skill changed (Msg_SoulInfo's list only grows).
        public static Msg_SoulInfo WithSkill(Msg_SoulInfo soul, int index, int skillId)
        {
            Msg_SoulInfo copy = new Msg_SoulInfo();
            copy.SoulId = soul.SoulId;
            copy.Level = soul.Level;
            copy.Rank = soul.Rank;
            copy.Exp = soul.Exp;
            copy.Pos = soul.Pos;
            for (int i = 0; i < soul.skillListCount; i++)
                copy.AddSkillList(i == index ? skillId : soul.GetSkillList(i));
            copy.Attack = soul.Attack;
            copy.Hp = soul.Hp;
            copy.Mp = soul.Mp;
            copy.PhyDef = soul.PhyDef;
            copy.MagDef = soul.MagDef;
            return copy;
        }

        // The fighting soul called up when its power passes energyActive, or sent back.
        void Activate(Session session)
        {
            Role role = session.Role;
            Msg_SoulInfo soul = role.Souls.Find(s => s.Pos == Fighting);
            SoulBase row = soul != null ? Config.GetSoulBase(soul.SoulId) : null;
            GCRetActiveSoul ret = new GCRetActiveSoul();
            if (role.SoulActive)
                ret.RetCode = SentBack;
            else if (row != null && role.SoulPower > row.energyActive)
            {
                ret.RetCode = CalledUp;
                role.SoulPower -= row.energyConsume_Call;
            }
            else
                ret.RetCode = Refused;
            ret.BasePower = role.SoulPower;
            if (ret.RetCode != Refused)
            {
                role.SoulActive = ret.RetCode == CalledUp;
                GCBroadcastActiveSoul all = new GCBroadcastActiveSoul();
                all.PlayerId = role.PlayerId;
                all.SoulId = role.SoulActive ? soul.SoulId : 0;
                foreach (Session other in Server.InGame)
                    if (other != session)
                        other.Send(all);
            }
            session.Send(ret);
        }

        static GCRetSoulData Data(Role role, int type, List<Msg_SoulInfo> souls)
        {
            GCRetSoulData data = new GCRetSoulData();
            data.RetCode = 0;
            data.RetType = type;
            data.PlayerId = role.PlayerId;
            data.BasePower = role.SoulPower;
            foreach (Msg_SoulInfo soul in souls)
                data.AddSouls(soul);
            if (type == AllSouls)
                foreach (int level in role.DefencePos)
                    data.AddDefencePos(level);
            return data;
        }

        public override bool Gm(Session session, string name, string[] args)
        {
            if (name == "firstsoul")
            {
                AddFirst(session);
                return true;
            }
            if (name != "soulpower")
                return false;
            int power;
            if (args.Length == 1 && int.TryParse(args[0], out power) && power >= 0)
            {
                session.Role.SoulPower = power;
                GCCommonData data = new GCCommonData();
                data.Type = SoulPowerData;
                data.StringParam0 = power.ToString();
                session.Send(data);
            }
            return true;
        }
    }
}
