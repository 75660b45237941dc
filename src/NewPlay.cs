/*
 * Loads the NewPlay table into a static dictionary keyed by id and answers lookups from it.
 * ReadData walks the reader produced by GetSql's select, copies columns 0 to 5 by ordinal into a
 * new object through its setters and stores it. GetData returns the stored object, or null when
 * there is none.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/**
 *NewPlay.GetSql() 制作sqlite load语句
 *NewPlay.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class NewPlay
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
	public string name;
	public string GetName(){
		return name;
	}
	public void SetName(string value){
		name = value;
	}
	public string getName(){
		return name;
	}
	public string iconName;
	public string GetIconName(){
		return iconName;
	}
	public void SetIconName(string value){
		iconName = value;
	}
	public string getIconName(){
		return iconName;
	}
	public int level;
	public int GetLevel(){
		return level;
	}
	public void SetLevel(int value){
		level = value;
	}
	public int getLevel(){
		return level;
	}
	public int flyTarget;
	public int GetFlyTarget(){
		return flyTarget;
	}
	public void SetFlyTarget(int value){
		flyTarget = value;
	}
	public int getFlyTarget(){
		return flyTarget;
	}
	public int function;
	public int GetFunction(){
		return function;
	}
	public void SetFunction(int value){
		function = value;
	}
	public int getFunction(){
		return function;
	}


	/// <summary>
	/// Column ordinals follow GetSql's select list, so the two must change together. A duplicate id
	/// stops the load with false, keeping earlier rows and skipping the rest of the reader.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			NewPlay t = new NewPlay();
			
			t.SetId(pReader.GetInt32(0));
			t.SetName(pReader.GetString(1));
			t.SetIconName(pReader.GetString(2));
			t.SetLevel(pReader.GetInt32(3));
			t.SetFlyTarget(pReader.GetInt32(4));
			t.SetFunction(pReader.GetInt32(5));
			
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	/// <summary>
	/// TryGetValue leaves pEntry null on a miss, so an unknown id, or any id asked for before
	/// ReadData has run, yields null.
	/// </summary>
	public static NewPlay GetData(int nKey)
	{
		NewPlay pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		return "select id,name,iconName,level,flyTarget,function from NewPlay;";
	}
	
	#region Dictionary

	public static Dictionary<int, NewPlay> m_dicValues = new Dictionary<int, NewPlay>();

	#endregion
	
}
