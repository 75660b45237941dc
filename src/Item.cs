/*
 * Loads the Item table, one object per row with 41 columns, into a static dictionary keyed by item
 * id. The caller runs the query from GetSql and hands the reader to ReadData. ReadData fills each
 * new Item through its setters by column ordinal and adds it to m_dicValues. GetData then answers
 * lookups from that dictionary. No column here goes through dbtool; each value is stored as read,
 * and the nested Item_Type enum names values of the type column.
 */
using System.Collections.Generic;
using System.Text;

using System.Data;
public class Item{
// Values of the type column.
public enum Item_Type
{
	/// <summary>
	/// The enum values are not consecutive: 1, 2 and 8 have no name. A type value outside this set
	/// can still be stored in the int field and simply matches no member.
	/// </summary>
	ITEM_TYPE_EQUIPMENT_STONE = 3,//宝石类
	ITEM_TYPE_EQUIPMENT_NORMAL = 4,//合成材料
	ITEM_TYPE_DRUGS = 5,//药剂
	ITEM_TYPE_USEABLE = 6,//消耗品
	ITEM_TYPE_OTHERS = 7,//其他
	ITEM_TYPE_MISSION = 9,//任务
	ITEM_TYPE_EQUIPMENT_MAKE = 10,//合成工具
}
/// <summary>
/// This id is also the key ReadData uses in m_dicValues, so it must be unique across the table.
/// </summary>
public int id;//物品ID
public string title;//标题
public string remark;//备注
public string name;//名称
public string discribe;//描述
public int quality;//品质
public int bound;//绑定
public int level;//等级
public string explain;//说明
/// <summary>
/// Kept as a raw int rather than Item_Type, so compare with a cast. For example,
/// (int)Item_Type.ITEM_TYPE_DRUGS is 5.
/// </summary>
public int type;//类型
public int subType;//子类型
public int profession;//职业
public int composition;//套装组成
public string icon;//图标
public int soldItem;//出售获得货币类型
public int soldItemCount;//出售获得货币数量
public int coolGroup;//冷却组
public int cooling;//冷却
public int useResult;//使用效果
public int timingMode;//计时模式
/// <summary>
/// These flag-like columns are ints, not bools. This class gives no meaning to their values and
/// stores whatever the table holds.
/// </summary>
public int valid;//是否有效
public int isInHouse;//是否入背包
public int maxOwnNum;//最大拥有数
public int isQuickUse;//是否快捷使用
public int isBatchUse;//是否可以批量使用
public int state;//物品状态
public int broadcast;//公告
public int dropid;//稀有物品
/// <summary>
/// These id columns are stored as read. This class does not check them against any other table.
/// </summary>
public int rideId;//仙羽的物品Id
public int petId;//妖灵界面物品Id
public int faerieId;//【妖灵界面】神通物品Id
public int soulId;//【内功界面】物品ID
public int wingId;//【翅膀界面】物品ID
public int composeId;//【炼制界面】物品ID
public int titleId;//【称号界面】物品ID
public int soulExp;//【内功界面】物品经验
public int treasureId;//[宝物界面]物品ID
public int missionId;//任务所需的收集物品Id
public int cardId;//卡牌界面物品Id
/// <summary>
/// fashion and professionLimit stay raw strings. Unlike the array columns in GWGC or ItemSynthesis,
/// they are not split here.
/// </summary>
public string fashion;//时装
public string professionLimit;//职业限制
	/// <summary>
	/// Leaves every field at its default, 0 or null. ReadData sets them all afterwards.
	/// </summary>
	public Item ()
	{	
		
	}

	// id
	public int GetId()
    {		
		return id;
    }	
   
    public void SetId(int value)
    {
		id = value;
    }
	
	/// <summary>
	/// Gives the same result as GetId. Every column has both a Get and a get accessor returning the
	/// same field.
	/// </summary>
	public int getId()
    {		
		return id;
    }
	
	// title
	public string GetTitle()
    {		
		return title;
    }	
   
    public void SetTitle(string value)
    {
		title = value;
    }
	
	public string getTitle()
    {		
		return title;
    }
	
	// remark
	public string GetRemark()
    {		
		return remark;
    }	
   
    public void SetRemark(string value)
    {
		remark = value;
    }
	
	public string getRemark()
    {		
		return remark;
    }
	
	// name
	public string GetName()
    {		
		return name;
    }	
   
    public void SetName(string value)
    {
		name = value;
    }
	
	public string getName()
    {		
		return name;
    }
	
	// discribe
	public string GetDiscribe()
    {		
		return discribe;
    }	
   
