/*
 * Holds Bundles rows of seven columns, with id, pos, memType and poolSlotID as ints and res, path
 * and ext as strings, and caches them in a static dictionary keyed by id. A caller runs the GetSql
 * query, hands the reader to ReadData, and looks entries up with GetData, which returns null for
 * an unknown id. ReadData returns false and stops reading at the first id already cached.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class Bundles
{


    //ID
    public int id;
    //资源名
    public string res;
    //路径
    public string path;
    //后缀
    public string ext;
    //位置
    public int pos;
    //内存类型
    public int memType;
    public int poolSlotID;


	
	public Bundles() { }
	
	//ID
	public int GetId(){ return id; }
    public void SetId(int value) {  id=value; }
    public int getId() { return id; }

	//资源名
	public String GetRes(){ return res; }
    public void SetRes(String value) {  res=value; }
    public String getRes() { return res; }

	//路径
	public String GetPath(){ return path; }
    public void SetPath(String value) {  path=value; }
    public String getPath() { return path; }

	//后缀
	public String GetExt(){ return ext; }
    public void SetExt(String value) {  ext=value; }
    public String getExt() { return ext; }

	//位置
	public int GetPos(){ return pos; }
    public void SetPos(int value) {  pos=value; }
    public int getPos() { return pos; }

	//内存类型
	public int GetMemType(){ return memType; }
    public void SetMemType(int value) {  memType=value; }
    public int getMemType() { return memType; }

	public int GetPoolSlotID(){ return poolSlotID; }
    public void SetPoolSlotID(int value) {  poolSlotID=value; }
    public int getPoolSlotID() { return poolSlotID; }






	
	/// <summary>
	/// Shared by every caller and never cleared here, so loading the same table twice returns false
	/// at the first existing id.
	/// </summary>
	public static Dictionary<int,Bundles> m_dicValues = new Dictionary<int,Bundles>();

	public static bool ReadData( IDataReader pReader )
	{

		while(pReader.Read())
		{
			Bundles pInfo = new Bundles();

			//ID

			pInfo.SetId(pReader.GetInt32(0));
			//资源名

			pInfo.SetRes(pReader.GetString(1));
			//路径

			pInfo.SetPath(pReader.GetString(2));
			//后缀

			pInfo.SetExt(pReader.GetString(3));
			//位置

			pInfo.SetPos(pReader.GetInt32(4));
			//内存类型

			pInfo.SetMemType(pReader.GetInt32(5));

			// poolSlotID is ordinal 6, the last column in GetSql. Adding a column means appending
			// it there and reading it at ordinal 7.
			pInfo.SetPoolSlotID(pReader.GetInt32(6));

			
			//as the key
			int nKey = pReader.GetInt32(0);
			// Example: ids 1, 2, 2 store 1 and 2 and return false on the third row, leaving both
			// entries in place.
			if( m_dicValues.ContainsKey(nKey) )  return false;
			m_dicValues.Add( nKey, pInfo );
		}
		
		return true;		
	}
	
	public static Bundles GetData( int nKey )
	{
		Bundles pInfo;
		m_dicValues.TryGetValue(nKey, out pInfo);
		return pInfo;
	}
	
	public static string GetSql()
	{
		// The names are listed in the exact order ReadData reads ordinals 0 to 6.
		string sql = "select id,res,path,ext,pos,memType,poolSlotID from Bundles;";
		return sql;
		
	}
}
