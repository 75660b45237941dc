/*
 * Loads the OpenFunction table into a static dictionary keyed by id. ReadData reads the nine
 * columns of GetSql's select by ordinal, copies them into a new object through its setters and
 * stores it. GetData then returns the object for an id, or null. All fields are plain ints or
 * strings, stored as read with no parsing.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/** 功能开放***
 *OpenFunction.GetSql() 制作sqlite load语句
 *OpenFunction.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class OpenFunction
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
	public string describe;
	public string GetDescribe(){
		return describe;
	}
	public void SetDescribe(string value){
		describe = value;
	}
	public string getDescribe(){
		return describe;
	}
	public int condition;
	public int GetCondition(){
		return condition;
	}
	public void SetCondition(int value){
		condition = value;
	}
	public int getCondition(){
		return condition;
	}
	public int missionId;
	public int GetMissionId(){
		return missionId;
	}
	public void SetMissionId(int value){
		missionId = value;
	}
	public int getMissionId(){
		return missionId;
	}
	public int functionId;
	public int GetFunctionId(){
		return functionId;
	}
	public void SetFunctionId(int value){
		functionId = value;
	}
	public int getFunctionId(){
		return functionId;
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
	/// <summary>
	/// targetWidgetPath is kept as the raw column text; nothing in this class resolves or checks
	/// it.
	/// </summary>
	public string targetWidgetPath;
	public string GetTargetWidgetPath(){
		return targetWidgetPath;
	}
	public void SetTargetWidgetPath(string value){
		targetWidgetPath = value;
	}
	public string getTargetWidgetPath(){
		return targetWidgetPath;
	}
	/// <summary>
	/// hideTargetWidget and expandFuncGrid are plain ints copied from columns 7 and 8; no meaning
	/// is applied to them here.
	/// </summary>
	public int hideTargetWidget;
	public int GetHideTargetWidget(){
		return hideTargetWidget;
	}
	public void SetHideTargetWidget(int value){
		hideTargetWidget = value;
	}
	public int getHideTargetWidget(){
		return hideTargetWidget;
	}
	public int expandFuncGrid;
	public int GetExpandFuncGrid(){
		return expandFuncGrid;
	}
	public void SetExpandFuncGrid(int value){
		expandFuncGrid = value;
	}
	public int getExpandFuncGrid(){
		return expandFuncGrid;
	}


	/// <summary>
	/// Ordinals 0 to 8 match GetSql's order, and each cell must hold the type its getter reads. A
	/// repeated id ends the load with false, keeping the rows added so far and leaving the rest of
	/// the reader unread.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			OpenFunction t = new OpenFunction();
			
			t.SetId(pReader.GetInt32(0));
			t.SetDescribe(pReader.GetString(1));
			t.SetCondition(pReader.GetInt32(2));
			t.SetMissionId(pReader.GetInt32(3));
			t.SetFunctionId(pReader.GetInt32(4));
			t.SetIconName(pReader.GetString(5));
			t.SetTargetWidgetPath(pReader.GetString(6));
			t.SetHideTargetWidget(pReader.GetInt32(7));
			t.SetExpandFuncGrid(pReader.GetInt32(8));
			
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	/// <summary>
	/// TryGetValue leaves pEntry null on a miss, and that null is what callers receive.
	/// </summary>
	public static OpenFunction GetData(int nKey)
	{
		OpenFunction pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		return "select id,describe,condition,missionId,functionId,iconName,targetWidgetPath,hideTargetWidget,expandFuncGrid from OpenFunction;";
	}
	
	#region Dictionary

	public static Dictionary<int, OpenFunction> m_dicValues = new Dictionary<int, OpenFunction>();

	#endregion
	
}
