/*
 * Loads the FlowerItem table into a static dictionary keyed by id and serves records by id through
 * GetData. ReadData walks the reader produced by the GetSql query, copying nine columns by ordinal
 * into a new record per row. All of these columns are plain integers or strings, so no text is
 * parsed into arrays here.
 */
using System.Collections.Generic;
using System.Data;

public class FlowerItem
{
    public int id;
    public string title;
    public string name;
    public int targetType;
    public int intimacy;
    public int charmValue;
    public int itemId;
    public int ingotShopId;
    public int flowerCount;

    public FlowerItem()
    {
    }
    public int GetId()
    {
        return id;
    }
    public void SetId(int value)
    {
        id = value;
    }
    public int getId()
    {
        return id;
    }
    public string GetTitle()
    {
        return title;
    }
    public void SetTitle(string value)
    {
        title = value;
    }
    public string getTitle()
    {
        return title;
    }
    public string GetName()
    {
        return name;
    }
    public void SetName(string value)
    {
        name = value;
    }
    public string getName()
    {
        return name;
    }
    public int GetTargetType()
    {
        return targetType;
    }
    public void SetTargetType(int value)
    {
        targetType = value;
    }
    public int getTargetType()
    {
        return targetType;
    }
    public int GetIntimacy()
    {
        return intimacy;
    }
    public void SetIntimacy(int value)
    {
        intimacy = value;
    }
    public int getIntimacy()
    {
        return intimacy;
    }
    public int GetCharmValue()
    {
        return charmValue;
    }
    public void SetCharmValue(int value)
    {
        charmValue = value;
    }
    public int getCharmValue()
    {
        return charmValue;
    }
    public int GetItemId()
    {
        return itemId;
    }
    public void SetItemId(int value)
    {
        itemId = value;
    }
    public int getItemId()
    {
        return itemId;
    }
    public int GetIngotShopId()
    {
        return ingotShopId;
    }
    public void SetIngotShopId(int value)
    {
        ingotShopId = value;
    }
    public int getIngotShopId()
    {
        return ingotShopId;
    }
    public int GetFlowerCount()
    {
        return flowerCount;
    }
    public void SetFlowerCount(int value)
    {
        flowerCount = value;
    }
    public int getFlowerCount()
    {
        return flowerCount;
    }

	/// <summary>
	/// This dictionary is static and never cleared in this class, so records persist across calls
	/// and a repeated load fails on the first id already present.
	/// </summary>
	public static Dictionary<int, FlowerItem> m_dicValues = new Dictionary<int, FlowerItem>();
	/// <summary>
	/// Column ordinals 0 to 8 follow the GetSql select list, so reordering either side puts values
	/// into the wrong fields.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			FlowerItem t = new FlowerItem();
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetName(pReader.GetString(2));
			t.SetTargetType(pReader.GetInt32(3));
			t.SetIntimacy(pReader.GetInt32(4));
			t.SetCharmValue(pReader.GetInt32(5));
			t.SetItemId(pReader.GetInt32(6));
			t.SetIngotShopId(pReader.GetInt32(7));
			t.SetFlowerCount(pReader.GetInt32(8));
			int nKey = pReader.GetInt32(0);
			// With ids 3, 5, 3, the first two rows are stored, the second 3 makes the method
			// return false, and later rows are not read.
			if(m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, t);
		}
		return true;
	}
	public static FlowerItem GetData(int nKey)
	{
		FlowerItem value;
		// A missing key leaves value at its default, so the caller gets null.
		m_dicValues.TryGetValue(nKey, out value);
		return value;
	}
	public static string GetSql()
	{
		// The nine columns here must match the order in which ReadData reads them.
		return "select id,title,name,targetType,intimacy,charmValue,itemId,ingotShopId,flowerCount from FlowerItem;";
	}
}
