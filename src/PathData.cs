/*
 * Loads PathData rows, each holding a map, a path_id and a position, into a static dictionary
 * keyed by id. ReadData reads the four columns of GetSql's select by ordinal, and GetData looks
 * rows up by id.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/**
 *PathData.GetSql() 制作sqlite load语句
 *PathData.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class PathData
{
	public int id;
	public int GetId(){
		return id;
	}
	public void SetId(int value){
		id = value;
	}
	public int getId(){
		return id;
	}
	public int map;
	public int GetMap(){
		return map;
	}
	public void SetMap(int value){
		map = value;
	}
	public int getMap(){
		return map;
	}
	/// <summary>
	/// The field and the SQL column keep the name path_id, while its accessors are GetPathId and
	/// SetPathId. The dictionary is keyed by id, not path_id, so many rows may share one path_id.
	/// </summary>
	public int path_id;
	public int GetPathId(){
		return path_id;
	}
	public void SetPathId(int value){
		path_id = value;
	}
	public int getPathId(){
		return path_id;
	}
	public int[] pos= new int[3];
	public int[] GetPos(){
		return pos;
	}
	/// <summary>
	/// Replaces the three-element array with dbtool's parse of the pos column.
	/// </summary>
	public void SetPos(string value){
		pos = dbtool.GetIntArray(value, 3);
	}
	public int[] getPos(){
		return pos;
	}


	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			PathData t = new PathData();
			
			t.SetId(pReader.GetInt32(0));
			t.SetMap(pReader.GetInt32(1));
			t.SetPathId(pReader.GetInt32(2));
			t.SetPos(pReader.GetString(3));
			
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	public static PathData GetData(int nKey)
	{
		PathData pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		return "select id,map,path_id,pos from PathData;";
	}
	
	#region Dictionary

	public static Dictionary<int, PathData> m_dicValues = new Dictionary<int, PathData>();

	#endregion
	
}
