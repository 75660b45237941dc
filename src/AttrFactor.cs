/*
 * Holds rows of the AttrFactor table, each as a flat record of fifty-nine public fields (two
 * strings, the rest ints), and keeps every loaded row in a static dictionary keyed by id. A caller
 * runs the query text from GetSql, passes the resulting reader to ReadData, and then looks rows up
 * with GetData. ReadData reads columns strictly by position, so the column list in GetSql and the
 * ordinals 0 to 58 in ReadData must stay in the same order. The dictionary is static and never
 * cleared here, so every caller shares it and it persists across loads.
 */
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Each instance is one row. Because the fields are public, direct field access and the Set, Get
/// and get methods all reach the same storage. Nothing in the class checks ranges or ties a
/// conversion-rate field to its base stat.
/// </summary>
public class AttrFactor
{


    //1 编号（主键ID）
    public int id;
    //2 称号id
    public string title;
    //3 专精属性id
    public int proId;
    //4 描述
    public string describe;
    //5 等级
    public int level;
    //6 经验
    public int experience;
    //7 基础属性类型
    public int attType;
    //8 体质
    public int constitution;
    //9 体质到气血转化率
    public int conToHp;
    //10 体质到魔法转化率
    public int conToMana;
    //11 力量
    public int strengPower;
    //12 力量到物攻转化率
    public int strToPattack;
    //13 力量到法攻转化率
    public int strToPdefense;
    //14 精神
    public int spirit;
    //15 精神到物防转化率
    public int spiToMattack;
    //16 精神到法防转化率
    public int spiToMdefense;
    //17 敏捷
    public int agility;
    //18 敏捷到闪避转化率
    public int agiToDodge;
    //19 敏捷到命中转化率
    public int agiToHit;
    //20 生命
    public int health;
    //21 魔法
    public int mana;
    //22 物理攻击
    public int pattack;
    //23 法术攻击
    public int mattack;
    //24 物理防御
    public int pdefense;
    //25 法术防御
    public int mdefense;
    //26 命中
    public int hit;
    //27 闪避
    public int miss;
    //28 暴击
    public int critical;
    //29 抗暴击
    public int critResist;
    //30 暴击威力
    public int critIncreased;
    //31 暴击威力抵挡
    public int critReduction;
    //32 无视物防
    public int through;
    //33 穿刺系数
    public int patty;
    //34 暴击系数
    public int criticalHit;
    //35 伤害减免系数
    public int strengthDefuse;
    //36 伤害增益系数
    public int damageIncrease;
    //37 伤害抵免系数
    public int damageReduce;
    //38 额外命中
    public int extraHit;
    //39 额外闪避
    public int extraMiss;
    //40 额外暴击
    public int extraCritical;
    //41 额外抗暴击
    public int extraCritResist;
    //42 额外无视防御
    public int extraThrough;
    //43 穿刺
    public int extraPatty;
    //44 冰属性攻击
    public int attackIce;
    //45 冰属性抗性
    public int resistIce;
    //46 冰属性抵抗
    public int reduceResistIce;
    //47 火属性攻击
    public int attackFire;
    //48 火属性抗性
    public int resistFire;
    //49 火属性抵抗
    public int reduceResistFire;
    //50 雷属性攻击
    public int attackThunder;
    //51 雷属性抗性
    public int resistThunder;
    //52 雷雨性抵抗
    public int reduceResistThunder;
    //53 毒属性攻击
    public int attackPoison;
    //54 毒属性抗性
    public int resistPosion;
    //55 毒属性抵抗
    public int reduceResistPosion;
    //56 速度
    public int attackSpeed;
    //57 回怒
    public int autoRecoveryAnger;
    //58 回血
    public int autoRecoveryHealth;
    //59 回蓝
    public int autoRecoveryMana;


	
	/// <summary>
	/// Leaves every int field at 0 and title and describe at null until ReadData or a setter fills
	/// them, so an object that is never filled reads as all zeros.
	/// </summary>
	public AttrFactor() { }
	
	//1 编号（主键ID）
	public int GetId(){ return id; }
    public void SetId(int value) {  id=value; }
    /// <summary>
    /// Returns the same field as GetId. Both spellings exist for every field below, so renaming a
    /// field means updating three methods plus its ReadData line.
    /// </summary>
    public int getId() { return id; }

