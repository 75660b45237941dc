// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the auction house between players. A role puts a bag cell's items on sale at a price (the cell's
// items leave the bag; a tenth of the price is the fee), lists its own sales and takes them off;
// every role browses the others' sales by kind (AuctionPanel's six kinds) or by name, a page of 20,
// and buys one: the price goes from the buyer to the seller, the items to the buyer's bag, and the
// seller is told. The money is the one the client counts for it (PlayerControl.GetPlayerGold: gold).
using System;
using System.Collections.Generic;
using System.Linq;
using ItemDef;
using selnero.message;

namespace GameServer
{
    /// <summary>One sale of the auction house.</summary>
    public class Sale
    {
        public long ItemGuid;
        public int TemplateId;
        public int Count;
        public int Price;
        public Role Seller;
        public DateTime Until;
    }

    public class Auction : Area
    {
        // AuctionManager's limits: sales of one role, a page of the list; AuctionPutOnPanel's lowest price.
        const int MaxSales = AuctionManager.Max_PutOnSale_Num, Page = AuctionManager.Max_AuctionItem_Num, MinPrice = 2;
        static readonly TimeSpan Lasts = TimeSpan.FromHours(24);
        // GCPutOffSaleRet's reasons (AuctionManager.OnPutOffSaleHandle): taken off, bought.
        const int TakenOff = 0, Bought = 1;
        // Dictionary texts of the refusals: not on sale (gone, or one's own), may not be sold, sales full.
        const int NotOnSale = 8710, NotForSale = 8711, SalesFull = 8712, PriceTooLow = 4023, GoldShort = 9556, BagFull = 9732;

