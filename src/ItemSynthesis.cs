/*
 * Loads the ItemSynthesis table into a static dictionary keyed by id. GetSql names the columns,
 * ReadData reads each row by ordinal into a new ItemSynthesis and adds it, and GetData fetches one
 * or returns null. The product, three material and cost columns arrive as text and are parsed by
 * dbtool.GetIntArray with a count of 2. The three replaceMaterial columns are single ints.
 */
using System.Collections.Generic;
using System.Text;

using System.Data;
public class ItemSynthesis{
public int id;//序号
public string title;//标题
public string describe;//描述
public int replaceMaterial1;//替代材料1
public int replaceMaterial2;//替代材料2
public int replaceMaterial3;//替代材料3
/// <summary>
/// These five arrays start with 2 elements. For rows loaded by ReadData, each is replaced by the
/// array dbtool.GetIntArray returns.
/// </summary>
public int[] composeItem = new int[2];//合成产物
public int[] composeMaterial1 = new int[2];//合成材料1
public int[] composeMaterial2 = new int[2];//合成材料2
public int[] composeMaterial3 = new int[2];//合成材料3
public int[] cost = new int[2];//消耗
	public ItemSynthesis ()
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
	
	// title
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
	
	// composeItem
	public int[] GetComposeItem()
    {		
		return composeItem;
    }
   
    public void SetComposeItem(string value)
    {
		composeItem = dbtool.GetIntArray(value,2);
    }
	
	public int[] getComposeItem()
    {		
		return composeItem;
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
	
	// composeMaterial1
	public int[] GetComposeMaterial1()
    {		
		return composeMaterial1;
    }
   
    public void SetComposeMaterial1(string value)
    {
		composeMaterial1 = dbtool.GetIntArray(value,2);
    }
	
	public int[] getComposeMaterial1()
    {		
		return composeMaterial1;
    }
	
	// replaceMaterial1
	public int GetReplaceMaterial1()
    {		
		return replaceMaterial1;
    }	
   
    public void SetReplaceMaterial1(int value)
    {
		replaceMaterial1 = value;
    }
	
	public int getReplaceMaterial1()
    {		
		return replaceMaterial1;
    }
	
	// composeMaterial2
	public int[] GetComposeMaterial2()
    {		
		return composeMaterial2;
    }
   
    public void SetComposeMaterial2(string value)
    {
		composeMaterial2 = dbtool.GetIntArray(value,2);
    }
	
	public int[] getComposeMaterial2()
    {		
		return composeMaterial2;
    }
	
	// replaceMaterial2
	public int GetReplaceMaterial2()
    {		
		return replaceMaterial2;
    }	
   
    public void SetReplaceMaterial2(int value)
    {
		replaceMaterial2 = value;
    }
	
	public int getReplaceMaterial2()
    {		
		return replaceMaterial2;
    }
	
	// composeMaterial3
	public int[] GetComposeMaterial3()
    {		
		return composeMaterial3;
    }
   
    public void SetComposeMaterial3(string value)
    {
		composeMaterial3 = dbtool.GetIntArray(value,2);
    }
	
	public int[] getComposeMaterial3()
    {		
		return composeMaterial3;
    }
	
	// replaceMaterial3
	public int GetReplaceMaterial3()
    {		
		return replaceMaterial3;
    }	
   
    public void SetReplaceMaterial3(int value)
    {
		replaceMaterial3 = value;
    }
	
	public int getReplaceMaterial3()
    {		
		return replaceMaterial3;
    }
	
	// cost
	public int[] GetCost()
    {		
		return cost;
    }
   
    public void SetCost(string value)
    {
		cost = dbtool.GetIntArray(value,2);
    }
	
	public int[] getCost()
    {		
		return cost;
    }
	
	/// <summary>
	/// The ordinals follow GetSql, not the field declarations: composeItem is column 2, describe is
	/// column 3, and each composeMaterial is followed by its replaceMaterial. Returns false at the
	/// first duplicate id, with the rows before it already stored, and true when all rows are read.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			ItemSynthesis pObj = new ItemSynthesis();
			
			pObj.SetId( pReader.GetInt32( 0 ) );
			pObj.SetTitle( pReader.GetString( 1 ) );
			pObj.SetComposeItem( pReader.GetString( 2 ) );
			pObj.SetDescribe( pReader.GetString( 3 ) );
			pObj.SetComposeMaterial1( pReader.GetString( 4 ) );
			pObj.SetReplaceMaterial1( pReader.GetInt32( 5 ) );
			pObj.SetComposeMaterial2( pReader.GetString( 6 ) );
			pObj.SetReplaceMaterial2( pReader.GetInt32( 7 ) );
			pObj.SetComposeMaterial3( pReader.GetString( 8 ) );
			pObj.SetReplaceMaterial3( pReader.GetInt32( 9 ) );
			// cost is column 10, the last in the select list. A new column must go after it in
			// both GetSql and here, or the ordinals shift.
			pObj.SetCost( pReader.GetString( 10 ) );
			
			// The key is column 0, equal to the id just set.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, pObj);
		}
		
		return true;
	}
	
	public static ItemSynthesis GetData(int nKey)
	{
		ItemSynthesis pTmpConfig = null;
		
		// Returns null for an id that was not loaded.
		m_dicValues.TryGetValue(nKey, out pTmpConfig);
		return pTmpConfig;
	}
	
	public static string GetSql()
	{
		// ReadData's ordinals rely on the select order here.
		return "select id,title,composeItem,describe,composeMaterial1,replaceMaterial1,composeMaterial2,replaceMaterial2,composeMaterial3,replaceMaterial3,cost from ItemSynthesis;";
	}
	
	/// <summary>
	/// Static and shared; ReadData only ever adds to it.
	/// </summary>
	public static Dictionary<int, ItemSynthesis> m_dicValues = new Dictionary<int, ItemSynthesis>();
}