	//2 称号id
	public String GetTitle(){ return title; }
    /// <summary>
    /// Stores the reference as given, so a null passed here stays null and GetTitle returns it
    /// unchanged.
    /// </summary>
    public void SetTitle(String value) {  title=value; }
    public String getTitle() { return title; }

	//3 专精属性id
	public int GetProId(){ return proId; }
    public void SetProId(int value) {  proId=value; }
    public int getProId() { return proId; }

	//4 描述
	public String GetDescribe(){ return describe; }
    /// <summary>
    /// Keeps whatever string ReadData passes from column 3, with no trimming or length check.
    /// </summary>
    public void SetDescribe(String value) {  describe=value; }
    public String getDescribe() { return describe; }

	//5 等级
	public int GetLevel(){ return level; }
    public void SetLevel(int value) {  level=value; }
    public int getLevel() { return level; }

	//6 经验
	public int GetExperience(){ return experience; }
    public void SetExperience(int value) {  experience=value; }
    public int getExperience() { return experience; }

	//7 基础属性类型
	public int GetAttType(){ return attType; }
    /// <summary>
    /// The type is a bare int with no enumeration or range check in this class, so any value from
    /// the table is accepted.
    /// </summary>
    public void SetAttType(int value) {  attType=value; }
    public int getAttType() { return attType; }

	//8 体质
	public int GetConstitution(){ return constitution; }
    public void SetConstitution(int value) {  constitution=value; }
    public int getConstitution() { return constitution; }

	//9 体质到气血转化率
	public int GetConToHp(){ return conToHp; }
    /// <summary>
    /// The rate is stored as a raw integer. No method in this class combines it with constitution,
    /// so the value set here is returned unchanged.
    /// </summary>
    public void SetConToHp(int value) {  conToHp=value; }
    public int getConToHp() { return conToHp; }

	//10 体质到魔法转化率
	public int GetConToMana(){ return conToMana; }
    public void SetConToMana(int value) {  conToMana=value; }
    public int getConToMana() { return conToMana; }

	//11 力量
	public int GetStrengPower(){ return strengPower; }
    public void SetStrengPower(int value) {  strengPower=value; }
    public int getStrengPower() { return strengPower; }

	//12 力量到物攻转化率
	public int GetStrToPattack(){ return strToPattack; }
    public void SetStrToPattack(int value) {  strToPattack=value; }
    public int getStrToPattack() { return strToPattack; }

	//13 力量到法攻转化率
	public int GetStrToPdefense(){ return strToPdefense; }
    public void SetStrToPdefense(int value) {  strToPdefense=value; }
    public int getStrToPdefense() { return strToPdefense; }

	//14 精神
	public int GetSpirit(){ return spirit; }
    public void SetSpirit(int value) {  spirit=value; }
    public int getSpirit() { return spirit; }

	//15 精神到物防转化率
	public int GetSpiToMattack(){ return spiToMattack; }
    public void SetSpiToMattack(int value) {  spiToMattack=value; }
    public int getSpiToMattack() { return spiToMattack; }

	//16 精神到法防转化率
	public int GetSpiToMdefense(){ return spiToMdefense; }
    public void SetSpiToMdefense(int value) {  spiToMdefense=value; }
    public int getSpiToMdefense() { return spiToMdefense; }

	//17 敏捷
	public int GetAgility(){ return agility; }
    public void SetAgility(int value) {  agility=value; }
    public int getAgility() { return agility; }

	//18 敏捷到闪避转化率
	public int GetAgiToDodge(){ return agiToDodge; }
    public void SetAgiToDodge(int value) {  agiToDodge=value; }
    public int getAgiToDodge() { return agiToDodge; }

	//19 敏捷到命中转化率
	public int GetAgiToHit(){ return agiToHit; }
    public void SetAgiToHit(int value) {  agiToHit=value; }
    public int getAgiToHit() { return agiToHit; }

	//20 生命
	public int GetHealth(){ return health; }
    public void SetHealth(int value) {  health=value; }
    public int getHealth() { return health; }

	//21 魔法
	public int GetMana(){ return mana; }
    public void SetMana(int value) {  mana=value; }
    public int getMana() { return mana; }

