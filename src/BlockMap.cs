/*
 * Holds BlockMap rows of six columns, ints for id, x1 and x2 and strings for x0, x3 and x4, and
 * caches them by id in a static dictionary. ReadData fills it from a reader over the GetSql query,
 * stopping with false at a repeated id, and GetData returns the row or null. Each field has only a
 * Get and a Set method.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class BlockMap
{


    //地图id
    public int id;
    //地图名称
    public string x0;
    //场景类型
    public int x1;
    //房间类型
    public int x2;
    //备注信息
    public string x3;
    //服务器境
    public string x4;


	
	public BlockMap() { }
	
	//地图id
	public int GetId(){ return id; }
    public void SetId(int value) {  id=value; }

	//地图名称
	public String GetX0(){ return x0; }
    public void SetX0(String value) {  x0=value; }

	//场景类型
	public int GetX1(){ return x1; }
    public void SetX1(int value) {  x1=value; }

	//房间类型
	public int GetX2(){ return x2; }
    public void SetX2(int value) {  x2=value; }

	//备注信息
	public String GetX3(){ return x3; }
    public void SetX3(String value) {  x3=value; }

	//服务器境
	public String GetX4(){ return x4; }
    public void SetX4(String value) {  x4=value; }






	
	public static Dictionary<int,BlockMap> m_dicValues = new Dictionary<int,BlockMap>();

	public static bool ReadData( IDataReader pReader )
	{

		while(pReader.Read())
		{
			BlockMap pInfo = new BlockMap();

			//地图id

			pInfo.SetId(pReader.GetInt32(0));
			//地图名称

			pInfo.SetX0(pReader.GetString(1));
			//场景类型

			pInfo.SetX1(pReader.GetInt32(2));
			//房间类型

			pInfo.SetX2(pReader.GetInt32(3));
			//备注信息

			pInfo.SetX3(pReader.GetString(4));
			//服务器境

			pInfo.SetX4(pReader.GetString(5));


			
			//as the key
			int nKey = pReader.GetInt32(0);		
			// A repeated id returns false at once. Earlier rows stay cached and later rows are not
			// read.
			if( m_dicValues.ContainsKey(nKey) )  return false;
			m_dicValues.Add( nKey, pInfo );
		}
		
		return true;		
	}
	
	public static BlockMap GetData( int nKey )
	{
		BlockMap pInfo;
		m_dicValues.TryGetValue(nKey, out pInfo);
		return pInfo;
	}
	
	public static string GetSql()
	{
		// The column order id, x0, x1, x2, x3, x4 is the ordinal order 0 to 5 that ReadData relies
		// on.
		string sql = "select id,x0,x1,x2,x3,x4 from BlockMap;";
		return sql;
		
	}
}