    public void SetDiscribe(string value)
    {
		discribe = value;
    }
	
	public string getDiscribe()
    {		
		return discribe;
    }
	
	// quality
	public int GetQuality()
    {		
		return quality;
    }	
   
    public void SetQuality(int value)
    {
		quality = value;
    }
	
	public int getQuality()
    {		
		return quality;
    }
	
	// bound
	public int GetBound()
    {		
		return bound;
    }	
   
    public void SetBound(int value)
    {
		bound = value;
    }
	
	public int getBound()
    {		
		return bound;
    }
	
	// level
	public int GetLevel()
    {		
		return level;
    }	
   
    public void SetLevel(int value)
    {
		level = value;
    }
	
	public int getLevel()
    {		
		return level;
    }
	
	// explain
	public string GetExplain()
    {		
		return explain;
    }	
   
    public void SetExplain(string value)
    {
		explain = value;
    }
	
	public string getExplain()
    {		
		return explain;
    }
	
	// type
	public int GetType()
    {		
		// This parameterless GetType hides object.GetType(). Through an Item reference it returns
		// the type column; through an object reference the runtime Type is returned instead.
		// getType avoids the ambiguity.
		return type;
    }	
   
    public void SetType(int value)
    {
		type = value;
    }
	
	public int getType()
    {		
		return type;
    }
	
	// subType
	public int GetSubType()
    {		
		return subType;
    }	
   
    public void SetSubType(int value)
    {
		subType = value;
    }
	
	public int getSubType()
    {		
		return subType;
    }
	
	// profession
	public int GetProfession()
    {		
		return profession;
    }	
   
    public void SetProfession(int value)
    {
		profession = value;
    }
	
	public int getProfession()
    {		
		return profession;
    }
	
	// composition
	public int GetComposition()
    {		
		return composition;
    }	
   
    public void SetComposition(int value)
    {
		composition = value;
    }
	
	public int getComposition()
    {		
		return composition;
    }
	
	// icon
	public string GetIcon()
    {		
		return icon;
    }	
   
    public void SetIcon(string value)
    {
		icon = value;
    }
	
	public string getIcon()
    {		
		return icon;
    }
	
	// soldItem
	public int GetSoldItem()
    {		
		return soldItem;
    }	
   
    public void SetSoldItem(int value)
    {
		soldItem = value;
    }
	
	public int getSoldItem()
    {		
		return soldItem;
    }
	
	// soldItemCount
	public int GetSoldItemCount()
    {		
		return soldItemCount;
    }	
   
    public void SetSoldItemCount(int value)
    {
		soldItemCount = value;
    }
	
	public int getSoldItemCount()
    {		
		return soldItemCount;
    }
	
	// coolGroup
	public int GetCoolGroup()
    {		
		return coolGroup;
    }	
   
    public void SetCoolGroup(int value)
    {
		coolGroup = value;
    }
	
	public int getCoolGroup()
    {		
		return coolGroup;
    }
	
	// cooling
	public int GetCooling()
    {		
		return cooling;
    }	
   
    public void SetCooling(int value)
    {
		cooling = value;
    }
	
	public int getCooling()
    {		
		return cooling;
    }
	
	// useResult
	public int GetUseResult()
    {		
		return useResult;
    }	
   
    public void SetUseResult(int value)
    {
		useResult = value;
    }
	
	public int getUseResult()
    {		
		return useResult;
    }
	
	// timingMode
	public int GetTimingMode()
    {		
		return timingMode;
    }	
   
    public void SetTimingMode(int value)
    {
		timingMode = value;
    }
	
	public int getTimingMode()
    {		
		return timingMode;
    }
	
	// valid
	public int GetValid()
    {		
		return valid;
    }	
   
    public void SetValid(int value)
    {
		valid = value;
    }
	
	public int getValid()
    {		
		return valid;
    }
	
	// isInHouse
	public int GetIsInHouse()
    {		
		return isInHouse;
    }	
   
    public void SetIsInHouse(int value)
    {
		isInHouse = value;
    }
	
	public int getIsInHouse()
    {		
		return isInHouse;
    }
	
	// maxOwnNum
	public int GetMaxOwnNum()
    {		
		return maxOwnNum;
    }	
   
    public void SetMaxOwnNum(int value)
    {
		maxOwnNum = value;
    }
	
	public int getMaxOwnNum()
    {		
		return maxOwnNum;
    }
	
	// isQuickUse
	public int GetIsQuickUse()
    {		
		return isQuickUse;
    }	
   
