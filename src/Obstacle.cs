/*
 * Loads the Obstacle table into a static dictionary keyed by id, one object per row. GetSql's
 * select gives 14 columns, and ReadData reads them by ordinal in that order. Three text columns
 * (pos1, pos2 and modelPos) go through dbtool.GetIntArray with a count of 3, and the rest go to
 * plain setters. GetData then returns the entry for an id, or null.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/**
 *Obstacle.GetSql() 制作sqlite load语句
 *Obstacle.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class Obstacle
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
	public string discribe;
	public string GetDiscribe(){
		return discribe;
	}
	public void SetDiscribe(string value){
		discribe = value;
	}
	public string getDiscribe(){
		return discribe;
	}
	public int sceneType;
	public int GetSceneType(){
		return sceneType;
	}
	public void SetSceneType(int value){
		sceneType = value;
	}
	public int getSceneType(){
		return sceneType;
	}
	public int sceneID;
	public int GetSceneID(){
		return sceneID;
	}
	public void SetSceneID(int value){
		sceneID = value;
	}
	public int getSceneID(){
		return sceneID;
	}
	/// <summary>
	/// GetType() here hides object.GetType(). Through an Obstacle-typed reference it returns the
	/// int type column, while through an object reference the runtime Type is still returned.
	/// </summary>
	public int type;
	public int GetType(){
		return type;
	}
	public void SetType(int value){
		type = value;
	}
	public int getType(){
		return type;
	}
	public int defaultStatus;
	public int GetDefaultStatus(){
		return defaultStatus;
	}
	public void SetDefaultStatus(int value){
		defaultStatus = value;
	}
	public int getDefaultStatus(){
		return defaultStatus;
	}
	/// <summary>
	/// pos1, pos2 and modelPos start as three-element arrays, and their setters replace them with
	/// dbtool's result.
	/// </summary>
	public int[] pos1= new int[3];
	public int[] GetPos1(){
		return pos1;
	}
	public void SetPos1(string value){
		pos1 = dbtool.GetIntArray(value, 3);
	}
	public int[] getPos1(){
		return pos1;
	}
	public int[] pos2= new int[3];
	public int[] GetPos2(){
		return pos2;
	}
	public void SetPos2(string value){
		pos2 = dbtool.GetIntArray(value, 3);
	}
	public int[] getPos2(){
		return pos2;
	}
	public int radius;
	public int GetRadius(){
		return radius;
	}
	public void SetRadius(int value){
		radius = value;
	}
	public int getRadius(){
		return radius;
	}
	public int num;
	public int GetNum(){
		return num;
	}
	public void SetNum(int value){
		num = value;
	}
	public int getNum(){
		return num;
	}
	public int modelResId;
	public int GetModelResId(){
		return modelResId;
	}
	public void SetModelResId(int value){
		modelResId = value;
	}
	public int getModelResId(){
		return modelResId;
	}
	public int[] modelPos= new int[3];
	public int[] GetModelPos(){
		return modelPos;
	}
	public void SetModelPos(string value){
		modelPos = dbtool.GetIntArray(value, 3);
	}
	public int[] getModelPos(){
		return modelPos;
	}
	public int modelOri;
	public int GetModelOri(){
		return modelOri;
	}
	public void SetModelOri(int value){
		modelOri = value;
	}
	public int getModelOri(){
		return modelOri;
	}


	/// <summary>
	/// Ordinals 0 to 13 follow GetSql's select list, so the two must be edited together, and every
	/// cell must hold the type its getter reads. A repeated id returns false immediately: earlier
	/// rows stay stored and later rows are not read.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			Obstacle t = new Obstacle();
			
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetDiscribe(pReader.GetString(2));
			t.SetSceneType(pReader.GetInt32(3));
			t.SetSceneID(pReader.GetInt32(4));
			t.SetType(pReader.GetInt32(5));
			t.SetDefaultStatus(pReader.GetInt32(6));
			t.SetPos1(pReader.GetString(7));
			t.SetPos2(pReader.GetString(8));
			t.SetRadius(pReader.GetInt32(9));
			t.SetNum(pReader.GetInt32(10));
			t.SetModelResId(pReader.GetInt32(11));
			t.SetModelPos(pReader.GetString(12));
			t.SetModelOri(pReader.GetInt32(13));
			
			// The key is taken from column 0 again, so it always equals the id stored on t.
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	/// <summary>
	/// Returns null on a miss, including every call made before ReadData has loaded anything.
	/// </summary>
	public static Obstacle GetData(int nKey)
	{
		Obstacle pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		return "select id,title,discribe,sceneType,sceneID,type,defaultStatus,pos1,pos2,radius,num,modelResId,modelPos,modelOri from Obstacle;";
	}
	
	#region Dictionary

	/// <summary>
	/// Static and never cleared here, so reloading the same table returns false on its first row.
	/// </summary>
	public static Dictionary<int, Obstacle> m_dicValues = new Dictionary<int, Obstacle>();

	#endregion
	
}