        readonly List<Sale> m_sales = new List<Sale>();
        long m_nextGuid = 1;

        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGPutOnSaleList m:
                    GCPutOnSaleListRet mine = new GCPutOnSaleListRet();
                    mine.RetCode = 0;
                    foreach (Sale sale in m_sales.Where(s => s.Seller == role))
                        mine.AddPutOnSaleList(Own(sale));
                    session.Send(mine);
                    return true;
                case CGPutOnSale m:
                    Sale put;
                    GCPutOnSaleRet on = new GCPutOnSaleRet();
                    on.RetCode = PutOn(session, m.ItemGuid, m.Price, m.StackCount, out put);
                    if (put != null)
                        on.PutOnSaleItem = Own(put);
                    session.Send(on);
                    return true;
                case CGPutOffSale m:
                    Sale off = m_sales.Find(s => s.ItemGuid == m.ItemGuid && s.Seller == role);
                    GCPutOffSaleRet taken = new GCPutOffSaleRet();
                    taken.ItemGuid = m.ItemGuid;
                    taken.PutOffReason = TakenOff;
                    taken.RetCode = off == null ? NotOnSale : !Server.Area<Bag>().GiveItem(session, off.TemplateId, off.Count) ? BagFull : 0;
                    if (taken.RetCode == 0)
                        m_sales.Remove(off);
                    session.Send(taken);
                    return true;
                case CGBuyAuctionItem m:
                    GCBuyAuctionItemRet buy = new GCBuyAuctionItemRet();
                    buy.RetCode = Buy(session, m.ItemGuid);
                    session.Send(buy);
                    return true;
                case CGAskAuctionSaleList m:
                    int kind = m.Info.AuctionItemType;
                    GCAskAuctionSaleListRet list = new GCAskAuctionSaleListRet();
                    List<Sale> found = Found(role, s => kind <= 0 || Kind(Config.GetItem(s.TemplateId)) == kind, m.Info.Quality, m.Info.SortType);
                    list.RetCode = 0;
                    list.MaxItemCount = found.Count;
                    list.StartIndex = m.Info.StartIndex;
                    foreach (Sale sale in found.Skip(m.Info.StartIndex).Take(Page))
                        list.AddSaleItemList(Info(sale));
                    session.Send(list);
                    return true;
                case CGSearchAuctionList m:
                    string name = m.Info.Name ?? string.Empty;
                    GCSearchAuctionListRet search = new GCSearchAuctionListRet();
                    found = Found(role, s => Config.GetItem(s.TemplateId).name.Contains(name), m.Info.Quality, m.Info.SortType);
                    search.RetCode = 0;
                    search.MaxItemCount = found.Count;
                    search.StartIndex = m.Info.StartIndex;
                    foreach (Sale sale in found.Skip(m.Info.StartIndex).Take(Page))
                        search.AddSaleItemList(Info(sale));
                    session.Send(search);
                    return true;
            }
            return false;
        }

        // AuctionPanel's kinds: 1 weapons, 2 armour, 3 ornaments (equipment by its subType), 4 drugs, 5 materials, 6 the rest.
        static int Kind(Item item)
        {
            if (item.type == (int)ItemType.EQUIP)
                return item.subType == 0 ? 1 : item.subType <= 5 ? 2 : 3;
            return item.type == 5 ? 4 : item.type == 7 ? 5 : 6;
        }

        // The others' sales that match, of the quality button chosen (0 all), in the order chosen
        // (AuctionPanel's sortType: 1-2 level, 3-4 count, 5-6 price, each way).
        List<Sale> Found(Role viewer, Func<Sale, bool> match, int quality, int sortType)
        {
            IEnumerable<Sale> found = m_sales.Where(s => s.Seller != viewer && match(s)
                && (quality <= 0 || Config.GetItem(s.TemplateId).quality == quality));
            Func<Sale, int> key = sortType <= 2 ? s => Config.GetItem(s.TemplateId).level : sortType <= 4 ? s => s.Count : (Func<Sale, int>)(s => s.Price);
            if (sortType > 0)
                found = sortType % 2 == 1 ? found.OrderBy(key) : found.OrderByDescending(key);
            return found.ToList();
        }

        static Msg_PutOnSaleItem Own(Sale sale)
        {
            Msg_PutOnSaleItem item = new Msg_PutOnSaleItem();
            item.ItemGuid = sale.ItemGuid;
            item.ItemId = sale.TemplateId;
            item.Price = sale.Price;
            item.StackCount = sale.Count;
            item.ProTime = (long)Math.Max(0, (sale.Until - DateTime.UtcNow).TotalMilliseconds);
            return item;
        }

        static Msg_SaleItemInfo Info(Sale sale)
        {
            Msg_SaleItemInfo item = new Msg_SaleItemInfo();
            item.PlayerGuid = sale.Seller.Guid;
            item.PlayerAccountId = sale.Seller.AccountId;
            item.PlayerName = sale.Seller.Name;
            item.ItemGuid = sale.ItemGuid;
            item.ItemId = sale.TemplateId;
            item.Price = sale.Price;
            item.StackCount = sale.Count;
            return item;
        }

        /// <summary>Puts count of a bag cell's items on sale (not bound), the fee paid; 0, else the refusal's code.</summary>
        public int PutOn(Session session, long itemId, int price, int count, out Sale sale)
        {
            sale = null;
            Role role = session.Role;
            BagItem cell = Bag.Find(role, itemId);
            if (cell == null || cell.Bound || count <= 0 || count > cell.Count)
                return NotForSale;
            if (price < MinPrice)
                return PriceTooLow;
            if (m_sales.Count(s => s.Seller == role) >= MaxSales)
                return SalesFull;
            int fee = (int)Math.Ceiling(price * 0.1);
            if (!Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, fee))
                return GoldShort;
            sale = new Sale { ItemGuid = m_nextGuid++, TemplateId = cell.TemplateId, Count = count, Price = price, Seller = role, Until = DateTime.UtcNow + Lasts };
            Server.Area<Bag>().TakeItem(session, itemId, count);
            m_sales.Add(sale);
            return 0;
        }

        /// <summary>Buys another role's sale: its price to the seller, its items into the bag; 0, else the refusal's code.</summary>
        public int Buy(Session session, long itemGuid)
        {
            Sale sale = m_sales.Find(s => s.ItemGuid == itemGuid);
            if (sale == null || sale.Seller == session.Role)
                return NotOnSale;
            if (session.Role.Gold < sale.Price)
                return GoldShort;
            if (!Server.Area<Bag>().GiveItem(session, sale.TemplateId, sale.Count))
                return BagFull;
            Server.Area<Bag>().TakeMoney(session, VirtualType.COIN, sale.Price);
            m_sales.Remove(sale);
            Session seller = Server.SessionOf(sale.Seller.PlayerId);
            if (seller == null)
            {
                sale.Seller.Gold += sale.Price;
                return 0;
            }
            Server.Area<Bag>().GiveMoney(seller, VirtualType.COIN, sale.Price);
            GCPutOffSaleRet sold = new GCPutOffSaleRet();
            sold.RetCode = 0;
            sold.ItemGuid = sale.ItemGuid;
            sold.PutOffReason = Bought;
            seller.Send(sold);
            return 0;
        }
    }
}