	//22 物理攻击
	public int GetPattack(){ return pattack; }
    /// <summary>
    /// Holds its own attack value, independent of strengPower and strToPattack. Setting one of
    /// those does not change this field, and setting this field does not change them.
    /// </summary>
    public void SetPattack(int value) {  pattack=value; }
    public int getPattack() { return pattack; }

	//23 法术攻击
	public int GetMattack(){ return mattack; }
    public void SetMattack(int value) {  mattack=value; }
    public int getMattack() { return mattack; }

	//24 物理防御
	public int GetPdefense(){ return pdefense; }
    public void SetPdefense(int value) {  pdefense=value; }
    public int getPdefense() { return pdefense; }

	//25 法术防御
	public int GetMdefense(){ return mdefense; }
    public void SetMdefense(int value) {  mdefense=value; }
    public int getMdefense() { return mdefense; }

	//26 命中
	public int GetHit(){ return hit; }
    public void SetHit(int value) {  hit=value; }
    public int getHit() { return hit; }

	//27 闪避
	public int GetMiss(){ return miss; }
    public void SetMiss(int value) {  miss=value; }
    public int getMiss() { return miss; }

	//28 暴击
	public int GetCritical(){ return critical; }
    public void SetCritical(int value) {  critical=value; }
    public int getCritical() { return critical; }

	//29 抗暴击
	public int GetCritResist(){ return critResist; }
    public void SetCritResist(int value) {  critResist=value; }
    public int getCritResist() { return critResist; }

	//30 暴击威力
	public int GetCritIncreased(){ return critIncreased; }
    public void SetCritIncreased(int value) {  critIncreased=value; }
    public int getCritIncreased() { return critIncreased; }

	//31 暴击威力抵挡
	public int GetCritReduction(){ return critReduction; }
    public void SetCritReduction(int value) {  critReduction=value; }
    public int getCritReduction() { return critReduction; }

	//32 无视物防
	public int GetThrough(){ return through; }
    public void SetThrough(int value) {  through=value; }
    public int getThrough() { return through; }

	//33 穿刺系数
	public int GetPatty(){ return patty; }
    public void SetPatty(int value) {  patty=value; }
    public int getPatty() { return patty; }

	//34 暴击系数
	public int GetCriticalHit(){ return criticalHit; }
    public void SetCriticalHit(int value) {  criticalHit=value; }
    public int getCriticalHit() { return criticalHit; }

	//35 伤害减免系数
	public int GetStrengthDefuse(){ return strengthDefuse; }
    public void SetStrengthDefuse(int value) {  strengthDefuse=value; }
    public int getStrengthDefuse() { return strengthDefuse; }

	//36 伤害增益系数
	public int GetDamageIncrease(){ return damageIncrease; }
    public void SetDamageIncrease(int value) {  damageIncrease=value; }
    public int getDamageIncrease() { return damageIncrease; }

	//37 伤害抵免系数
	public int GetDamageReduce(){ return damageReduce; }
    public void SetDamageReduce(int value) {  damageReduce=value; }
    public int getDamageReduce() { return damageReduce; }

	//38 额外命中
	public int GetExtraHit(){ return extraHit; }
    public void SetExtraHit(int value) {  extraHit=value; }
    public int getExtraHit() { return extraHit; }

	//39 额外闪避
	public int GetExtraMiss(){ return extraMiss; }
    public void SetExtraMiss(int value) {  extraMiss=value; }
    public int getExtraMiss() { return extraMiss; }

	//40 额外暴击
	public int GetExtraCritical(){ return extraCritical; }
    public void SetExtraCritical(int value) {  extraCritical=value; }
    public int getExtraCritical() { return extraCritical; }

	//41 额外抗暴击
	public int GetExtraCritResist(){ return extraCritResist; }
    public void SetExtraCritResist(int value) {  extraCritResist=value; }
    public int getExtraCritResist() { return extraCritResist; }

	//42 额外无视防御
	public int GetExtraThrough(){ return extraThrough; }
    public void SetExtraThrough(int value) {  extraThrough=value; }
    public int getExtraThrough() { return extraThrough; }

	//43 穿刺
	public int GetExtraPatty(){ return extraPatty; }
    public void SetExtraPatty(int value) {  extraPatty=value; }
    public int getExtraPatty() { return extraPatty; }

