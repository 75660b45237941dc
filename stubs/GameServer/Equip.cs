// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// improving and taking apart equipment, by the rules the client shows: strengthening a worn item
// (StrengthenLevel's gold and material a try, its exp, the level rising once the exp reaches the
// step's baseExp scaled by EquipPlay strengthExpRate), refining it (EquipStar's material, its
// success rate raised by luck), inheriting one item's strengthening and stars into another (gold or
// bound ingots), resolving bag equipment into what its Item sells for (soldItem), and the random
// attributes (Equip randProperty1..: "type,min,max"): authenticated once for an identify scroll,
// washed anew for a wash stone (locked ones kept for lock stones) and the wash saved or dropped.
// What the worn items and the costume give is counted into the role's attributes on dress, take-off,
// strengthen and costume put-on (CountGear).
using System;
using System.Collections.Generic;
using AttributeDef;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // A wash's new attributes for the item with this id, until saved or dropped.
        public long WashedItemId;
        public List<int[]> Washed;
        // What the worn items and the costume add to the level's attributes (Attributes), by AttrType.
        public Dictionary<AttrType, int> Gear = new Dictionary<AttrType, int>();
    }

    public class EquipWorks : Area
    {
        // The Dictionary texts the client shows for a refused request's retCode.
        const int GoldShort = 300112;
        const int MaterialShort = 300644;
        const int FullLevel = 300627;
        const int RefineFull = 6809;
        const int RefineMaterialShort = 300645;
        const int InheritGoldShort = 300605;
        const int IngotShort = 300608;
        const int WornNotResolved = 9561;
        const int ScrollShort = 522304;
        const int WashStoneShort = 522307;
        const int LockStoneShort = 522311;
        // The materials the client names: identify scroll, wash stone, lock stone.
        const int IdentifyScroll = GameDefines.EquipAuthenItemID, WashStone = GameDefines.EquipWashItemID, LockStone = GameDefines.EquipWashLockItemID;
        // Attribute qualities run 1 to 5 over a value's range.
        const int Qualities = 5;

        static readonly Random s_random = new Random();

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGAskEquipStrength m:
                    GCAskEquipStrengthRet strengths = new GCAskEquipStrengthRet();
                    foreach (BagItem item in session.Role.Worn.Values)
                        strengths.AddStrengthData(StrengthData(item));
                    session.Send(strengths);
                    return true;
                case CGEquipStrength m:
                    Bag.Reply(session, Strengthen(session, m.ItemId, m.StrengthCount));
                    CountGear(session);
                    return true;
                case CGEquipStar m:
                    Bag.Reply(session, Refine(session, m.ItemId));
                    return true;
                case CGEquipInherit m:
                    Bag.Reply(session, Inherit(session, m.OriginItemId, m.TargetItemId, m.InheritType));
                    return true;
                case CGEquipResolve m:
                    GCEquipResolveRet resolve = new GCEquipResolveRet();
                    resolve.RetCode = Resolve(session, m.resolveIdListList);
                    session.Send(resolve);
                    return true;
                case CGEquipDisassemble m:
                    GCEquipDisassemble disassemble = new GCEquipDisassemble();
                    disassemble.RetCode = Resolve(session, new[] { m.ItemId });
                    session.Send(disassemble);
                    return true;
                case CGEquipAuthen m:
                    Bag.Reply(session, Authen(session, m.Guid));
                    return true;
                case CGEquipWash m:
                    Bag.Reply(session, Wash(session, m.Guid, m.LockState));
                    return true;
                case CGEquipWashSave m:
                    Bag.Reply(session, WashSave(session, m.Guid));
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Counts what the worn items' Equip rows give (flat values, raised by the StrengthenLevel
        /// row of the item's level as the forge shows them: attrIncRate per mille, and the level) and
        /// the costume's Fashion row for the career, into the role's attributes; the changed ones
        /// are pushed (GCRefreshPlayerBaseInfo), the combat power follows (Scene).
        /// </summary>
        public static void CountGear(Session session)
        {
            Role role = session.Role;
            Dictionary<AttrType, int> gear = new Dictionary<AttrType, int>();
            List<int[]> rows = new List<int[]>();
            foreach (BagItem item in role.Worn.Values)
            {
                Equip equip = Config.GetEquip(item.TemplateId);
                if (equip == null)
                    continue;
                StrengthenLevel raise = Config.GetStrengthenLevel(item.StrengthLevel + 1);
                foreach (string property in new[] { equip.property1, equip.property2, equip.property3, equip.property4, equip.property5, equip.property6, equip.property7, equip.property8 })
                {
                    int[] p = DConfig.GetIntArray(property);
                    if (p != null && p.Length == 3)
                        rows.Add(new[] { p[0], p[1], raise != null ? (int)Math.Floor((1 + raise.attrIncRate / 1000.0) * p[2] + item.StrengthLevel) : p[2] });
                }
            }
            Fashion costume = Config.GetFashion(role.FashionId);
            if (costume != null)
            {
                int[][] byCareer = { null, costume.jiankeAttr1, costume.gongshouAttr1, costume.qiangkeAttr1, costume.fashiAttr1 };
                int[][] byCareer2 = { null, costume.jiankeAttr2, costume.gongshouAttr2, costume.qiangkeAttr2, costume.fashiAttr2 };
                rows.Add(byCareer[role.CareerId]);
                rows.Add(byCareer2[role.CareerId]);
            }
            foreach (int[] p in rows)
                if (p != null && p.Length == 3 && p[0] > 0 && p[1] == 1)
                {
                    int sum;
                    gear.TryGetValue((AttrType)p[0], out sum);
                    gear[(AttrType)p[0]] = sum + p[2];
                }
            GCRefreshPlayerBaseInfo attrs = new GCRefreshPlayerBaseInfo();
            HashSet<AttrType> types = new HashSet<AttrType>(role.Gear.Keys);
            types.UnionWith(gear.Keys);
            foreach (AttrType type in types)
            {
                int was, now, value;
                role.Gear.TryGetValue(type, out was);
                gear.TryGetValue(type, out now);
                role.Attributes.TryGetValue(type, out value);
                if (now == was)
                    continue;
                role.Attributes[type] = value + now - was;
                attrs.AddBaseInfo(GmCommands.Attr((int)type, value + now - was));
            }
            role.Gear = gear;
            if (attrs.baseInfoCount > 0)
                session.Send(attrs);
        }

        static BagItem Worn(Role role, long itemId)
        {
            foreach (BagItem worn in role.Worn.Values)
                if (worn.ItemId == itemId)
                    return worn;
            return null;
        }

        /// <summary>
        /// Strengthens a worn item count times (1 or 10) while its gold and material last; one try
        /// short of them is refused, ten tries end with what they reached.
        /// </summary>
        GCEquipStrengthRet Strengthen(Session session, long itemId, int count)
        {
            BagItem item = Worn(session.Role, itemId);
            EquipPlay play = item != null ? Config.GetEquipPlay(item.TemplateId) : null;
            if (play == null)
                return null;
            Bag bag = Server.Area<Bag>();
            GCEquipStrengthRet ret = new GCEquipStrengthRet();
            for (int i = 0; i < Math.Max(1, count) && ret.RetCode == 0; i++)
            {
                StrengthenLevel step = Config.GetStrengthenLevel(item.StrengthLevel + 1);
                if (step == null || step.baseExp < 0)
                    ret.RetCode = FullLevel;
                else if (Bag.Money(session.Role, VirtualType.COIN) < step.needMoney)
                    ret.RetCode = GoldShort;
                else if (Bag.Count(session.Role, step.needItem[0]) < step.needItem[2])
                    ret.RetCode = MaterialShort;
                if (ret.RetCode != 0)
                    break;
                bag.TakeMoney(session, VirtualType.COIN, step.needMoney);
                bag.TakeItem(session, step.needItem[0], step.needItem[2]);
                item.Bound = true;
                item.StrengthExp += step.addExp;
                int need = StepExp(play, step);
                if (item.StrengthExp >= need)
                {
                    item.StrengthExp -= need;
                    item.StrengthLevel++;
                }
            }
            if (ret.RetCode != 0 && count <= 1)
                return ret;
            ret.StrengthData = StrengthData(item);
            ret.CritRate = 1;
            ret.CritCout = 0;
            return ret;
        }

        static int StepExp(EquipPlay play, StrengthenLevel step)
        {
            return (int)Math.Ceiling(play.strengthExpRate / 1000.0 * step.baseExp);
        }

        /// <summary>
        /// Raises a worn item's star for EquipStar's material: it succeeds at successRate (per
        /// mille) raised by luck (luckyExchange luck a percent point); a failure adds luck and may
        /// drop the star to fall2StarLevel at fallRate.
        /// </summary>
        GCEquipStarRet Refine(Session session, long itemId)
        {
            BagItem item = Worn(session.Role, itemId);
            EquipPlay play = item != null ? Config.GetEquipPlay(item.TemplateId) : null;
            if (play == null)
                return null;
            GCEquipStarRet ret = new GCEquipStarRet();
            EquipStar star = Config.GetEquipStar(item.StarLevel + 1);
            if (item.StarLevel >= play.refineMax || star == null)
                ret.RetCode = RefineFull;
            else if (!Server.Area<Bag>().TakeItem(session, star.itemCondition[0], star.itemCondition[2]))
                ret.RetCode = RefineMaterialShort;
            if (ret.RetCode != 0)
                return ret;
            int chance = star.successRate + item.Lucky * 10 / Math.Max(1, star.luckyExchange);
            if (s_random.Next(1000) < chance)
            {
                item.StarLevel++;
                item.Lucky = 0;
            }
            else
            {
                item.Lucky += star.addLucky;
                if (s_random.Next(1000) < star.fallRate)
                    item.StarLevel = star.fall2StarLevel;
            }
            item.Bound = true;
            ret.StarLevel = item.StarLevel;
            ret.CurrentLucky = item.Lucky;
            BagItem weapon;
            // A weapon's stars show on its model: the client puts on the weapon this names.
            ret.WeaStarLevel = session.Role.Worn.TryGetValue(0, out weapon) && weapon == item ? item.TemplateId : -1;
            return ret;
        }

        /// <summary>
        /// Moves one item's strengthening exp (80%, or all for bound ingots) and its stars (the
        /// higher, up to the target's refineMax) into another, paid in gold or bound ingots.
        /// </summary>
        GCEquipInheritRet Inherit(Session session, long originId, long targetId, int type)
        {
            Role role = session.Role;
            BagItem origin = Bag.FindEquip(role, originId), target = Bag.FindEquip(role, targetId);
            EquipPlay play = target != null && origin != null ? Config.GetEquipPlay(target.TemplateId) : null;
            if (play == null || origin == target)
                return null;
            int originExp = SumExp(origin), targetExp = SumExp(target);
            GCEquipInheritRet ret = new GCEquipInheritRet();
            Bag bag = Server.Area<Bag>();
            if (type == 0)
            {
                int gold = (int)Math.Ceiling(originExp * 0.25 + origin.StarLevel * origin.StarLevel * 1000);
                if (!bag.TakeMoney(session, VirtualType.COIN, gold))
                    ret.RetCode = InheritGoldShort;
            }
            else
            {
                int ingots = (int)Math.Ceiling(originExp * 0.2 / 400 + origin.StarLevel * origin.StarLevel * 2) * 20;
                if (role.Gold + role.BindBankMoney < ingots)
                    ret.RetCode = IngotShort;
                else
                {
                    int bound = Math.Min(ingots, role.BindBankMoney);
                    bag.TakeMoney(session, VirtualType.BINDINGOT, bound);
                    bag.TakeMoney(session, VirtualType.COIN, ingots - bound);
                }
            }
            if (ret.RetCode != 0)
                return ret;
            int afterExp = type == 0 ? (int)Math.Floor(originExp * 0.8 + targetExp) : originExp + targetExp;
            // The level the exp reaches, walked as the client's preview walks it.
            int total = 0, before = 0;
            target.StrengthLevel = 0;
            foreach (StrengthenLevel step in StrengthenLevel.m_dicValues.Values)
            {
                before = total;
                total += StepExp(play, step);
                if (afterExp < total || step.baseExp == -1)
                {
                    target.StrengthLevel = step.strengthLevel;
                    break;
                }
            }
            target.StrengthExp = Math.Max(0, afterExp - before);
            target.StarLevel = play.refineMax == 0 ? 0 : Math.Min(Math.Max(origin.StarLevel, target.StarLevel), play.refineMax);
            target.Bound = true;
            origin.StrengthLevel = origin.StrengthExp = origin.StarLevel = origin.Lucky = 0;
            ret.RetCode = 0;
            ret.StrengthDataOrigin = StrengthData(origin);
            ret.StrengthDataTarget = StrengthData(target);
            return ret;
        }

        /// <summary>An item's strengthening exp in all: its levels' steps and the exp past them.</summary>
        static int SumExp(BagItem item)
        {
            EquipPlay play = Config.GetEquipPlay(item.TemplateId);
            int exp = item.StrengthExp;
            foreach (StrengthenLevel step in StrengthenLevel.m_dicValues.Values)
                if (step.strengthLevel < item.StrengthLevel && play != null)
                    exp += StepExp(play, step);
            return exp;
        }

        /// <summary>
        /// Resolves bag equipment (none worn) into what each Item sells for: money of a currency
        /// (equipment essence ...) or items into the bag.
        /// </summary>
        int Resolve(Session session, IList<long> itemIds)
        {
            Role role = session.Role;
            List<BagItem> items = new List<BagItem>();
            foreach (long id in itemIds)
            {
                BagItem item = Bag.Find(role, id);
                Item row = item != null ? Config.GetItem(item.TemplateId) : null;
                if (row == null || row.type != (int)ItemType.EQUIP)
                    return WornNotResolved;
                items.Add(item);
            }
            Bag bag = Server.Area<Bag>();
            foreach (BagItem item in items)
            {
                Item row = Config.GetItem(item.TemplateId);
                bag.TakeItem(session, item.ItemId, item.Count);
                Item sold = Config.GetItem(row.soldItem);
                if (sold != null && sold.type == (int)ItemType.VIRTUAL)
                    bag.GiveMoney(session, (VirtualType)sold.subType, row.soldItemCount);
                else if (sold != null)
                    bag.GiveItem(session, sold.id, row.soldItemCount);
            }
            return 0;
        }

        /// <summary>Gives equipment of randPropertyGenType 3 its random attributes for an identify scroll.</summary>
        GCEquipAuthenRet Authen(Session session, long itemId)
        {
            BagItem item = Bag.FindEquip(session.Role, itemId);
            Equip equip = item != null ? Config.GetEquip(item.TemplateId) : null;
            if (equip == null || equip.randPropertyGenType != (int)EquipRandAttrGenType.Authen || item.RandAttrs.Count > 0)
                return null;
            GCEquipAuthenRet ret = new GCEquipAuthenRet();
            if (!Server.Area<Bag>().TakeItem(session, IdentifyScroll, 1))
            {
                ret.RetCode = ScrollShort;
                return ret;
            }
            item.RandAttrs = RandAttrs(equip, null, 0);
            item.Bound = true;
            ret.RetCode = 0;
            ret.ItemData = Bag.ItemData(item, Worn(session.Role, itemId) != null);
            return ret;
        }

        /// <summary>
        /// Rolls an item's random attributes anew for a wash stone, the locked ones (bits of
        /// lockState) kept for 3^(locks - 1) lock stones; the roll waits to be saved.
        /// </summary>
        GCEquipWashRet Wash(Session session, long itemId, int lockState)
        {
            Role role = session.Role;
            BagItem item = Bag.FindEquip(role, itemId);
            Equip equip = item != null ? Config.GetEquip(item.TemplateId) : null;
            if (equip == null || item.RandAttrs.Count == 0)
                return null;
            int locks = 0;
            for (int i = 0; i < item.RandAttrs.Count; i++)
                locks += (lockState >> i) & 1;
            int lockCost = locks == 0 ? 0 : (int)Math.Pow(3, locks - 1);
            GCEquipWashRet ret = new GCEquipWashRet();
            if (Bag.Count(role, WashStone) < 1)
                ret.RetCode = WashStoneShort;
            else if (Bag.Count(role, LockStone) < lockCost)
                ret.RetCode = LockStoneShort;
            if (ret.RetCode != 0)
                return ret;
            Bag bag = Server.Area<Bag>();
            bag.TakeItem(session, WashStone, 1);
            if (lockCost > 0)
                bag.TakeItem(session, LockStone, lockCost);
            role.WashedItemId = itemId;
            role.Washed = RandAttrs(equip, item.RandAttrs, lockState);
            BagItem washed = new BagItem();
            washed.ItemId = item.ItemId;
            washed.TemplateId = item.TemplateId;
            washed.Count = item.Count;
            washed.RandAttrs = role.Washed;
            washed.WashTimes = item.WashTimes + 1;
            washed.Bound = item.Bound;
            ret.RetCode = 0;
            ret.ItemData = Bag.ItemData(washed, Worn(role, itemId) != null);
            return ret;
        }

        /// <summary>Keeps the waiting wash's attributes on its item (a guid of -1 drops them: RetCode -1).</summary>
        GCEquipWashSaveRet WashSave(Session session, long itemId)
        {
            Role role = session.Role;
            GCEquipWashSaveRet ret = new GCEquipWashSaveRet();
            BagItem item = Bag.FindEquip(role, itemId);
            if (itemId == -1 || item == null || role.Washed == null || role.WashedItemId != itemId)
            {
                role.Washed = null;
                ret.RetCode = -1;
                return ret;
            }
            item.RandAttrs = role.Washed;
            item.WashTimes++;
            role.Washed = null;
            ret.RetCode = 0;
            ret.ItemData = Bag.ItemData(item, Worn(role, itemId) != null);
            return ret;
        }

        /// <summary>
        /// The attributes of Equip's randProperty rows ("type,min,max"), each a value in its range
        /// and the quality its place there gives; those whose bit of locks is set are kept from old.
        /// </summary>
        static List<int[]> RandAttrs(Equip equip, List<int[]> old, int locks)
        {
            string[] rows = { equip.randProperty1, equip.randProperty2, equip.randProperty3, equip.randProperty4, equip.randProperty5, equip.randProperty6 };
            List<int[]> attrs = new List<int[]>();
            for (int i = 0; i < Math.Min(equip.randPropertyCount, rows.Length); i++)
            {
                if (old != null && i < old.Count && ((locks >> i) & 1) == 1)
                {
                    attrs.Add(old[i]);
                    continue;
                }
                int[] range = DConfig.GetIntArray(rows[i]);
                if (range == null || range.Length < 3)
                    continue;
                int value = s_random.Next(range[1], range[2] + 1);
                int quality = range[2] > range[1] ? 1 + (value - range[1]) * (Qualities - 1) / (range[2] - range[1]) : Qualities;
                attrs.Add(new[] { range[0], 1, value, quality });
            }
            return attrs;
        }

        static Msg_StrengthData StrengthData(BagItem item)
        {
            Msg_StrengthData data = new Msg_StrengthData();
            data.ItemId = item.ItemId;
            data.StrengthLevel = item.StrengthLevel;
            data.StrengthCurExp = item.StrengthExp;
            data.StarLevel = item.StarLevel;
            return data;
        }
    }
}
