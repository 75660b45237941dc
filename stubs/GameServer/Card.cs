// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's book of cards (tianshu). It lists every card of CardBase with the number owned, every
// group of CardDeck (active or not) and the card shop's goods (CardShop: the first entry of
// autoRefresh, "type,id,money type,price,discount": type 0 a card, 1 an item; money type 0 card
// essence, 1 ingots); a group is activated once its subCards are owned (its Status as State names
// it); a card bought or resolved
// (into its resolve count of card essence; all cards' spare copies at once, those the inactive
// groups of its aimGroup do not need) is pushed with GCSyncCardInfo; refreshing the shop
// costs the card_group_type constant's gold coins (constant3).
using System;
using System.Collections.Generic;
using AttributeDef;
using ItemDef;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public Dictionary<int, int> Cards = new Dictionary<int, int>();   // card id: number owned
        public HashSet<int> CardGroups = new HashSet<int>();             // the CardDeck rows active
        public HashSet<int> CardGoodsBought = new HashSet<int>();        // the CardShop rows bought
        public int CardEssence;
    }

    public class Cards : Area
    {
        // The card function is open on this server (GCGetCardInfoRet.OpenStatus).
        const int Open = 1;
        // The Dictionary texts the client shows for a refused request's retCode.
        const int MoneyShort = 301833, CardsShort = 301834, IngotShort = 300608;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGGetCardInfo m:
                    GCGetCardInfoRet info = new GCGetCardInfoRet();
                    info.RetCode = 0;
                    info.OpenStatus = Open;
                    foreach (int id in CardBase.m_dicValues.Keys)
                        info.AddCardItems(Card(role, id));
                    foreach (CardDeck row in CardDeck.m_dicValues.Values)
                        info.AddGroupItems(Group(role, row));
                    foreach (int id in CardShop.m_dicValues.Keys)
                    {
                        Msg_CardShopItem goods = new Msg_CardShopItem();
                        goods.Id = id;
                        goods.Index = 0;
                        goods.Status = role.CardGoodsBought.Contains(id) ? 1 : 0;
                        info.AddShopItems(goods);
                    }
                    info.NextHour = DateTime.Now.Hour + 1;
                    info.RefreshType = 0;
                    session.Send(info);
                    return true;
                case CGBuyCard m:
                    GCBuyCardRet buy = new GCBuyCardRet();
                    buy.RetCode = Buy(session, m.Id, buy);
                    buy.Grid = m.Grid;
                    session.Send(buy);
                    return true;
                case CGActiveCardGroup m:
                    CardDeck deck = Config.GetCardDeck(m.Id);
                    GCActiveCardGroupRet active = new GCActiveCardGroupRet();
                    active.Id = m.Id;
                    active.RetCode = deck != null && CanActivate(role, deck) ? 0 : CardsShort;
                    if (active.RetCode == 0)
                        role.CardGroups.Add(m.Id);
                    session.Send(active);
                    return true;
                case CGResoveCard m:
                    GCResoveCardRet resolve = new GCResoveCardRet();
                    resolve.ResolveType = m.ResolveType;
                    resolve.CardId = m.CardId;
                    Dictionary<int, int> resolved = new Dictionary<int, int>();
                    if (m.ResolveType == 1)
                        foreach (int id in CardBase.m_dicValues.Keys)
                            resolved[id] = Spare(role, id);
                    else
                        resolved[m.CardId] = Config.GetCardBase(m.CardId) != null && Owned(role, m.CardId) >= m.CardNum ? m.CardNum : 0;
                    int essence = 0;
                    foreach (KeyValuePair<int, int> cards in resolved)
                        essence += Config.GetCardBase(cards.Key).resolve * cards.Value;
                    resolve.RetCode = essence > 0 ? 0 : CardsShort;
                    if (resolve.RetCode == 0)
                    {
                        foreach (KeyValuePair<int, int> cards in resolved)
                            if (cards.Value > 0)
                                Change(session, cards.Key, -cards.Value);
                        SetEssence(session, role.CardEssence + essence);
                    }
                    session.Send(resolve);
                    return true;
                case CGRefreshCardShop m:
                    Constant price = Config.GetConstant("card_group_type");
                    GCRefreshCardShopRet refresh = new GCRefreshCardShopRet();
                    refresh.RetCode = price != null && Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, (int)price.constant3) ? 0 : IngotShort;
                    if (refresh.RetCode == 0)
                        role.CardGoodsBought.Clear();
                    foreach (int id in CardShop.m_dicValues.Keys)
                    {
                        Msg_CardShopItem goods = new Msg_CardShopItem();
                        goods.Id = id;
                        goods.Index = 0;
                        goods.Status = role.CardGoodsBought.Contains(id) ? 1 : 0;
                        refresh.AddShopItems(goods);
                    }
                    refresh.NextHour = DateTime.Now.Hour + 1;
                    refresh.RefreshType = 0;
                    session.Send(refresh);
                    return true;
            }
            return false;
        }

        /// <summary>Sells the shop row's goods for their price, once until the shop is refreshed.</summary>
        int Buy(Session session, int shopId, GCBuyCardRet buy)
        {
            Role role = session.Role;
            CardShop row = Config.GetCardShop(shopId);
            if (row == null || role.CardGoodsBought.Contains(shopId))
                return MoneyShort;
            string[] goods = row.autoRefresh.Split(';')[0].Split(',');
            int type = int.Parse(goods[0]), id = int.Parse(goods[1]), moneyType = int.Parse(goods[2]);
            int price = (int)Math.Ceiling(int.Parse(goods[3]) * int.Parse(goods[4]) / 100f);
            if (moneyType == 0)
            {
                if (role.CardEssence < price)
                    return MoneyShort;
                if (type == 1 && !Server.Area<Bag>().GiveItem(session, id, 1))
                    return Bag.BagFull;
                SetEssence(session, role.CardEssence - price);
            }
            else
            {
                if (Bag.Money(role, VirtualType.INGOT) < price)
                    return IngotShort;
                if (type == 1 && !Server.Area<Bag>().GiveItem(session, id, 1))
                    return Bag.BagFull;
                Server.Area<Bag>().TakeMoney(session, VirtualType.INGOT, price);
            }
            if (type == 0)
                Change(session, id, 1);
            role.CardGoodsBought.Add(shopId);
            buy.ShopId = id;
            return 0;
        }

        // A group active, to be activated (its cards owned) or not yet.
        static Msg_CardGroupItem Group(Role role, CardDeck deck)
        {
            Msg_CardGroupItem group = new Msg_CardGroupItem();
            group.Id = deck.id;
            group.Status = (int)(role.CardGroups.Contains(deck.id) ? State.Active : CanActivate(role, deck) ? State.UnActive : State.CantActive);
            return group;
        }

        static bool CanActivate(Role role, CardDeck deck)
        {
            return Array.TrueForAll(deck.subCards, id => id == 0 || Owned(role, id) > 0);
        }

        // The copies of a card beyond one for each group of its aimGroup not yet active.
        static int Spare(Role role, int cardId)
        {
            int needed = 0;
            foreach (int id in DConfig.GetIntArray(Config.GetCardBase(cardId).aimGroup))
                if (Config.GetCardDeck(id) != null && !role.CardGroups.Contains(id))
                    needed++;
            return Math.Max(0, Owned(role, cardId) - needed);
        }

        static int Owned(Role role, int cardId)
        {
            int num;
            return role.Cards.TryGetValue(cardId, out num) ? num : 0;
        }

        static Msg_CardItem Card(Role role, int cardId)
        {
            Msg_CardItem item = new Msg_CardItem();
            item.Id = cardId;
            item.Num = Owned(role, cardId);
            return item;
        }

        /// <summary>The role's count of a card changed by by, pushed with the groups it belongs to.</summary>
        public static void Change(Session session, int cardId, int by)
        {
            Role role = session.Role;
            role.Cards[cardId] = Owned(role, cardId) + by;
            GCSyncCardInfo sync = new GCSyncCardInfo();
            sync.AddNewCard(Card(role, cardId));
            foreach (CardDeck deck in CardDeck.m_dicValues.Values)
                if (Array.IndexOf(deck.subCards, cardId) >= 0)
                    sync.AddNewGroups(Group(role, deck));
            session.Send(sync);
        }

        public static void SetEssence(Session session, int essence)
        {
            session.Role.CardEssence = essence;
            GCUpdatePlayerCurInfo cur = new GCUpdatePlayerCurInfo();
            cur.AddNewInfo(GmCommands.Attr((int)AttrCurFlag.CURCARDESSENCE, essence));
            session.Send(cur);
        }
    }
}
