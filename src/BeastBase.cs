/*
 * Holds BeastBase rows, storing three list columns as fixed-size int arrays, and caches every
 * loaded row in a static dictionary keyed by id. GetSql supplies the query, ReadData fills the
 * cache by column position and rejects a repeated id by returning false, and GetData returns the
 * row or null. The skillBeast, skillRing and grassId columns arrive as strings and become arrays
 * through dbtool.GetIntArray with sizes 20, 20 and 4.
 */
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Each instance is one row. Its array fields start as zero-filled arrays of 20, 20 and 4 and are
/// reassigned when ReadData calls the string setters.
/// </summary>
public class BeastBase
{


    //物种ID - 客户端没有物种概念，所有的灵兽都需要配置
    public int id;
    //称号ID
    public string title;
    public string name;
    //初始品阶
    public int quarlity;
    //初始等级
    public int level;
    //主动技能列表
    public int[] skillBeast = new int[20];
    //被动技能列表
    public int[] skillRing = new int[20];
    //基础npc
    public int npcBaseId;
    //等级提升经验
    public int levelExp;
    //提升后的对应的baseID
    public int nextLevelId;
    //血脉id
    public int devilId;
    //注入天赋提供的 种族属性@@著名的：蛇屠-提升生命上限
    public int[] grassId = new int[4];
    //模型ID
    public int resId;


	
	public BeastBase() { }
	
	//物种ID - 客户端没有物种概念，所有的灵兽都需要配置
	public int GetId(){ return id; }
    public void SetId(int value) {  id=value; }
    public int getId() { return id; }

	//称号ID
	public String GetTitle(){ return title; }
    public void SetTitle(String value) {  title=value; }
    public String getTitle() { return title; }

	public String GetName(){ return name; }
    public void SetName(String value) {  name=value; }
    public String getName() { return name; }

	//初始品阶
	public int GetQuarlity(){ return quarlity; }
    public void SetQuarlity(int value) {  quarlity=value; }
    public int getQuarlity() { return quarlity; }

	//初始等级
	public int GetLevel(){ return level; }
    public void SetLevel(int value) {  level=value; }
    public int getLevel() { return level; }

	//主动技能列表
	public int[] GetSkillBeast(){ return skillBeast; }
	/// <summary>
	/// Reassigns the field to the array dbtool.GetIntArray returns for a size of 20, rather than
	/// filling the array created at construction.
	/// </summary>
	public void SetSkillBeast(string value){ skillBeast = dbtool.GetIntArray(value,20); }
	/// <summary>
	/// Returns the stored array itself, as GetSkillBeast does, so a caller writing into it changes
	/// the cached row seen by every other caller.
	/// </summary>
	public int[] getSkillBeast() { return skillBeast; }

	//被动技能列表
	public int[] GetSkillRing(){ return skillRing; }
	public void SetSkillRing(string value){ skillRing = dbtool.GetIntArray(value,20); }
	public int[] getSkillRing() { return skillRing; }

	//基础npc
	public int GetNpcBaseId(){ return npcBaseId; }
    public void SetNpcBaseId(int value) {  npcBaseId=value; }
    public int getNpcBaseId() { return npcBaseId; }

	//等级提升经验
	public int GetLevelExp(){ return levelExp; }
    public void SetLevelExp(int value) {  levelExp=value; }
    public int getLevelExp() { return levelExp; }

	//提升后的对应的baseID
	public int GetNextLevelId(){ return nextLevelId; }
    public void SetNextLevelId(int value) {  nextLevelId=value; }
    public int getNextLevelId() { return nextLevelId; }

	//血脉id
	public int GetDevilId(){ return devilId; }
    public void SetDevilId(int value) {  devilId=value; }
    public int getDevilId() { return devilId; }

	//注入天赋提供的 种族属性@@著名的：蛇屠-提升生命上限
	public int[] GetGrassId(){ return grassId; }
	/// <summary>
	/// Reassigns grassId by the same conversion with a size of 4.
	/// </summary>
	public void SetGrassId(string value){ grassId = dbtool.GetIntArray(value,4); }
	public int[] getGrassId() { return grassId; }

	//模型ID
	public int GetResId(){ return resId; }
    public void SetResId(int value) {  resId=value; }
    public int getResId() { return resId; }







	
	/// <summary>
	/// Shared by every caller, filled only by ReadData and never cleared here, so reloading the
	/// same rows stops at the first existing id.
	/// </summary>
	public static Dictionary<int,BeastBase> m_dicValues = new Dictionary<int,BeastBase>();

	public static bool ReadData( IDataReader pReader )
	{

		while(pReader.Read())
		{
			// A new object is built per row, so each entry has its own arrays.
			BeastBase pInfo = new BeastBase();

			//物种ID - 客户端没有物种概念，所有的灵兽都需要配置

			pInfo.SetId(pReader.GetInt32(0));
			//称号ID

			pInfo.SetTitle(pReader.GetString(1));

			// Reads name from column 2, between title and quarlity, matching the GetSql order.
			pInfo.SetName(pReader.GetString(2));
			//初始品阶

			pInfo.SetQuarlity(pReader.GetInt32(3));
			//初始等级

			pInfo.SetLevel(pReader.GetInt32(4));
			//主动技能列表

			pInfo.SetSkillBeast(pReader.GetString(5));
			//被动技能列表

			pInfo.SetSkillRing(pReader.GetString(6));
			//基础npc

			pInfo.SetNpcBaseId(pReader.GetInt32(7));
			//等级提升经验

			pInfo.SetLevelExp(pReader.GetInt32(8));
			//提升后的对应的baseID

			pInfo.SetNextLevelId(pReader.GetInt32(9));
			//血脉id

			pInfo.SetDevilId(pReader.GetInt32(10));
			//注入天赋提供的 种族属性@@著名的：蛇屠-提升生命上限

			pInfo.SetGrassId(pReader.GetString(11));
			//模型ID

			pInfo.SetResId(pReader.GetInt32(12));

			
			//as the key
			int nKey = pReader.GetInt32(0);
			// A repeated id ends the load with false. Rows added earlier in this call stay, and
			// rows after it are not read.
			if( m_dicValues.ContainsKey(nKey) )  return false;
			m_dicValues.Add( nKey, pInfo );
		}
		
		return true;		
	}
	
	public static BeastBase GetData( int nKey )
	{
		BeastBase pInfo;
		m_dicValues.TryGetValue(nKey, out pInfo);
		return pInfo;
	}
	
	public static string GetSql()
	{
		// Lists thirteen columns. Ordinals 5, 6 and 11 are read as strings for the array setters,
		// ordinals 1 and 2 as plain strings, and the rest as Int32.
		string sql = "select id,title,name,quarlity,level,skillBeast,skillRing,npcBaseId,levelExp,nextLevelId,devilId,grassId,resId from BeastBase;";
		return sql;
		
	}
}