	//44 冰属性攻击
	public int GetAttackIce(){ return attackIce; }
    public void SetAttackIce(int value) {  attackIce=value; }
    public int getAttackIce() { return attackIce; }

	//45 冰属性抗性
	public int GetResistIce(){ return resistIce; }
    public void SetResistIce(int value) {  resistIce=value; }
    public int getResistIce() { return resistIce; }

	//46 冰属性抵抗
	public int GetReduceResistIce(){ return reduceResistIce; }
    public void SetReduceResistIce(int value) {  reduceResistIce=value; }
    public int getReduceResistIce() { return reduceResistIce; }

	//47 火属性攻击
	public int GetAttackFire(){ return attackFire; }
    public void SetAttackFire(int value) {  attackFire=value; }
    public int getAttackFire() { return attackFire; }

	//48 火属性抗性
	public int GetResistFire(){ return resistFire; }
    public void SetResistFire(int value) {  resistFire=value; }
    public int getResistFire() { return resistFire; }

	//49 火属性抵抗
	public int GetReduceResistFire(){ return reduceResistFire; }
    public void SetReduceResistFire(int value) {  reduceResistFire=value; }
    public int getReduceResistFire() { return reduceResistFire; }

	//50 雷属性攻击
	public int GetAttackThunder(){ return attackThunder; }
    public void SetAttackThunder(int value) {  attackThunder=value; }
    public int getAttackThunder() { return attackThunder; }

	//51 雷属性抗性
	public int GetResistThunder(){ return resistThunder; }
    public void SetResistThunder(int value) {  resistThunder=value; }
    public int getResistThunder() { return resistThunder; }

	//52 雷雨性抵抗
	public int GetReduceResistThunder(){ return reduceResistThunder; }
    public void SetReduceResistThunder(int value) {  reduceResistThunder=value; }
    public int getReduceResistThunder() { return reduceResistThunder; }

	//53 毒属性攻击
	public int GetAttackPoison(){ return attackPoison; }
    public void SetAttackPoison(int value) {  attackPoison=value; }
    public int getAttackPoison() { return attackPoison; }

	//54 毒属性抗性
	public int GetResistPosion(){ return resistPosion; }
    public void SetResistPosion(int value) {  resistPosion=value; }
    public int getResistPosion() { return resistPosion; }

	//55 毒属性抵抗
	public int GetReduceResistPosion(){ return reduceResistPosion; }
    public void SetReduceResistPosion(int value) {  reduceResistPosion=value; }
    public int getReduceResistPosion() { return reduceResistPosion; }

	//56 速度
	public int GetAttackSpeed(){ return attackSpeed; }
    public void SetAttackSpeed(int value) {  attackSpeed=value; }
    public int getAttackSpeed() { return attackSpeed; }

	//57 回怒
	public int GetAutoRecoveryAnger(){ return autoRecoveryAnger; }
    public void SetAutoRecoveryAnger(int value) {  autoRecoveryAnger=value; }
    public int getAutoRecoveryAnger() { return autoRecoveryAnger; }

	//58 回血
	public int GetAutoRecoveryHealth(){ return autoRecoveryHealth; }
    public void SetAutoRecoveryHealth(int value) {  autoRecoveryHealth=value; }
    public int getAutoRecoveryHealth() { return autoRecoveryHealth; }

	//59 回蓝
	public int GetAutoRecoveryMana(){ return autoRecoveryMana; }
    public void SetAutoRecoveryMana(int value) {  autoRecoveryMana=value; }
    /// <summary>
    /// This is the last of the fifty-nine fields. Its column is ordinal 58, the final one ReadData
    /// reads and the last name in GetSql.
    /// </summary>
    public int getAutoRecoveryMana() { return autoRecoveryMana; }








	
	/// <summary>
	/// Filled only by ReadData and read by GetData, with the id column as key. Nothing here clears
	/// it, so a second ReadData over the same rows stops at the first id already present.
	/// </summary>
	public static Dictionary<int,AttrFactor> m_dicValues = new Dictionary<int,AttrFactor>();

