// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's skills. CGUpdateSkill raises a skill to its next level (the SkillBase row its aftSkill
// names) for the costs its row asks (money, spirit, an item, taken from the role); CGChangeSkill puts
// skills into the equip slots that the role's level has opened (Constant skill_open_level). A skill
// that a level gained in battle opens goes into the next free slot, and the client is told
// (GCChangeSkillRet's State, which opens OpenSkillPanel).
using ItemDef;
using selnero.message;

namespace GameServer
{
    public class Skill : Area
    {
        // The codes the client shows as the Dictionary words them (PlayerSkillPanel's own tips).
        const int FullLevel = 9601;
        const int LevelTooLow = 9602;
        const int NotEnoughMoney = 9603;
        const int NotEnoughSpirit = 9604;
        const int NotEnoughItems = 9605;
        const int SlotClosed = 9611;

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGUpdateSkill m:
                    {
                        GCUpdateSkillRet ret = new GCUpdateSkillRet();
                        ret.RetCode = LevelUp(session, m.SkillID);
                        ret.SkillId = ret.RetCode == 0 ? Config.GetSkillBase(m.SkillID).aftSkill : m.SkillID;
                        session.Send(ret);
                        return true;
                    }
                case CGChangeSkill m:
                    {
                        Role role = session.Role;
                        int code = 0;
                        foreach (Msg_ChangeSkillInfo info in m.skillInfoList)
                            if (code == 0)
                                code = CanEquip(role, info.Index, info.SkillId);
                        if (code == 0)
                            foreach (Msg_ChangeSkillInfo info in m.skillInfoList)
                                role.EquipSkills[info.Index] = info.SkillId;
                        Send(session, code, 0);
                        return true;
                    }
            }
            return false;
        }

        // The skill's next level for the costs of its row; 0, or the code of what the role lacks.
        int LevelUp(Session session, int skillId)
        {
            Role role = session.Role;
            SkillBase skill = Config.GetSkillBase(skillId);
            int index = role.Skills.IndexOf(skillId);
            SkillBase next = skill != null ? Config.GetSkillBase(skill.aftSkill) : null;
            if (index < 0 || next == null)
                return FullLevel;
            if (role.Level < skill.level || role.Level < next.level)
                return LevelTooLow;
            if (!Has(role, skill.costMoney, skill.moneyCount))
                return NotEnoughMoney;
            if (!Has(role, skill.costSpirit, skill.spiritCount))
                return NotEnoughSpirit;
            if (!Has(role, skill.costItem, skill.itemCount))
                return NotEnoughItems;
            Take(session, skill.costMoney, skill.moneyCount);
            Take(session, skill.costSpirit, skill.spiritCount);
            Take(session, skill.costItem, skill.itemCount);
            role.Skills[index] = next.id;
            for (int i = 0; i < role.EquipSkills.Length; i++)
                if (role.EquipSkills[i] == skillId)
                    role.EquipSkills[i] = next.id;
            return 0;
        }

        // Whether the role holds count of the item (money when the item is virtual); no item, no cost.
        static bool Has(Role role, int itemId, int count)
        {
            Item item = Config.GetItem(itemId);
            if (item == null || count <= 0)
                return true;
            int have = item.type == (int)ItemType.VIRTUAL ? Bag.Money(role, (VirtualType)item.subType) : Bag.Count(role, itemId);
            return have >= count;
        }

        void Take(Session session, int itemId, int count)
        {
            Item item = Config.GetItem(itemId);
            if (item == null || count <= 0)
                return;
            if (item.type == (int)ItemType.VIRTUAL)
                Server.Area<Bag>().TakeMoney(session, (VirtualType)item.subType, count);
            else
                Server.Area<Bag>().TakeItem(session, itemId, count);
        }

        // 0 when the role may put the skill (one of its own that can be dragged, or none) in a slot
        // its level has opened.
        static int CanEquip(Role role, int slot, int skillId)
        {
            if (slot < 0 || slot >= role.EquipSkills.Length)
                return SlotClosed;
            Constant open = Config.GetConstant("skill_open_level");
            if (open != null && slot < open.constant7.Length && role.Level < open.constant7[slot])
                return SlotClosed;
            if (skillId == 0)
                return 0;
            SkillBase skill = Config.GetSkillBase(skillId);
            if (skill == null || !role.Skills.Contains(skillId) || skill.isDragAble != 1)
                return SlotClosed;
            return role.Level < skill.level ? LevelTooLow : 0;
        }

        static void Send(Session session, int code, int opened)
        {
            GCChangeSkillRet ret = new GCChangeSkillRet();
            ret.RetCode = code;
            foreach (int id in session.Role.EquipSkills)
                ret.AddEquipSkillList(id);
            ret.State = opened;
            session.Send(ret);
        }

        /// <summary>
        /// The skills that the levels above fromLevel opened go into the free slots, and the client is
        /// told of each (OpenSkillPanel shows it).
        /// </summary>
        public void OpenSkills(Session session, int fromLevel)
        {
            Role role = session.Role;
            foreach (int id in role.Skills)
            {
                SkillBase skill = Config.GetSkillBase(id);
                if (skill == null || skill.isDragAble != 1 || skill.level <= fromLevel || skill.level > role.Level
                    || System.Array.IndexOf(role.EquipSkills, id) >= 0)
                    continue;
                int slot = System.Array.IndexOf(role.EquipSkills, 0);
                if (slot >= 0 && CanEquip(role, slot, id) == 0)
                    role.EquipSkills[slot] = id;
                Send(session, 0, id);
            }
        }
    }
}