    public void SetIsQuickUse(int value)
    {
		isQuickUse = value;
    }
	
	public int getIsQuickUse()
    {		
		return isQuickUse;
    }
	
	// isBatchUse
	public int GetIsBatchUse()
    {		
		return isBatchUse;
    }	
   
    public void SetIsBatchUse(int value)
    {
		isBatchUse = value;
    }
	
	public int getIsBatchUse()
    {		
		return isBatchUse;
    }
	
	// state
	public int GetState()
    {		
		return state;
    }	
   
    public void SetState(int value)
    {
		state = value;
    }
	
	public int getState()
    {		
		return state;
    }
	
	// broadcast
	public int GetBroadcast()
    {		
		return broadcast;
    }	
   
    public void SetBroadcast(int value)
    {
		broadcast = value;
    }
	
	public int getBroadcast()
    {		
		return broadcast;
    }
	
	// dropid
	public int GetDropid()
    {		
		return dropid;
    }	
   
    public void SetDropid(int value)
    {
		dropid = value;
    }
	
	public int getDropid()
    {		
		return dropid;
    }
	
	// rideId
	public int GetRideId()
    {		
		return rideId;
    }	
   
    public void SetRideId(int value)
    {
		rideId = value;
    }
	
	public int getRideId()
    {		
		return rideId;
    }
	
	// petId
	public int GetPetId()
    {		
		return petId;
    }	
   
    public void SetPetId(int value)
    {
		petId = value;
    }
	
	public int getPetId()
    {		
		return petId;
    }
	
	// faerieId
	public int GetFaerieId()
    {		
		return faerieId;
    }	
   
    public void SetFaerieId(int value)
    {
		faerieId = value;
    }
	
	public int getFaerieId()
    {		
		return faerieId;
    }
	
	// soulId
	public int GetSoulId()
    {		
		return soulId;
    }	
   
    public void SetSoulId(int value)
    {
		soulId = value;
    }
	
	public int getSoulId()
    {		
		return soulId;
    }
	
	// wingId
	public int GetWingId()
    {		
		return wingId;
    }	
   
    public void SetWingId(int value)
    {
		wingId = value;
    }
	
	public int getWingId()
    {		
		return wingId;
    }
	
	// composeId
	public int GetComposeId()
    {		
		return composeId;
    }	
   
    public void SetComposeId(int value)
    {
		composeId = value;
    }
	
	public int getComposeId()
    {		
		return composeId;
    }
	
	// titleId
	public int GetTitleId()
    {		
		return titleId;
    }	
   
    public void SetTitleId(int value)
    {
		titleId = value;
    }
	
	public int getTitleId()
    {		
		return titleId;
    }
	
	// soulExp
	public int GetSoulExp()
    {		
		return soulExp;
    }	
   
    public void SetSoulExp(int value)
    {
		soulExp = value;
    }
	
	public int getSoulExp()
    {		
		return soulExp;
    }
	
	// treasureId
	public int GetTreasureId()
    {		
		return treasureId;
    }	
   
    public void SetTreasureId(int value)
    {
		treasureId = value;
    }
	
	public int getTreasureId()
    {		
		return treasureId;
    }
	
	// missionId
	public int GetMissionId()
    {		
		return missionId;
    }	
   
    public void SetMissionId(int value)
    {
		missionId = value;
    }
	
	public int getMissionId()
    {		
		return missionId;
    }
	
	// cardId
	public int GetCardId()
    {		
		return cardId;
    }	
   
    public void SetCardId(int value)
    {
		cardId = value;
    }
	
	public int getCardId()
    {		
		return cardId;
    }
	
	// fashion
	public string GetFashion()
    {		
		return fashion;
    }	
   
    public void SetFashion(string value)
    {
		fashion = value;
    }
	
	public string getFashion()
    {		
		return fashion;
    }
	
	// professionLimit
	public string GetProfessionLimit()
    {		
		return professionLimit;
    }	
   
    public void SetProfessionLimit(string value)
    {
		professionLimit = value;
    }
	
	public string getProfessionLimit()
    {		
		return professionLimit;
    }
	