	/// <summary>
	/// Consumes the reader to its end, building one AttrFactor per row from ordinals 0 to 58 and
	/// adding it under its id. Returns true when every row was added, including when the reader
	/// yields no rows. Returns false at the first id already in the dictionary, leaving earlier
	/// rows of this call stored and later rows unread.
	/// </summary>
	public static bool ReadData( IDataReader pReader )
	{

		// Read advances to the next row and returns false after the last one, so an empty result
		// skips the loop and the method returns true.
		while(pReader.Read())
		{
			// A new object is built per row, so each dictionary entry is a distinct instance and
			// later rows cannot overwrite fields of earlier ones.
			AttrFactor pInfo = new AttrFactor();

			//1 编号（主键ID）

			pInfo.SetId(pReader.GetInt32(0));
			//2 称号id

			pInfo.SetTitle(pReader.GetString(1));
			//3 专精属性id

			pInfo.SetProId(pReader.GetInt32(2));
			//4 描述

			pInfo.SetDescribe(pReader.GetString(3));
			//5 等级

			pInfo.SetLevel(pReader.GetInt32(4));
			//6 经验

			pInfo.SetExperience(pReader.GetInt32(5));
			//7 基础属性类型

			pInfo.SetAttType(pReader.GetInt32(6));
			//8 体质

			pInfo.SetConstitution(pReader.GetInt32(7));
			//9 体质到气血转化率

			pInfo.SetConToHp(pReader.GetInt32(8));
			//10 体质到魔法转化率

			pInfo.SetConToMana(pReader.GetInt32(9));
			//11 力量

			pInfo.SetStrengPower(pReader.GetInt32(10));
			//12 力量到物攻转化率

			pInfo.SetStrToPattack(pReader.GetInt32(11));
			//13 力量到法攻转化率

			pInfo.SetStrToPdefense(pReader.GetInt32(12));
			//14 精神

			pInfo.SetSpirit(pReader.GetInt32(13));
			//15 精神到物防转化率

			pInfo.SetSpiToMattack(pReader.GetInt32(14));
			//16 精神到法防转化率

			pInfo.SetSpiToMdefense(pReader.GetInt32(15));
			//17 敏捷

			pInfo.SetAgility(pReader.GetInt32(16));
			//18 敏捷到闪避转化率

			pInfo.SetAgiToDodge(pReader.GetInt32(17));
			//19 敏捷到命中转化率

			pInfo.SetAgiToHit(pReader.GetInt32(18));
			//20 生命

			pInfo.SetHealth(pReader.GetInt32(19));
			//21 魔法

			pInfo.SetMana(pReader.GetInt32(20));
			//22 物理攻击

			pInfo.SetPattack(pReader.GetInt32(21));
			//23 法术攻击

			pInfo.SetMattack(pReader.GetInt32(22));
			//24 物理防御

			pInfo.SetPdefense(pReader.GetInt32(23));
			//25 法术防御

			pInfo.SetMdefense(pReader.GetInt32(24));
			//26 命中

			pInfo.SetHit(pReader.GetInt32(25));
			//27 闪避

			pInfo.SetMiss(pReader.GetInt32(26));
			//28 暴击

			pInfo.SetCritical(pReader.GetInt32(27));
			//29 抗暴击

			pInfo.SetCritResist(pReader.GetInt32(28));
			//30 暴击威力

			pInfo.SetCritIncreased(pReader.GetInt32(29));
			//31 暴击威力抵挡

			pInfo.SetCritReduction(pReader.GetInt32(30));
			//32 无视物防

			pInfo.SetThrough(pReader.GetInt32(31));
			//33 穿刺系数

			pInfo.SetPatty(pReader.GetInt32(32));
			//34 暴击系数

			pInfo.SetCriticalHit(pReader.GetInt32(33));
			//35 伤害减免系数

			pInfo.SetStrengthDefuse(pReader.GetInt32(34));
			//36 伤害增益系数

			pInfo.SetDamageIncrease(pReader.GetInt32(35));
			//37 伤害抵免系数

			pInfo.SetDamageReduce(pReader.GetInt32(36));
			//38 额外命中

			pInfo.SetExtraHit(pReader.GetInt32(37));
			//39 额外闪避

			pInfo.SetExtraMiss(pReader.GetInt32(38));
			//40 额外暴击

			pInfo.SetExtraCritical(pReader.GetInt32(39));
			//41 额外抗暴击

			pInfo.SetExtraCritResist(pReader.GetInt32(40));
			//42 额外无视防御

			pInfo.SetExtraThrough(pReader.GetInt32(41));
			//43 穿刺

			pInfo.SetExtraPatty(pReader.GetInt32(42));
			//44 冰属性攻击

			pInfo.SetAttackIce(pReader.GetInt32(43));
			//45 冰属性抗性

			pInfo.SetResistIce(pReader.GetInt32(44));
			//46 冰属性抵抗

			pInfo.SetReduceResistIce(pReader.GetInt32(45));
			//47 火属性攻击

			pInfo.SetAttackFire(pReader.GetInt32(46));
			//48 火属性抗性

			pInfo.SetResistFire(pReader.GetInt32(47));
			//49 火属性抵抗

			pInfo.SetReduceResistFire(pReader.GetInt32(48));
			//50 雷属性攻击

			pInfo.SetAttackThunder(pReader.GetInt32(49));
			//51 雷属性抗性

			pInfo.SetResistThunder(pReader.GetInt32(50));
			//52 雷雨性抵抗

			pInfo.SetReduceResistThunder(pReader.GetInt32(51));
			//53 毒属性攻击

			pInfo.SetAttackPoison(pReader.GetInt32(52));
			//54 毒属性抗性

			pInfo.SetResistPosion(pReader.GetInt32(53));
			//55 毒属性抵抗

			pInfo.SetReduceResistPosion(pReader.GetInt32(54));
			//56 速度

			pInfo.SetAttackSpeed(pReader.GetInt32(55));
			//57 回怒

			pInfo.SetAutoRecoveryAnger(pReader.GetInt32(56));
			//58 回血

			pInfo.SetAutoRecoveryHealth(pReader.GetInt32(57));
			//59 回蓝

			pInfo.SetAutoRecoveryMana(pReader.GetInt32(58));

			
			//as the key
			int nKey = pReader.GetInt32(0);
			// The key is read from ordinal 0 again, so it equals the id stored above. Example: for
			// ids 3, 7, 3, the first two rows are added, then the second 3 hits this check and the
			// method returns false with 3 and 7 kept.
			if( m_dicValues.ContainsKey(nKey) )  return false;
			// Add runs only after the ContainsKey check, so a duplicate key never reaches it and
			// it does not throw here.
			m_dicValues.Add( nKey, pInfo );
		}
		
		// Reached only after Read returns false, meaning every row of the reader was stored
		// without a duplicate id.
		return true;		
	}
	
