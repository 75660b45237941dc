// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's fabao (magic treasure). It answers CGGetFabaoInfo from the role's state, levels the
// fabao up (FabaoBase: itemCondition1's items give addExp, needExp makes the next row) or evolves it
// at sub-level 10 (FabaoEvolution: its level, items, baseRate and lucky), activates and levels its
// skills (FabaoSkill: gold and items, from the fabao's level; the first of each slot from the
// init_fabao_skills constant), sets the fabao shown and carries out "@@activefabao": the first fabao
// of the config (FabaoBase, lowest id) becomes the role's, pushed with GCActiveFabaoRet.
using System;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public int FabaoId;            // the FabaoBase row of the role's fabao; 0 none yet
        public int FabaoShowId, FabaoExp, FabaoLucky;
        public int[] FabaoSkills;      // each skill slot's FabaoSkill row; 0 not yet active
    }

    public class Fabao : Area
    {
        // GCGetFabaoInfoRet's RetCode when the role has no fabao yet (FabaoModelHandle).
        const int NoFabao = -1;
        // The Dictionary texts the client shows for a refused request's retCode.
        const int MaxLevel = 301404, ItemsShort = 301407, LevelShort = 300602;
        const int SkillMax = 9601, SkillGoldShort = 9603, SkillItemsShort = 9605, SkillFabaoLevelShort = 301408;
        readonly Random m_random = new Random();

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGGetFabaoInfo ask:
                    Session of = Server.SessionOf(ask.PlayerId);
                    Role owner = of != null ? of.Role : role;
                    GCGetFabaoInfoRet ret = new GCGetFabaoInfoRet();
                    ret.RetCode = owner.FabaoId > 0 ? 0 : NoFabao;
                    ret.PlayerId = owner.PlayerId;
                    if (owner.FabaoId > 0)
                        ret.FabaoInfo = Info(owner);
                    session.Send(ret);
                    return true;
                case CGFabaoLevelUpOrEvolution m when role.FabaoId > 0:
                    GCFabaoLevelUpOrEvolutionRet up = new GCFabaoLevelUpOrEvolutionRet();
                    up.RetCode = LevelUp(session, up);
                    up.FabaoInfo = Info(role);
                    session.Send(up);
                    return true;
                case CGActiveOrLevelUpFabaoSkill m when role.FabaoId > 0:
                    GCActiveOrLevelUpFabaoSkillRet skill = new GCActiveOrLevelUpFabaoSkillRet();
                    skill.Index = m.Index;
                    skill.RetCode = SkillUp(session, m.Index);
                    skill.FabaoSkillId = Skills(role)[m.Index];
                    session.Send(skill);
                    return true;
                case CGFabaoShow m when role.FabaoId > 0:
                    FabaoBase shown = Config.GetFabaoBase(m.FabaoId);
                    GCFabaoShowRet show = new GCFabaoShowRet();
                    show.RetCode = shown != null && shown.fabaoLevel <= Config.GetFabaoBase(role.FabaoId).fabaoLevel ? 0 : LevelShort;
                    show.FabaoId = m.FabaoId;
                    session.Send(show);
                    if (show.RetCode != 0)
                        return true;
                    role.FabaoShowId = m.FabaoId;
                    GCBroadcastFabao all = new GCBroadcastFabao();
                    all.PlayerId = role.PlayerId;
                    all.FabaoId = m.FabaoId;
                    foreach (Session other in Server.InGame)
                        if (other != session)
                            other.Send(all);
                    return true;
            }
            return false;
        }

        /// <summary>One level-up (exp from itemCondition1) or, at sub-level 10, one try to evolve.</summary>
        int LevelUp(Session session, GCFabaoLevelUpOrEvolutionRet up)
        {
            Role role = session.Role;
            Bag bag = Server.Area<Bag>();
            FabaoBase row = Config.GetFabaoBase(role.FabaoId);
            if (row.nextFabaoId == -1)
                return MaxLevel;
            if (row.fabaoSubLvl == 10)
            {
                FabaoEvolution evolution = Config.GetFabaoEvolution(row.fabaoLevel);
                if (role.Level < evolution.upgradeLevel)
                    return LevelShort;
                if (!bag.TakeItem(session, evolution.upgradeCondition[0], evolution.upgradeCondition[2]))
                    return ItemsShort;
                if (m_random.Next(10000) < evolution.baseRate || role.FabaoLucky + evolution.addLucky >= evolution.luckyExchange * 100)
                {
                    role.FabaoId = row.nextFabaoId;
                    role.FabaoLucky = 0;
                }
                else
                    role.FabaoLucky += evolution.addLucky;
                return 0;
            }
            if (!bag.TakeItem(session, row.itemCondition1[0], row.itemCondition1[2]))
                return ItemsShort;
            up.IsDouble = m_random.Next(10000) < row.doubleRate ? 1 : 0;
            role.FabaoExp += row.addExp * (1 + up.IsDouble);
            while (row.nextFabaoId != -1 && row.fabaoSubLvl != 10 && role.FabaoExp >= row.needExp)
            {
                role.FabaoExp -= row.needExp;
                role.FabaoId = row.nextFabaoId;
                row = Config.GetFabaoBase(role.FabaoId);
            }
            return 0;
        }

        /// <summary>Activates the slot's first skill or raises it to its next, for its gold and items.</summary>
        int SkillUp(Session session, int index)
        {
            Role role = session.Role;
            int[] skills = Skills(role);
            int next = skills[index] > 0 ? Config.GetFabaoSkill(skills[index]).next : InitSkills()[index];
            FabaoSkill row = Config.GetFabaoSkill(next);
            if (row == null)
                return SkillMax;
            if (Config.GetFabaoBase(role.FabaoId).fabaoLevel < row.skillOpenLevel)
                return SkillFabaoLevelShort;
            if (Bag.Money(role, VirtualType.COIN) < row.needMoneyNum)
                return SkillGoldShort;
            if (row.needItemNum[1] > 0 && Bag.Count(role, row.needItemNum[0]) < row.needItemNum[1])
                return SkillItemsShort;
            Bag bag = Server.Area<Bag>();
            bag.TakeMoney(session, VirtualType.COIN, row.needMoneyNum);
            if (row.needItemNum[1] > 0)
                bag.TakeItem(session, row.needItemNum[0], row.needItemNum[1]);
            skills[index] = next;
            return 0;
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
            role.FabaoShowId = role.FabaoId;
            GCActiveFabaoRet ret = new GCActiveFabaoRet();
            ret.FabaoInfo = Info(role);
            session.Send(ret);
            return true;
        }

        static int[] InitSkills()
        {
            Constant init = Config.GetConstant("init_fabao_skills");
            return init != null ? Array.FindAll(init.constant7, id => id > 0) : new int[0];
        }

        static int[] Skills(Role role)
        {
            if (role.FabaoSkills == null)
                role.FabaoSkills = new int[InitSkills().Length];
            return role.FabaoSkills;
        }

        static Msg_FabaoInfo Info(Role role)
        {
            Msg_FabaoInfo info = new Msg_FabaoInfo();
            info.FabaoId = role.FabaoId;
            info.ShowId = role.FabaoShowId;
            info.CurExp = role.FabaoExp;
            info.LuckyValue = role.FabaoLucky;
            foreach (int skill in Skills(role))
                info.AddSkillList(skill);
            return info;
        }
    }
}
