/*
 * Loads the ItemGet table into a static dictionary keyed by item id. GetSql provides the query,
 * ReadData maps each reader row to an ItemGet by column ordinal and stores it, and GetData returns
 * the stored object or null. Every column is stored as read, including ingotShopId, which stays a
 * string rather than being parsed into numbers.
 */
using System.Collections.Generic;
using System.Text;

using System.Data;
public class ItemGet{
public int id;//物品ID
public string describe;//描述
public string name;//名称
/// <summary>
/// Held as text, unlike the int copy and shop ids below. This class does not split or convert it.
/// </summary>
public string ingotShopId;//元宝商店商品ID
public int copyId1;//副本1
public int copyId2;//副本2
public int copyId3;//副本3
public int copyId4;//副本4
public int shopId;//商店
	public ItemGet ()
	{	
		
	}

	// id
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
	
	// describe
	public string GetDescribe()
    {		
		return describe;
    }	
   
    public void SetDescribe(string value)
    {
		describe = value;
    }
	
	public string getDescribe()
    {		
		return describe;
    }
	
	// name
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
	
	// ingotShopId
	public string GetIngotShopId()
    {		
		return ingotShopId;
    }	
   
    public void SetIngotShopId(string value)
    {
		ingotShopId = value;
    }
	
	public string getIngotShopId()
    {		
		return ingotShopId;
    }
	
	// copyId1
	public int GetCopyId1()
    {		
		return copyId1;
    }	
   
    public void SetCopyId1(int value)
    {
		copyId1 = value;
    }
	
	public int getCopyId1()
    {		
		return copyId1;
    }
	
	// copyId2
	public int GetCopyId2()
    {		
		return copyId2;
    }	
   
    public void SetCopyId2(int value)
    {
		copyId2 = value;
    }
	
	public int getCopyId2()
    {		
		return copyId2;
    }
	
	// copyId3
	public int GetCopyId3()
    {		
		return copyId3;
    }	
   
    public void SetCopyId3(int value)
    {
		copyId3 = value;
    }
	
	public int getCopyId3()
    {		
		return copyId3;
    }
	
	// copyId4
	public int GetCopyId4()
    {		
		return copyId4;
    }	
   
    public void SetCopyId4(int value)
    {
		copyId4 = value;
    }
	
	public int getCopyId4()
    {		
		return copyId4;
    }
	
	// shopId
	public int GetShopId()
    {		
		return shopId;
    }	
   
    public void SetShopId(int value)
    {
		shopId = value;
    }
	
	public int getShopId()
    {		
		return shopId;
    }
	
	/// <summary>
	/// Ordinals 0 to 8 follow the select list in GetSql. Returns true when the reader is exhausted
	/// and false at the first id already present. On that false return, earlier rows stay stored
	/// and later ones are left unread.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			ItemGet pObj = new ItemGet();
			
			pObj.SetId( pReader.GetInt32( 0 ) );
			pObj.SetDescribe( pReader.GetString( 1 ) );
			pObj.SetName( pReader.GetString( 2 ) );
			pObj.SetIngotShopId( pReader.GetString( 3 ) );
			pObj.SetCopyId1( pReader.GetInt32( 4 ) );
			pObj.SetCopyId2( pReader.GetInt32( 5 ) );
			pObj.SetCopyId3( pReader.GetInt32( 6 ) );
			pObj.SetCopyId4( pReader.GetInt32( 7 ) );
			pObj.SetShopId( pReader.GetInt32( 8 ) );
			
			// Uses column 0, the same value given to SetId, as the dictionary key.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, pObj);
		}
		
		return true;
	}
	
	public static ItemGet GetData(int nKey)
	{
		ItemGet pTmpConfig = null;
		
		// Unknown ids give null.
		m_dicValues.TryGetValue(nKey, out pTmpConfig);
		return pTmpConfig;
	}
	
	public static string GetSql()
	{
		return "select id,describe,name,ingotShopId,copyId1,copyId2,copyId3,copyId4,shopId from ItemGet;";
	}
	
	/// <summary>
	/// Shared static store, filled only by ReadData.
	/// </summary>
	public static Dictionary<int, ItemGet> m_dicValues = new Dictionary<int, ItemGet>();
}