	/// <summary>
	/// Looks up rows loaded so far and loads nothing itself, so before ReadData it returns null for
	/// every key.
	/// </summary>
	public static AttrFactor GetData( int nKey )
	{
		AttrFactor pInfo;
		// TryGetValue leaves pInfo null when the key is missing, so callers get null, not an
		// exception, for an unknown id.
		m_dicValues.TryGetValue(nKey, out pInfo);
		return pInfo;
	}
	
	/// <summary>
	/// Returns a fixed query naming all fifty-nine columns in the order ReadData reads them by
	/// ordinal. Adding, removing or reordering a name here requires shifting the matching ordinals
	/// in ReadData, or values land in the wrong fields or GetInt32 and GetString meet the wrong
	/// column type.
	/// </summary>
	public static string GetSql()
	{
		// Example: describe is the fourth name, so ReadData reads it with GetString(3). Inserting
		// a column before it would move describe to ordinal 4, where ReadData expects the int
		// level.
		string sql = "select id,title,proId,describe,level,experience,attType,constitution,conToHp,conToMana,strengPower,strToPattack,strToPdefense,spirit,spiToMattack,spiToMdefense,agility,agiToDodge,agiToHit,health,mana,pattack,mattack,pdefense,mdefense,hit,miss,critical,critResist,critIncreased,critReduction,through,patty,criticalHit,strengthDefuse,damageIncrease,damageReduce,extraHit,extraMiss,extraCritical,extraCritResist,extraThrough,extraPatty,attackIce,resistIce,reduceResistIce,attackFire,resistFire,reduceResistFire,attackThunder,resistThunder,reduceResistThunder,attackPoison,resistPosion,reduceResistPosion,attackSpeed,autoRecoveryAnger,autoRecoveryHealth,autoRecoveryMana from AttrFactor;";
		return sql;
		
	}
}
