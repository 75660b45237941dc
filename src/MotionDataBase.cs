/*
 * Holds the rows of the MotionDataBase table, one object per row, in a static dictionary keyed by
 * id. GetSql supplies the select whose column order ReadData depends on. ReadData reads each row
 * by ordinal, fills a new object through the setters and stores it, and GetData then fetches by
 * id. The three int-array fields come from text columns parsed by dbtool.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/** 动作或行为***
 *MotionDataBase.GetSql() 制作sqlite load语句
 *MotionDataBase.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class MotionDataBase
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
	public string title;
	public string GetTitle(){
		return title;
	}
	public void SetTitle(string value){
		title = value;
	}
	public string getTitle(){
		return title;
	}
	public string desc;
	public string GetDesc(){
		return desc;
	}
	public void SetDesc(string value){
		desc = value;
	}
	public string getDesc(){
		return desc;
	}
	public int logicID;
	public int GetLogicID(){
		return logicID;
	}
	public void SetLogicID(int value){
		logicID = value;
	}
	public int getLogicID(){
		return logicID;
	}
	public int actionCount;
	public int GetActionCount(){
		return actionCount;
	}
	public void SetActionCount(int value){
		actionCount = value;
	}
	public int getActionCount(){
		return actionCount;
	}
	/// <summary>
	/// actionID, actionTime and delayTime start as eight-element arrays, but their setters replace
	/// each one with dbtool's result, so read lengths from the arrays returned.
	/// </summary>
	public int[] actionID= new int[8];
	public int[] GetActionID(){
		return actionID;
	}
	public void SetActionID(string value){
		actionID = dbtool.GetIntArray(value, 8);
	}
	public int[] getActionID(){
		return actionID;
	}
	public int[] actionTime= new int[8];
	public int[] GetActionTime(){
		return actionTime;
	}
	public void SetActionTime(string value){
		actionTime = dbtool.GetIntArray(value, 8);
	}
	public int[] getActionTime(){
		return actionTime;
	}
	public int[] delayTime= new int[8];
	public int[] GetDelayTime(){
		return delayTime;
	}
	public void SetDelayTime(string value){
		delayTime = dbtool.GetIntArray(value, 8);
	}
	public int[] getDelayTime(){
		return delayTime;
	}


	/// <summary>
	/// Ordinals 0 to 7 follow GetSql's select order, and each cell must hold the type its getter
	/// reads. A repeated id returns false at once, leaving earlier rows stored and the rest unread.
	/// Since the dictionary is static, loading the same rows twice fails on the first row.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			MotionDataBase t = new MotionDataBase();
			
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetDesc(pReader.GetString(2));
			t.SetLogicID(pReader.GetInt32(3));
			t.SetActionCount(pReader.GetInt32(4));
			t.SetActionID(pReader.GetString(5));
			t.SetActionTime(pReader.GetString(6));
			t.SetDelayTime(pReader.GetString(7));
			
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	public static MotionDataBase GetData(int nKey)
	{
		MotionDataBase pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		return "select id,title,desc,logicID,actionCount,actionID,actionTime,delayTime from MotionDataBase;";
	}
	
	#region Dictionary

	public static Dictionary<int, MotionDataBase> m_dicValues = new Dictionary<int, MotionDataBase>();

	#endregion
	
}
