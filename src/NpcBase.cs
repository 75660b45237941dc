/*
 * Loads the NpcBase table, one object per row, into a static dictionary keyed by id. GetSql's
 * select lists 24 columns, and ReadData reads them by ordinals 0 to 23 in that same order. Scalar
 * columns go straight to setters, while the text of the array columns goes to dbtool, which turns
 * it into int or string arrays. GetData then serves entries by id. Text fields such as pos, chat
 * and enemyChat are stored as read, with no parsing here.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/**
 *NpcBase.GetSql() 制作sqlite load语句
 *NpcBase.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class NpcBase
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
	public string monsterName;
	public string GetMonsterName(){
		return monsterName;
	}
	public void SetMonsterName(string value){
		monsterName = value;
	}
	public string getMonsterName(){
		return monsterName;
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
	public string pos;
	public string GetPos(){
		return pos;
	}
	public void SetPos(string value){
		pos = value;
	}
	public string getPos(){
		return pos;
	}
	public string monsterTitle;
	public string GetMonsterTitle(){
		return monsterTitle;
	}
	public void SetMonsterTitle(string value){
		monsterTitle = value;
	}
	public string getMonsterTitle(){
		return monsterTitle;
	}
	public int soundResId;
	public int GetSoundResId(){
		return soundResId;
	}
	public void SetSoundResId(int value){
		soundResId = value;
	}
	public int getSoundResId(){
		return soundResId;
	}
	public int npcType;
	public int GetNpcType(){
		return npcType;
	}
	public void SetNpcType(int value){
		npcType = value;
	}
	public int getNpcType(){
		return npcType;
	}
	public int bustResID;
	public int GetBustResID(){
		return bustResID;
	}
	public void SetBustResID(int value){
		bustResID = value;
	}
	public int getBustResID(){
		return bustResID;
	}
	public string iconResID;
	public string GetIconResID(){
		return iconResID;
	}
	public void SetIconResID(string value){
		iconResID = value;
	}
	public string getIconResID(){
		return iconResID;
	}
	public int modelResID;
	public int GetModelResID(){
		return modelResID;
	}
	public void SetModelResID(int value){
		modelResID = value;
	}
	public int getModelResID(){
		return modelResID;
	}
	public int sex;
	public int GetSex(){
		return sex;
	}
	public void SetSex(int value){
		sex = value;
	}
	public int getSex(){
		return sex;
	}
	/// <summary>
	/// The effect arrays start at length 8, but SetEffectType, SetEffectPos and SetEffectResId
	/// replace them with dbtool's result, so their lengths come from the returned arrays.
	/// </summary>
	public int[] effectType= new int[8];
	public int[] GetEffectType(){
		return effectType;
	}
	public void SetEffectType(string value){
		effectType = dbtool.GetIntArray(value, 8);
	}
	public int[] getEffectType(){
		return effectType;
	}
	/// <summary>
	/// Unlike the two int arrays beside it, effectPos is parsed with dbtool.GetStringArray, so its
	/// entries stay text.
	/// </summary>
	public string[] effectPos= new string[8];
	public string[] GetEffectPos(){
		return effectPos;
	}
	public void SetEffectPos(string value){
		effectPos = dbtool.GetStringArray(value, 8);
	}
	public string[] getEffectPos(){
		return effectPos;
	}
	public int[] effectResId= new int[8];
	public int[] GetEffectResId(){
		return effectResId;
	}
	public void SetEffectResId(string value){
		effectResId = dbtool.GetIntArray(value, 8);
	}
	public int[] getEffectResId(){
		return effectResId;
	}
	public int lv;
	public int GetLv(){
		return lv;
	}
	public void SetLv(int value){
		lv = value;
	}
	public int getLv(){
		return lv;
	}
	/// <summary>
	/// modelSize is the only float field. ReadData fills it with GetFloat, so column 15 must hold a
	/// value the reader can return as a float.
	/// </summary>
	public float modelSize;
	public float GetModelSize(){
		return modelSize;
	}
	public void SetModelSize(float value){
		modelSize = value;
	}
	public float getModelSize(){
		return modelSize;
	}
	/// <summary>
	/// function and menuItemId are parsed with a count of 5 rather than the 8 passed for the effect
	/// arrays.
	/// </summary>
	public int[] function= new int[5];
	public int[] GetFunction(){
		return function;
	}
	public void SetFunction(string value){
		function = dbtool.GetIntArray(value, 5);
	}
	public int[] getFunction(){
		return function;
	}
	public int[] menuItemId= new int[5];
	public int[] GetMenuItemId(){
		return menuItemId;
	}
	public void SetMenuItemId(string value){
		menuItemId = dbtool.GetIntArray(value, 5);
	}
	public int[] getMenuItemId(){
		return menuItemId;
	}
	public int autoOpen;
	public int GetAutoOpen(){
		return autoOpen;
	}
	public void SetAutoOpen(int value){
		autoOpen = value;
	}
	public int getAutoOpen(){
		return autoOpen;
	}
	public string chat;
	public string GetChat(){
		return chat;
	}
	public void SetChat(string value){
		chat = value;
	}
	public string getChat(){
		return chat;
	}
	public string enemyChat;
	public string GetEnemyChat(){
		return enemyChat;
	}
	public void SetEnemyChat(string value){
		enemyChat = value;
	}
	public string getEnemyChat(){
		return enemyChat;
	}
	public int turnWhenSelected;
	public int GetTurnWhenSelected(){
		return turnWhenSelected;
	}
	public void SetTurnWhenSelected(int value){
		turnWhenSelected = value;
	}
	public int getTurnWhenSelected(){
		return turnWhenSelected;
	}
	public int copyId;
	public int GetCopyId(){
		return copyId;
	}
	public void SetCopyId(int value){
		copyId = value;
	}
	public int getCopyId(){
		return copyId;
	}
	public int impactId;
	public int GetImpactId(){
		return impactId;
	}
	public void SetImpactId(int value){
		impactId = value;
	}
	public int getImpactId(){
		return impactId;
	}


	/// <summary>
	/// These ordinals must track GetSql's select list. Inserting a column there without shifting
	/// every later index here sends values into the wrong setters or makes a typed getter fail.
	/// Every cell must hold the type its getter reads. A repeated id ends the load with false,
	/// leaving earlier rows stored and later rows unread. Because the dictionary is static, loading
	/// the same rows twice fails on the first one.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			NpcBase t = new NpcBase();
			
			t.SetId(pReader.GetInt32(0));
			t.SetMonsterName(pReader.GetString(1));
			t.SetMap(pReader.GetInt32(2));
			t.SetPos(pReader.GetString(3));
			t.SetMonsterTitle(pReader.GetString(4));
			t.SetSoundResId(pReader.GetInt32(5));
			t.SetNpcType(pReader.GetInt32(6));
			t.SetBustResID(pReader.GetInt32(7));
			t.SetIconResID(pReader.GetString(8));
			t.SetModelResID(pReader.GetInt32(9));
			t.SetSex(pReader.GetInt32(10));
			t.SetEffectType(pReader.GetString(11));
			t.SetEffectPos(pReader.GetString(12));
			t.SetEffectResId(pReader.GetString(13));
			t.SetLv(pReader.GetInt32(14));
			t.SetModelSize(pReader.GetFloat(15));
			t.SetFunction(pReader.GetString(16));
			t.SetMenuItemId(pReader.GetString(17));
			t.SetAutoOpen(pReader.GetInt32(18));
			t.SetChat(pReader.GetString(19));
			t.SetEnemyChat(pReader.GetString(20));
			t.SetTurnWhenSelected(pReader.GetInt32(21));
			t.SetCopyId(pReader.GetInt32(22));
			t.SetImpactId(pReader.GetInt32(23));
			
			// key re-reads column 0, the same value just given to SetId, so each dictionary key
			// matches its entry's id.
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	/// <summary>
	/// On a miss, TryGetValue leaves pEntry null and that null is returned, so callers must check
	/// for it.
	/// </summary>
	public static NpcBase GetData(int nKey)
	{
		NpcBase pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		return "select id,monsterName,map,pos,monsterTitle,soundResId,npcType,bustResID,iconResID,modelResID,sex,effectType,effectPos,effectResId,lv,modelSize,function,menuItemId,autoOpen,chat,enemyChat,turnWhenSelected,copyId,impactId from NpcBase;";
	}
	
	#region Dictionary

	/// <summary>
	/// Static, so every load adds to the same map; nothing in this class clears it.
	/// </summary>
	public static Dictionary<int, NpcBase> m_dicValues = new Dictionary<int, NpcBase>();

	#endregion
	
}
