/*
 * Holds the GWGCMonster table in a static dictionary keyed by id. GetSql gives the query, ReadData
 * turns each row of its reader into an object and stores it, and GetData looks one up, returning
 * null when the id is absent. The position column is text, parsed by dbtool.GetIntArray with a
 * count of 3.
 */
using System.Collections.Generic;
using System.Text;

using System.Data;
public class GWGCMonster{
public int id;//序号
public string title;//标题
public int monsterId;//神秘副本的怪物ID
public int brushTime;//刷新时间
public int[] position = new int[3];//刷新坐标
	public GWGCMonster ()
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
	
	// monsterId
	public int GetMonsterId()
    {		
		return monsterId;
    }	
   
    public void SetMonsterId(int value)
    {
		monsterId = value;
    }
	
	public int getMonsterId()
    {		
		return monsterId;
    }
	
	// position
	public int[] GetPosition()
    {		
		return position;
    }
   
    public void SetPosition(string value)
    {
		position = dbtool.GetIntArray(value,3);
    }
	
	public int[] getPosition()
    {		
		return position;
    }
	
	// brushTime
	public int GetBrushTime()
    {		
		return brushTime;
    }	
   
    public void SetBrushTime(int value)
    {
		brushTime = value;
    }
	
	public int getBrushTime()
    {		
		return brushTime;
    }
	
	/// <summary>
	/// Ordinals follow GetSql, where position (3) comes before brushTime (4), although the fields
	/// are declared the other way round. Returns false at the first id already stored, keeping the
	/// rows added before it.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			GWGCMonster pObj = new GWGCMonster();
			
			pObj.SetId( pReader.GetInt32( 0 ) );
			pObj.SetTitle( pReader.GetString( 1 ) );
			pObj.SetMonsterId( pReader.GetInt32( 2 ) );
			pObj.SetPosition( pReader.GetString( 3 ) );
			pObj.SetBrushTime( pReader.GetInt32( 4 ) );
			
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, pObj);
		}
		
		return true;
	}
	
	public static GWGCMonster GetData(int nKey)
	{
		GWGCMonster pTmpConfig = null;
		
		m_dicValues.TryGetValue(nKey, out pTmpConfig);
		return pTmpConfig;
	}
	
	public static string GetSql()
	{
		return "select id,title,monsterId,position,brushTime from GWGCMonster;";
	}
	
	/// <summary>
	/// Static and filled only by ReadData.
	/// </summary>
	public static Dictionary<int, GWGCMonster> m_dicValues = new Dictionary<int, GWGCMonster>();
}
