/*
 * Loads NpcDialogMenu rows into a static dictionary keyed by id. Each row holds a header (title,
 * open and mission-flag counts, start and end time strings, NPC talk text and menuNum) followed by
 * four fixed menu slots. Each slot is a name, an int memulogic value and a param string. ReadData
 * reads the 20 columns by ordinal in GetSql's order and fills an object through its setters, and
 * GetData looks entries up by id.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

/**
 *NpcDialogMenu.GetSql() 制作sqlite load语句
 *NpcDialogMenu.ReadData(dbDatareader) 加载 返回结果 false error true success
 *
 *
 *GetData(int key) 返回特性实体 没有对应的key返回NULL
 * dbtool 添加GetIntArray 解析给int[] 如"2","3"= 2、3 int[2]
 */
public class NpcDialogMenu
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
	public int openTimes;
	public int GetOpenTimes(){
		return openTimes;
	}
	public void SetOpenTimes(int value){
		openTimes = value;
	}
	public int getOpenTimes(){
		return openTimes;
	}
	public int missionFlagTimes;
	public int GetMissionFlagTimes(){
		return missionFlagTimes;
	}
	public void SetMissionFlagTimes(int value){
		missionFlagTimes = value;
	}
	public int getMissionFlagTimes(){
		return missionFlagTimes;
	}
	/// <summary>
	/// startTime and endTime are kept as the raw column strings; nothing in this class parses them.
	/// </summary>
	public string startTime;
	public string GetStartTime(){
		return startTime;
	}
	public void SetStartTime(string value){
		startTime = value;
	}
	public string getStartTime(){
		return startTime;
	}
	public string endTime;
	public string GetEndTime(){
		return endTime;
	}
	public void SetEndTime(string value){
		endTime = value;
	}
	public string getEndTime(){
		return endTime;
	}
	public string npcTalk;
	public string GetNpcTalk(){
		return npcTalk;
	}
	public void SetNpcTalk(string value){
		npcTalk = value;
	}
	public string getNpcTalk(){
		return npcTalk;
	}
	/// <summary>
	/// menuNum is stored as read; nothing here ties it to how many of the four slots below are
	/// filled.
	/// </summary>
	public int menuNum;
	public int GetMenuNum(){
		return menuNum;
	}
	public void SetMenuNum(int value){
		menuNum = value;
	}
	public int getMenuNum(){
		return menuNum;
	}
	/// <summary>
	/// The four menu slots are separate fields rather than an array. Adding a fifth slot therefore
	/// means new fields, new setter calls in ReadData and new columns in GetSql at matching
	/// ordinals.
	/// </summary>
	public string menuname1;
	public string GetMenuname1(){
		return menuname1;
	}
	public void SetMenuname1(string value){
		menuname1 = value;
	}
	public string getMenuname1(){
		return menuname1;
	}
	public int memulogic1;
	public int GetMemulogic1(){
		return memulogic1;
	}
	public void SetMemulogic1(int value){
		memulogic1 = value;
	}
	public int getMemulogic1(){
		return memulogic1;
	}
	public string menuparam1;
	public string GetMenuparam1(){
		return menuparam1;
	}
	public void SetMenuparam1(string value){
		menuparam1 = value;
	}
	public string getMenuparam1(){
		return menuparam1;
	}
	public string menuname2;
	public string GetMenuname2(){
		return menuname2;
	}
	public void SetMenuname2(string value){
		menuname2 = value;
	}
	public string getMenuname2(){
		return menuname2;
	}
	public int memulogic2;
	public int GetMemulogic2(){
		return memulogic2;
	}
	public void SetMemulogic2(int value){
		memulogic2 = value;
	}
	public int getMemulogic2(){
		return memulogic2;
	}
	public string menuparam2;
	public string GetMenuparam2(){
		return menuparam2;
	}
	public void SetMenuparam2(string value){
		menuparam2 = value;
	}
	public string getMenuparam2(){
		return menuparam2;
	}
	public string menuname3;
	public string GetMenuname3(){
		return menuname3;
	}
	public void SetMenuname3(string value){
		menuname3 = value;
	}
	public string getMenuname3(){
		return menuname3;
	}
	public int memulogic3;
	public int GetMemulogic3(){
		return memulogic3;
	}
	public void SetMemulogic3(int value){
		memulogic3 = value;
	}
	public int getMemulogic3(){
		return memulogic3;
	}
	public string menuparam3;
	public string GetMenuparam3(){
		return menuparam3;
	}
	public void SetMenuparam3(string value){
		menuparam3 = value;
	}
	public string getMenuparam3(){
		return menuparam3;
	}
	public string menuname4;
	public string GetMenuname4(){
		return menuname4;
	}
	public void SetMenuname4(string value){
		menuname4 = value;
	}
	public string getMenuname4(){
		return menuname4;
	}
	public int memulogic4;
	public int GetMemulogic4(){
		return memulogic4;
	}
	public void SetMemulogic4(int value){
		memulogic4 = value;
	}
	public int getMemulogic4(){
		return memulogic4;
	}
	public string menuparam4;
	public string GetMenuparam4(){
		return menuparam4;
	}
	public void SetMenuparam4(string value){
		menuparam4 = value;
	}
	public string getMenuparam4(){
		return menuparam4;
	}


	/// <summary>
	/// Ordinals run 0 to 19 in GetSql's select order. Columns 0 to 7 are the header, then each slot
	/// takes three: slot n sits at 8+3(n-1) through 10+3(n-1), so slot 4 is 17 to 19. Every cell
	/// must hold the type its getter reads. A repeated id returns false at once, leaving earlier
	/// rows stored and the rest unread.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			NpcDialogMenu t = new NpcDialogMenu();
			
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetOpenTimes(pReader.GetInt32(2));
			t.SetMissionFlagTimes(pReader.GetInt32(3));
			t.SetStartTime(pReader.GetString(4));
			t.SetEndTime(pReader.GetString(5));
			t.SetNpcTalk(pReader.GetString(6));
			t.SetMenuNum(pReader.GetInt32(7));
			t.SetMenuname1(pReader.GetString(8));
			t.SetMemulogic1(pReader.GetInt32(9));
			t.SetMenuparam1(pReader.GetString(10));
			t.SetMenuname2(pReader.GetString(11));
			t.SetMemulogic2(pReader.GetInt32(12));
			t.SetMenuparam2(pReader.GetString(13));
			t.SetMenuname3(pReader.GetString(14));
			t.SetMemulogic3(pReader.GetInt32(15));
			t.SetMenuparam3(pReader.GetString(16));
			t.SetMenuname4(pReader.GetString(17));
			t.SetMemulogic4(pReader.GetInt32(18));
			t.SetMenuparam4(pReader.GetString(19));
			
			// This reads column 0 again, so the key equals the id already set on t.
			int key = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(key)) return false;
			m_dicValues.Add(key, t);
		}
		return true;
	}
	/// <summary>
	/// Returns null for an id that was never loaded, since TryGetValue leaves pEntry at its default
	/// on a miss.
	/// </summary>
	public static NpcDialogMenu GetData(int nKey)
	{
		NpcDialogMenu pEntry;
		m_dicValues.TryGetValue(nKey,out pEntry);
		return pEntry ;
	}
	public static string GetSql()
	{
		// Column names here, memulogic included, must match the table exactly, and their order
		// fixes the ordinals that ReadData uses.
		return "select id,title,openTimes,missionFlagTimes,startTime,endTime,npcTalk,menuNum,menuname1,memulogic1,menuparam1,menuname2,memulogic2,menuparam2,menuname3,memulogic3,menuparam3,menuname4,memulogic4,menuparam4 from NpcDialogMenu;";
	}
	
	#region Dictionary

	/// <summary>
	/// Shared by all calls, so a second load of the same table fails on its first row because every
	/// id is already present.
	/// </summary>
	public static Dictionary<int, NpcDialogMenu> m_dicValues = new Dictionary<int, NpcDialogMenu>();

	#endregion
	
}
