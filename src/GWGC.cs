/*
 * Loads the rows of the GWGC table into a static dictionary keyed by id and answers lookups from
 * it. GetSql supplies the query. The caller runs it and passes the reader to ReadData, which
 * builds one object per row through the setters and adds it to m_dicValues. GetData then reads
 * from that shared dictionary. The ten monster columns arrive as strings and are parsed by
 * dbtool.GetIntArray, with 10 as its count argument.
 */
using System.Collections.Generic;
using System.Text;

using System.Data;
public class GWGC{
public int id;//序号
public string title;//标题
public int copySceneId;//副本场景
public int bossId;//神秘副本BOSS的ID
/// <summary>
/// A GWGC built by hand holds these 10-element arrays. For rows loaded by ReadData, SetMonster0 to
/// SetMonster9 replace each one with whatever dbtool.GetIntArray returns.
/// </summary>
public int[] monster0 = new int[10];//monster0
public int[] monster1 = new int[10];//monster1
public int[] monster2 = new int[10];//monster2
public int[] monster3 = new int[10];//monster3
public int[] monster4 = new int[10];//monster4
public int[] monster5 = new int[10];//monster5
public int[] monster6 = new int[10];//monster6
public int[] monster7 = new int[10];//monster7
public int[] monster8 = new int[10];//monster8
public int[] monster9 = new int[10];//monster9
	public GWGC ()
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
	
	/// <summary>
	/// Lower-case getters return the same field as the Get forms. Both spellings exist side by side
	/// for every column.
	/// </summary>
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
	
	// copySceneId
	public int GetCopySceneId()
    {		
		return copySceneId;
    }	
   
    public void SetCopySceneId(int value)
    {
		copySceneId = value;
    }
	
	public int getCopySceneId()
    {		
		return copySceneId;
    }
	
	// bossId
	public int GetBossId()
    {		
		return bossId;
    }	
   
    public void SetBossId(int value)
    {
		bossId = value;
    }
	
	public int getBossId()
    {		
		return bossId;
    }
	
	// monster0
	public int[] GetMonster0()
    {		
		return monster0;
    }
   
    /// <summary>
    /// Takes the raw column text rather than an array, so the parsing rule lives in
    /// dbtool.GetIntArray. The previous array is replaced, not filled in.
    /// </summary>
    public void SetMonster0(string value)
    {
		monster0 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster0()
    {		
		return monster0;
    }
	
	// monster1
	public int[] GetMonster1()
    {		
		return monster1;
    }
   
    public void SetMonster1(string value)
    {
		monster1 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster1()
    {		
		return monster1;
    }
	
	// monster2
	public int[] GetMonster2()
    {		
		return monster2;
    }
   
    public void SetMonster2(string value)
    {
		monster2 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster2()
    {		
		return monster2;
    }
	
	// monster3
	public int[] GetMonster3()
    {		
		return monster3;
    }
   
    public void SetMonster3(string value)
    {
		monster3 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster3()
    {		
		return monster3;
    }
	
	// monster4
	public int[] GetMonster4()
    {		
		return monster4;
    }
   
    public void SetMonster4(string value)
    {
		monster4 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster4()
    {		
		return monster4;
    }
	
	// monster5
	public int[] GetMonster5()
    {		
		return monster5;
    }
   
    public void SetMonster5(string value)
    {
		monster5 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster5()
    {		
		return monster5;
    }
	
	// monster6
	public int[] GetMonster6()
    {		
		return monster6;
    }
   
    public void SetMonster6(string value)
    {
		monster6 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster6()
    {		
		return monster6;
    }
	
	// monster7
	public int[] GetMonster7()
    {		
		return monster7;
    }
   
    public void SetMonster7(string value)
    {
		monster7 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster7()
    {		
		return monster7;
    }
	
	// monster8
	public int[] GetMonster8()
    {		
		return monster8;
    }
   
    public void SetMonster8(string value)
    {
		monster8 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster8()
    {		
		return monster8;
    }
	
	// monster9
	public int[] GetMonster9()
    {		
		return monster9;
    }
   
    public void SetMonster9(string value)
    {
		monster9 = dbtool.GetIntArray(value,10);
    }
	
	public int[] getMonster9()
    {		
		return monster9;
    }
	
	/// <summary>
	/// Reads every remaining row. Ordinals 0 to 13 follow the column order in GetSql, so the two
	/// must change together. Returns true when the reader runs out, and false as soon as a row's id
	/// is already in m_dicValues. On that early return, rows added before it stay in the dictionary
	/// and later rows are left unread. Because the dictionary is static, running ReadData twice
	/// over the same table returns false at the first row.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			GWGC pObj = new GWGC();
			
			pObj.SetId( pReader.GetInt32( 0 ) );
			pObj.SetTitle( pReader.GetString( 1 ) );
			pObj.SetCopySceneId( pReader.GetInt32( 2 ) );
			pObj.SetBossId( pReader.GetInt32( 3 ) );
			pObj.SetMonster0( pReader.GetString( 4 ) );
			pObj.SetMonster1( pReader.GetString( 5 ) );
			pObj.SetMonster2( pReader.GetString( 6 ) );
			pObj.SetMonster3( pReader.GetString( 7 ) );
			pObj.SetMonster4( pReader.GetString( 8 ) );
			pObj.SetMonster5( pReader.GetString( 9 ) );
			pObj.SetMonster6( pReader.GetString( 10 ) );
			pObj.SetMonster7( pReader.GetString( 11 ) );
			pObj.SetMonster8( pReader.GetString( 12 ) );
			pObj.SetMonster9( pReader.GetString( 13 ) );
			
			// The key is read again from column 0, the same value passed to SetId, so at insertion
			// the dictionary key equals pObj.id.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, pObj);
		}
		
		return true;
	}
	
	public static GWGC GetData(int nKey)
	{
		GWGC pTmpConfig = null;
		
		// TryGetValue leaves pTmpConfig null when the key is absent, so callers get null for an
		// unknown id instead of an exception.
		m_dicValues.TryGetValue(nKey, out pTmpConfig);
		return pTmpConfig;
	}
	
	public static string GetSql()
	{
		return "select id,title,copySceneId,bossId,monster0,monster1,monster2,monster3,monster4,monster5,monster6,monster7,monster8,monster9 from GWGC;";
	}
	
	/// <summary>
	/// Shared by all callers and never cleared here. It stays empty until ReadData runs.
	/// </summary>
	public static Dictionary<int, GWGC> m_dicValues = new Dictionary<int, GWGC>();
}