	/// <summary>
	/// Consumes the reader row by row. Ordinals 0 to 40 must stay in the order of the select list
	/// in GetSql, and each accessor (GetInt32 or GetString) must match the column's type. Returns
	/// true once Read() reports no more rows. A repeated id returns false at once: rows stored
	/// before it remain in m_dicValues, and the rest of the reader is not read.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		// Read() must be called before the first row is available, so an empty result adds nothing
		// and returns true.
		while(pReader.Read())
		{
			// A fresh object is made per row, so no values carry over between rows.
			Item pObj = new Item();
			
			pObj.SetId( pReader.GetInt32( 0 ) );
			pObj.SetTitle( pReader.GetString( 1 ) );
			pObj.SetRemark( pReader.GetString( 2 ) );
			pObj.SetName( pReader.GetString( 3 ) );
			pObj.SetDiscribe( pReader.GetString( 4 ) );
			pObj.SetQuality( pReader.GetInt32( 5 ) );
			pObj.SetBound( pReader.GetInt32( 6 ) );
			pObj.SetLevel( pReader.GetInt32( 7 ) );
			pObj.SetExplain( pReader.GetString( 8 ) );
			// Column 9 holds the values the Item_Type names describe.
			pObj.SetType( pReader.GetInt32( 9 ) );
			pObj.SetSubType( pReader.GetInt32( 10 ) );
			pObj.SetProfession( pReader.GetInt32( 11 ) );
			pObj.SetComposition( pReader.GetInt32( 12 ) );
			pObj.SetIcon( pReader.GetString( 13 ) );
			pObj.SetSoldItem( pReader.GetInt32( 14 ) );
			pObj.SetSoldItemCount( pReader.GetInt32( 15 ) );
			pObj.SetCoolGroup( pReader.GetInt32( 16 ) );
			pObj.SetCooling( pReader.GetInt32( 17 ) );
			pObj.SetUseResult( pReader.GetInt32( 18 ) );
			pObj.SetTimingMode( pReader.GetInt32( 19 ) );
			pObj.SetValid( pReader.GetInt32( 20 ) );
			pObj.SetIsInHouse( pReader.GetInt32( 21 ) );
			pObj.SetMaxOwnNum( pReader.GetInt32( 22 ) );
			pObj.SetIsQuickUse( pReader.GetInt32( 23 ) );
			pObj.SetIsBatchUse( pReader.GetInt32( 24 ) );
			pObj.SetState( pReader.GetInt32( 25 ) );
			pObj.SetBroadcast( pReader.GetInt32( 26 ) );
			pObj.SetDropid( pReader.GetInt32( 27 ) );
			pObj.SetRideId( pReader.GetInt32( 28 ) );
			pObj.SetPetId( pReader.GetInt32( 29 ) );
			pObj.SetFaerieId( pReader.GetInt32( 30 ) );
			pObj.SetSoulId( pReader.GetInt32( 31 ) );
			pObj.SetWingId( pReader.GetInt32( 32 ) );
			pObj.SetComposeId( pReader.GetInt32( 33 ) );
			pObj.SetTitleId( pReader.GetInt32( 34 ) );
			pObj.SetSoulExp( pReader.GetInt32( 35 ) );
			pObj.SetTreasureId( pReader.GetInt32( 36 ) );
			pObj.SetMissionId( pReader.GetInt32( 37 ) );
			pObj.SetCardId( pReader.GetInt32( 38 ) );
			pObj.SetFashion( pReader.GetString( 39 ) );
			pObj.SetProfessionLimit( pReader.GetString( 40 ) );
			
			// The key comes from column 0 again, matching the id set above.
			int nKey = pReader.GetInt32(0);
			// Checking first keeps Dictionary.Add from throwing on a duplicate key. The clash is
			// reported through the return value instead.
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, pObj);
		}
		
		return true;
	}
	
	/// <summary>
	/// Lookup only; it loads nothing, so it returns null for every id until ReadData has run.
	/// </summary>
	public static Item GetData(int nKey)
	{
		Item pTmpConfig = null;
		
		// A missing id yields null, so callers must check the result.
		m_dicValues.TryGetValue(nKey, out pTmpConfig);
		return pTmpConfig;
	}
	
	public static string GetSql()
	{
		// The column order here defines the ordinals ReadData reads by. A new column must be added
		// at the same position in both places.
		return "select id,title,remark,name,discribe,quality,bound,level,explain,type,subType,profession,composition,icon,soldItem,soldItemCount,coolGroup,cooling,useResult,timingMode,valid,isInHouse,maxOwnNum,isQuickUse,isBatchUse,state,broadcast,dropid,rideId,petId,faerieId,soulId,wingId,composeId,titleId,soulExp,treasureId,missionId,cardId,fashion,professionLimit from Item;";
	}
	
	/// <summary>
	/// Public and static, so all code shares one table. Nothing here clears it, so a second load
	/// over the same rows fails on the first id.
	/// </summary>
	public static Dictionary<int, Item> m_dicValues = new Dictionary<int, Item>();
}
