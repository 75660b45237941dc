// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the gems inlaid in the worn equipment's slots (gemIndex: position * 5 + slot + 1). A slot opens at
// its GemInlay row's level (the role's career and the position) and takes the gem types the row
// lists, one of a kind a position; a gem levels up for GemLevelUpCost's gems (the inlaid one counts),
// the ones short paid in gold at its price.
using System.Collections.Generic;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        // The inlaid gems by gemIndex.
        public Dictionary<int, BagItem> Gems = new Dictionary<int, BagItem>();
    }

    public class Gems : Area
    {
        const int Slots = GemManager.ROLR_POSITION_GEM_NUM;
        // The Dictionary texts the client shows for a refused request's retCode.
        const int NotHere = 8821;
        const int TopLevel = 8826;
        const int GoldShort = 300112;

        public override bool Answer(Session session, PacketDistributed request)
        {
            switch (request)
            {
                case CGAskGem m:
                    session.Send(BodyGems(session.Role));
                    return true;
                case CGGemInlay m:
                    GCGemInlayRet inlay = new GCGemInlayRet();
                    inlay.RetCode = Inlay(session, m.InlayData.GemIndex, m.InlayData.ItemId);
                    if (inlay.RetCode == 0)
                        inlay.GemData = GemData(session.Role.Gems[m.InlayData.GemIndex], m.InlayData.GemIndex);
                    session.Send(inlay);
                    return true;
                case CGGemRecommendInlay m:
                    GCGemRecommendInlayRet recommend = new GCGemRecommendInlayRet();
                    foreach (Msg_InlayData data in m.inlayDataList)
                        if (recommend.RetCode == 0)
                            recommend.RetCode = Inlay(session, data.GemIndex, data.ItemId);
                    session.Send(recommend);
                    session.Send(BodyGems(session.Role));
                    return true;
                case CGGemRemove m:
                    GCGemRemoveRet remove = new GCGemRemoveRet();
                    remove.RetCode = Remove(session, m.GemIndex);
                    remove.GemIndex = m.GemIndex;
                    session.Send(remove);
                    return true;
                case CGGemLevelUp m:
                    GCGemLevelUpRet up = new GCGemLevelUpRet();
                    up.RetCode = LevelUp(session, m.ItemGuid);
                    session.Send(up);
                    if (up.RetCode == 0)
                        session.Send(BodyGems(session.Role));
                    return true;
            }
            return false;
        }

        internal static GCAskGemRet BodyGems(Role role)
        {
            Msg_BodyGemData body = new Msg_BodyGemData();
            foreach (KeyValuePair<int, BagItem> gem in role.Gems)
                body.AddItems(GemData(gem.Value, gem.Key));
            GCAskGemRet ret = new GCAskGemRet();
            ret.BodyGemData = body;
            return ret;
        }

        static Msg_GemData GemData(BagItem gem, int gemIndex)
        {
            Msg_GemData data = new Msg_GemData();
            data.SetItemId(gem.ItemId);
            data.SetTemplateId(gem.TemplateId);
            data.SetGemIndex(gemIndex);
            return data;
        }

        /// <summary>Puts one gem of a bag cell into the slot, if the slot is open to it.</summary>
        int Inlay(Session session, int gemIndex, long itemId)
        {
            Role role = session.Role;
            BagItem cell = Bag.Find(role, itemId);
            Gem gem = cell != null ? Config.GetGem(cell.TemplateId) : null;
            int pos = (gemIndex - 1) / Slots, slot = (gemIndex - 1) % Slots;
            if (gem == null || gemIndex < 1 || role.Gems.ContainsKey(gemIndex) || !Open(role, pos, slot, gem.gemType))
                return NotHere;
            for (int i = pos * Slots + 1; i <= (pos + 1) * Slots; i++)
            {
                BagItem other;
                if (role.Gems.TryGetValue(i, out other) && Config.GetItem(other.TemplateId).subType == Config.GetItem(cell.TemplateId).subType)
                    return NotHere;
            }
            Bag bag = Server.Area<Bag>();
            BagItem inlaid = new BagItem();
            inlaid.ItemId = cell.Count == 1 ? cell.ItemId : bag.NewItemId();
            inlaid.TemplateId = cell.TemplateId;
            inlaid.Count = 1;
            inlaid.Bound = cell.Bound;
            bag.TakeItem(session, itemId, 1);
            role.Gems[gemIndex] = inlaid;
            return 0;
        }

        /// <summary>Whether the role's career has the position's slot open at its level for the gem type.</summary>
        static bool Open(Role role, int pos, int slot, int gemType)
        {
            foreach (GemInlay row in GemInlay.m_dicValues.Values)
                if (row.careerId == role.CareerId && row.posId == pos && slot < row.inlayOpenLevel.Length
                    && row.inlayOpenLevel[slot] > 0 && row.inlayOpenLevel[slot] <= role.Level
                    && System.Array.IndexOf(row.inlayList, gemType) >= 0)
                    return true;
            return false;
        }

        /// <summary>Takes the slot's gem back into the bag; the bag's full tip when it has no room.</summary>
        int Remove(Session session, int gemIndex)
        {
            BagItem gem;
            if (!session.Role.Gems.TryGetValue(gemIndex, out gem))
                return NotHere;
            if (!Server.Area<Bag>().GiveItem(session, gem.TemplateId, 1))
                return Bag.BagFull;
            session.Role.Gems.Remove(gemIndex);
            return 0;
        }

        /// <summary>
        /// Raises a gem (inlaid or in the bag) to its next level for gemLevelUpCost's count of the
        /// cost gem, the inlaid one counted; those short are paid at gemPrice in gold.
        /// </summary>
        int LevelUp(Session session, long itemId)
        {
            Role role = session.Role;
            BagItem inlaid = null;
            foreach (BagItem g in role.Gems.Values)
                if (g.ItemId == itemId)
                    inlaid = g;
            BagItem cell = inlaid ?? Bag.Find(role, itemId);
            Gem gem = cell != null ? Config.GetGem(cell.TemplateId) : null;
            if (gem == null)
                return NotHere;
            if (gem.nextLevelGem == -1)
                return TopLevel;
            int need = gem.gemLevelUpCost[1] - (inlaid != null ? 1 : 0);
            int have = System.Math.Min(need, Bag.Count(role, gem.gemLevelUpCost[0]));
            int gold = (need - have) * gem.gemPrice;
            Bag bag = Server.Area<Bag>();
            if (!bag.TakeMoney(session, VirtualType.COIN, gold))
                return GoldShort;
            bag.TakeItem(session, gem.gemLevelUpCost[0], have);
            if (inlaid != null)
                inlaid.TemplateId = gem.nextLevelGem;
            else
                bag.GiveItem(session, gem.nextLevelGem, 1);
            return 0;
        }
    }
}
