/*
 * Loads the YuanbaoShop table into a static lookup. GetSql selects seventeen columns in a fixed
 * order. ReadData walks the reader, builds one YuanbaoShop per row through its setters by reading
 * each column at that position, and adds it under its id to m_dicValues, which GetData then reads.
 * The dictionary is shared and never emptied here, so it keeps every row from every ReadData call.
 * Loading the same table a second time stops at its first row, because that id is already present.
 * The select list in GetSql and the indices in ReadData must change together.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// One row of YuanbaoShop, an item sold in the ingot shop, kept by id in the shared static
/// m_dicValues. saleOn, saleOff, discountOn and discountOff are date strings.
/// </summary>
public class YuanbaoShop
{
    public int id;
    public int orderIndex;
    public int recommend;
    public int shopType;
    public int status;
    public int moneyType;
    public int mark;
    public int saleItem;
    public int oldPrice;
    public int newPrice;
    public int discountPrice;
    public string saleOn;
    public string saleOff;
    public string discountOn;
    public string discountOff;
    /// <summary>
    /// Two zeros until SetVipNeed replaces the array with whatever dbtool.GetIntArray builds from
    /// the column text, called with a length argument of 2; the getters hand out this same array
    /// object, so writing into the returned array changes the stored row.
    /// </summary>
    public int[] vipNeed = new int[2];
    public int[] limitCount = new int[2];
    public static Dictionary<int, YuanbaoShop> m_dicValues = new Dictionary<int, YuanbaoShop>();
    /// <summary>
    /// Every field has both a Get and a get accessor that return the same field, so either spelling
    /// gives the same value.
    /// </summary>
    public int GetId() { 
        return id;
    }

    public void SetId(int value) {
        id = value;
    }
    public int getId() { 
        return id;
    }


    public int GetOrderIndex() { 
        return orderIndex;
    }

    public void SetOrderIndex(int value) {
        orderIndex = value;
    }
    public int getOrderIndex() { 
        return orderIndex;
    }


    public int GetRecommend() { 
        return recommend;
    }

    public void SetRecommend(int value) {
        recommend = value;
    }
    public int getRecommend() { 
        return recommend;
    }


    public int GetShopType() { 
        return shopType;
    }

    public void SetShopType(int value) {
        shopType = value;
    }
    public int getShopType() { 
        return shopType;
    }


    public int GetStatus() { 
        return status;
    }

    public void SetStatus(int value) {
        status = value;
    }
    public int getStatus() { 
        return status;
    }


    public int GetMoneyType() { 
        return moneyType;
    }

    public void SetMoneyType(int value) {
        moneyType = value;
    }
    public int getMoneyType() { 
        return moneyType;
    }


    public int GetMark() { 
        return mark;
    }

    public void SetMark(int value) {
        mark = value;
    }
    public int getMark() { 
        return mark;
    }


    public int GetSaleItem() { 
        return saleItem;
    }

    public void SetSaleItem(int value) {
        saleItem = value;
    }
    public int getSaleItem() { 
        return saleItem;
    }


    public int GetOldPrice() { 
        return oldPrice;
    }

    public void SetOldPrice(int value) {
        oldPrice = value;
    }
    public int getOldPrice() { 
        return oldPrice;
    }


    public int GetNewPrice() { 
        return newPrice;
    }

    public void SetNewPrice(int value) {
        newPrice = value;
    }
    public int getNewPrice() { 
        return newPrice;
    }


    public int GetDiscountPrice() { 
        return discountPrice;
    }

    public void SetDiscountPrice(int value) {
        discountPrice = value;
    }
    public int getDiscountPrice() { 
        return discountPrice;
    }


    public string GetSaleOn() { 
        return saleOn;
    }

    public void SetSaleOn(string value) {
        saleOn = value;
    }
    public string getSaleOn() { 
        return saleOn;
    }


    public string GetSaleOff() { 
        return saleOff;
    }

    public void SetSaleOff(string value) {
        saleOff = value;
    }
    public string getSaleOff() { 
        return saleOff;
    }


    public string GetDiscountOn() { 
        return discountOn;
    }

    public void SetDiscountOn(string value) {
        discountOn = value;
    }
    public string getDiscountOn() { 
        return discountOn;
    }


    public string GetDiscountOff() { 
        return discountOff;
    }

    public void SetDiscountOff(string value) {
        discountOff = value;
    }
    public string getDiscountOff() { 
        return discountOff;
    }


    public int[] GetVipNeed() { 
        return vipNeed;
    }

    public void SetVipNeed(string value) {
        vipNeed = dbtool.GetIntArray(value, 2);
    }
    public int[] getVipNeed() { 
        return vipNeed;
    }


    public int[] GetLimitCount() { 
        return limitCount;
    }

    public void SetLimitCount(string value) {
        limitCount = dbtool.GetIntArray(value, 2);
    }
    public int[] getLimitCount() { 
        return limitCount;
    }


    /// <summary>
    /// Returns true once the reader is exhausted, including when it yields no rows at all; each row
    /// is fully built before its id is checked, so a duplicate's object is dropped and the reader
    /// is left positioned on that row.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
		while(pReader.Read()) {
            YuanbaoShop pTemp = new YuanbaoShop();
            pTemp.SetId(pReader.GetInt32(0));
            pTemp.SetOrderIndex(pReader.GetInt32(1));
            pTemp.SetRecommend(pReader.GetInt32(2));
            pTemp.SetShopType(pReader.GetInt32(3));
            pTemp.SetStatus(pReader.GetInt32(4));
            pTemp.SetMoneyType(pReader.GetInt32(5));
            pTemp.SetMark(pReader.GetInt32(6));
            pTemp.SetSaleItem(pReader.GetInt32(7));
            pTemp.SetOldPrice(pReader.GetInt32(8));
            pTemp.SetNewPrice(pReader.GetInt32(9));
            pTemp.SetDiscountPrice(pReader.GetInt32(10));
            pTemp.SetSaleOn(pReader.GetString(11));
            pTemp.SetSaleOff(pReader.GetString(12));
            pTemp.SetDiscountOn(pReader.GetString(13));
            pTemp.SetDiscountOff(pReader.GetString(14));
            pTemp.SetVipNeed(pReader.GetString(15));
            pTemp.SetLimitCount(pReader.GetString(16));
			// Column 0 is read again as the key, so the dictionary key always equals the id just
			// set on the row.
			int nKey = pReader.GetInt32(0);
            // A repeated id returns false, and rows added before it stay in the dictionary.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		return true;
    }

    /// <summary>
    /// TryGetValue leaves pData null for an unknown id, so for example GetData(5) before any row
    /// with id 5 has been loaded returns null rather than throwing.
    /// </summary>
    public static YuanbaoShop GetData(int nKey) {
        YuanbaoShop pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    /// <summary>
    /// The positions here, id at 0 through limitCount at 16, are the indices ReadData reads: saleOn
    /// to discountOff are read as strings at 11 to 14, and vipNeed and limitCount as strings at 15
    /// and 16 before being split into arrays.
    /// </summary>
    public static string GetSql() {
        return "select id,orderIndex,recommend,shopType,status,moneyType,mark,saleItem,oldPrice,newPrice,discountPrice,saleOn,saleOff,discountOn,discountOff,vipNeed,limitCount from YuanbaoShop;";
    }
}
