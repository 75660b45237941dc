/*
 * Holds one row of the MonsterBase table per monster, plus a static cache of every loaded row
 * keyed by id. GetSql builds the query whose column order ReadData depends on. ReadData walks the
 * resulting reader, fills a new object for each row through its setters and stores it in
 * m_dicValues. GetData then looks rows up by id. The cache is shared static state, so ReadData
 * must run before GetData can return anything, and loading the same table a second time stops at
 * the first id already cached.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// A record of 60 public fields, each paired with accessors. Instances are built by ReadData, and
/// no value is range-checked, so whatever the table holds, including zero or negative numbers, is
/// stored as it is.
/// </summary>
public class MonsterBase{

	public int	id; // 编号 
	public string	monsterName; // 怪物名称 
	public int	map; // 怪物所在副本号 
	/// <summary>
	/// Kept as the raw text of column 3, and nothing in this class splits or parses it. The same
	/// holds for the other string fields, such as eventIds and skillId.
	/// </summary>
	public string	pos; // 怪物出生坐标 
	public string	monsterTitle; // 怪物称号 
	public int	lv; // 怪物等级 
	public int	modelResID; // 模型编号 
	public string	iconResID; // 怪物图标 
	public int	sex; // 性别 
	public string	effectType; // 怪物待机特效类型 
	public string	effectPos; // 待机特效位置 
	public string	effectResId; // 特效资源名 
	public int	monsterAi; // 怪物AI 
	public int	eventWorker; // 是否受事件控制 
	public int	monsterAdaptionId; // 适应环境类型 
	public int	monsterType; // 怪物类型（0:非精英怪 1:精英怪 2:boss怪 3:野外boss怪 ） 
	public int	attacked; // 是否被攻击 
	public int	fightCamp; // 战斗阵营 
	public string	eventIds; // 引发事件Ids 
	public int	bossMark; // bossID 
	public int	exp; // 怪物经验 
	/// <summary>
	/// The only floating-point field. ReadData fills it with GetFloat on column 21, so that table
	/// column must be readable as a single-precision value.
	/// </summary>
	public float	modelSize; // 模型大小 
	public int	speed; // 怪物跑动的速度 
	public int	attType; // 进攻类型，1:物理攻击 2:物理技能    3:魔法型A（魔法技能）   4:魔法技能B（延迟攻击） 6:瞬发类型（死亡执行，含圣甲虫） 
	public int	attInterval; // 攻击范围 
	public string	skillId; // 技能编号 
	public int	dropId; // 掉落包编号 
	public int	specialFlag; // 特殊属性【炸弹、惊吓】 
	/// <summary>
	/// The only 64-bit field. ReadData reads column 28 with GetInt64, so changing this type means
	/// changing that call, SetHealth and both getters together.
	/// </summary>
	public long 	health; // 血量 
	public int	mana; // 魔法 
	public int	pattack; // 物理攻击力 
	public int	mattack; // 魔法攻击力 
	public int	pdefense; // 物理防御力 
	public int	mdefense; // 魔法防御力 
	public int	hit; // 命中率 
	public int	miss; // 回避率 
	public int	crit; // 暴击几率 
	public int	critResist; // 暴击抵抗 
	public int	critIncreased; // 暴击伤害加成 
	public int	critReduction; // 暴击伤害减少 
	public int	through; // 穿透伤害 
	public int	parry; // 格挡伤害 
	public int	damageInc; // 伤害增免 
	public int	damageRedu; // 伤害减免 
	public int	attackIce; // 冰冻属性攻击力 
	public int	resistIce; // 冰冻属性抗性 
	public int	reduceResistIce; // 减少冰冻属性抗性 
	public int	attackFire; // 火焰属性攻击力 
	public int	resistFire; // 火焰属性抗性 
	public int	reduceResistFire; // 减少火焰属性抗性 
	public int	attackThunder; // 闪电属性攻击力 
	public int	resistThunder; // 闪电属性抗性 
	public int	reduceResistThunder; // 减少闪电属性抗性 
	public int	attackPoison; // 毒药属性攻击力 
	public int	resistPosion; // 毒药属性抗性 
	public int	reduceResistPosion; // 减少毒药属性抗性 
	public string	sayWhat; // 怪物所说的话 
	public int	isShowName; // 是否显示怪物名称 
	public int	isTimeScale; // 不受时间系数影响 
	public int	usage; // 寄生NPC功能 

	/// <summary>
	/// Leaves every field at its default, 0 for numbers and null for strings, until ReadData or a
	/// caller assigns it.
	/// </summary>
	public MonsterBase()
	{
	}

	//编号
	public int GetId()    { return id; }
	/// <summary>
	/// Every field has three accessors: GetX and getX return the same value, and SetX assigns it
	/// with no checks. Because the fields are public as well, a direct write and a write through
	/// the setter have the same effect.
	/// </summary>
	public void SetId(int value)
	{
		id = value;
	}
	/// <summary>
	/// Lower-case twin of GetId; both read the same field.
	/// </summary>
	public int getId()    { return id; }

	//怪物名称
	public string GetMonsterName()    { return monsterName; }
	public void SetMonsterName(string value)
	{
		monsterName = value;
	}
	public string getMonsterName()    { return monsterName; }

	//怪物所在副本号
	public int GetMap()    { return map; }
	public void SetMap(int value)
	{
		map = value;
	}
	public int getMap()    { return map; }

	//怪物出生坐标
	public string GetPos()    { return pos; }
	public void SetPos(string value)
	{
		pos = value;
	}
	public string getPos()    { return pos; }

	//怪物称号
	public string GetMonsterTitle()    { return monsterTitle; }
	public void SetMonsterTitle(string value)
	{
		monsterTitle = value;
	}
	public string getMonsterTitle()    { return monsterTitle; }

	//怪物等级
	public int GetLv()    { return lv; }
	public void SetLv(int value)
	{
		lv = value;
	}
	public int getLv()    { return lv; }

	//模型编号
	public int GetModelResID()    { return modelResID; }
	public void SetModelResID(int value)
	{
		modelResID = value;
	}
	public int getModelResID()    { return modelResID; }

	//怪物图标
	public string GetIconResID()    { return iconResID; }
	public void SetIconResID(string value)
	{
		iconResID = value;
	}
	public string getIconResID()    { return iconResID; }

	//性别
	public int GetSex()    { return sex; }
	public void SetSex(int value)
	{
		sex = value;
	}
	public int getSex()    { return sex; }

	//怪物待机特效类型
	public string GetEffectType()    { return effectType; }
	public void SetEffectType(string value)
	{
		effectType = value;
	}
	public string getEffectType()    { return effectType; }

	//待机特效位置
	public string GetEffectPos()    { return effectPos; }
	public void SetEffectPos(string value)
	{
		effectPos = value;
	}
	public string getEffectPos()    { return effectPos; }

	//特效资源名
	public string GetEffectResId()    { return effectResId; }
	public void SetEffectResId(string value)
	{
		effectResId = value;
	}
	public string getEffectResId()    { return effectResId; }

	//怪物AI
	public int GetMonsterAi()    { return monsterAi; }
	public void SetMonsterAi(int value)
	{
		monsterAi = value;
	}
	public int getMonsterAi()    { return monsterAi; }

	//是否受事件控制
	public int GetEventWorker()    { return eventWorker; }
	public void SetEventWorker(int value)
	{
		eventWorker = value;
	}
	public int getEventWorker()    { return eventWorker; }

	//适应环境类型
	public int GetMonsterAdaptionId()    { return monsterAdaptionId; }
	public void SetMonsterAdaptionId(int value)
	{
		monsterAdaptionId = value;
	}
	public int getMonsterAdaptionId()    { return monsterAdaptionId; }

	//怪物类型（0:非精英怪 1:精英怪 2:boss怪 3:野外boss怪 ）
	public int GetMonsterType()    { return monsterType; }
	public void SetMonsterType(int value)
	{
		monsterType = value;
	}
	public int getMonsterType()    { return monsterType; }

	//是否被攻击
	public int GetAttacked()    { return attacked; }
	public void SetAttacked(int value)
	{
		attacked = value;
	}
	public int getAttacked()    { return attacked; }

	//战斗阵营
	public int GetFightCamp()    { return fightCamp; }
	public void SetFightCamp(int value)
	{
		fightCamp = value;
	}
	public int getFightCamp()    { return fightCamp; }

	//引发事件Ids
	public string GetEventIds()    { return eventIds; }
	public void SetEventIds(string value)
	{
		eventIds = value;
	}
	public string getEventIds()    { return eventIds; }

	//bossID
	public int GetBossMark()    { return bossMark; }
	public void SetBossMark(int value)
	{
		bossMark = value;
	}
	public int getBossMark()    { return bossMark; }

	//怪物经验
	public int GetExp()    { return exp; }
	public void SetExp(int value)
	{
		exp = value;
	}
	public int getExp()    { return exp; }

	//模型大小
	public float GetModelSize()    { return modelSize; }
	public void SetModelSize(float value)
	{
		modelSize = value;
	}
	public float getModelSize()    { return modelSize; }

	//怪物跑动的速度
	public int GetSpeed()    { return speed; }
	public void SetSpeed(int value)
	{
		speed = value;
	}
	public int getSpeed()    { return speed; }

	//进攻类型，1:物理攻击 2:物理技能    3:魔法型A（魔法技能）   4:魔法技能B（延迟攻击） 6:瞬发类型（死亡执行，含圣甲虫）
	public int GetAttType()    { return attType; }
	public void SetAttType(int value)
	{
		attType = value;
	}
	public int getAttType()    { return attType; }

	//攻击范围
	public int GetAttInterval()    { return attInterval; }
	public void SetAttInterval(int value)
	{
		attInterval = value;
	}
	public int getAttInterval()    { return attInterval; }

	//技能编号
	public string GetSkillId()    { return skillId; }
	public void SetSkillId(string value)
	{
		skillId = value;
	}
	public string getSkillId()    { return skillId; }

	//掉落包编号
	public int GetDropId()    { return dropId; }
	public void SetDropId(int value)
	{
		dropId = value;
	}
	public int getDropId()    { return dropId; }

	//特殊属性【炸弹、惊吓】
	public int GetSpecialFlag()    { return specialFlag; }
	public void SetSpecialFlag(int value)
	{
		specialFlag = value;
	}
	public int getSpecialFlag()    { return specialFlag; }

	//血量
	public long GetHealth()    { return health; }
	public void SetHealth(long value)
	{
		health = value;
	}
	public long getHealth()    { return health; }

	//魔法
	public int GetMana()    { return mana; }
	public void SetMana(int value)
	{
		mana = value;
	}
	public int getMana()    { return mana; }

	//物理攻击力
	public int GetPattack()    { return pattack; }
	public void SetPattack(int value)
	{
		pattack = value;
	}
	public int getPattack()    { return pattack; }

	//魔法攻击力
	public int GetMattack()    { return mattack; }
	public void SetMattack(int value)
	{
		mattack = value;
	}
	public int getMattack()    { return mattack; }

	//物理防御力
	public int GetPdefense()    { return pdefense; }
	public void SetPdefense(int value)
	{
		pdefense = value;
	}
	public int getPdefense()    { return pdefense; }

	//魔法防御力
	public int GetMdefense()    { return mdefense; }
	public void SetMdefense(int value)
	{
		mdefense = value;
	}
	public int getMdefense()    { return mdefense; }

	//命中率
	public int GetHit()    { return hit; }
	public void SetHit(int value)
	{
		hit = value;
	}
	public int getHit()    { return hit; }

	//回避率
	public int GetMiss()    { return miss; }
	public void SetMiss(int value)
	{
		miss = value;
	}
	public int getMiss()    { return miss; }

	//暴击几率
	public int GetCrit()    { return crit; }
	public void SetCrit(int value)
	{
		crit = value;
	}
	public int getCrit()    { return crit; }

	//暴击抵抗
	public int GetCritResist()    { return critResist; }
	public void SetCritResist(int value)
	{
		critResist = value;
	}
	public int getCritResist()    { return critResist; }

	//暴击伤害加成
	public int GetCritIncreased()    { return critIncreased; }
	public void SetCritIncreased(int value)
	{
		critIncreased = value;
	}
	public int getCritIncreased()    { return critIncreased; }

	//暴击伤害减少
	public int GetCritReduction()    { return critReduction; }
	public void SetCritReduction(int value)
	{
		critReduction = value;
	}
	public int getCritReduction()    { return critReduction; }

	//穿透伤害
	public int GetThrough()    { return through; }
	public void SetThrough(int value)
	{
		through = value;
	}
	public int getThrough()    { return through; }

	//格挡伤害
	public int GetParry()    { return parry; }
	public void SetParry(int value)
	{
		parry = value;
	}
	public int getParry()    { return parry; }

	//伤害增免
	public int GetDamageInc()    { return damageInc; }
	public void SetDamageInc(int value)
	{
		damageInc = value;
	}
	public int getDamageInc()    { return damageInc; }

	//伤害减免
	public int GetDamageRedu()    { return damageRedu; }
	public void SetDamageRedu(int value)
	{
		damageRedu = value;
	}
	public int getDamageRedu()    { return damageRedu; }

	//冰冻属性攻击力
	public int GetAttackIce()    { return attackIce; }
	public void SetAttackIce(int value)
	{
		attackIce = value;
	}
	public int getAttackIce()    { return attackIce; }

	//冰冻属性抗性
	public int GetResistIce()    { return resistIce; }
	public void SetResistIce(int value)
	{
		resistIce = value;
	}
	public int getResistIce()    { return resistIce; }

	//减少冰冻属性抗性
	public int GetReduceResistIce()    { return reduceResistIce; }
	public void SetReduceResistIce(int value)
	{
		reduceResistIce = value;
	}
	public int getReduceResistIce()    { return reduceResistIce; }

	//火焰属性攻击力
	public int GetAttackFire()    { return attackFire; }
	public void SetAttackFire(int value)
	{
		attackFire = value;
	}
	public int getAttackFire()    { return attackFire; }

	//火焰属性抗性
	public int GetResistFire()    { return resistFire; }
	public void SetResistFire(int value)
	{
		resistFire = value;
	}
	public int getResistFire()    { return resistFire; }

	//减少火焰属性抗性
	public int GetReduceResistFire()    { return reduceResistFire; }
	public void SetReduceResistFire(int value)
	{
		reduceResistFire = value;
	}
	public int getReduceResistFire()    { return reduceResistFire; }

	//闪电属性攻击力
	public int GetAttackThunder()    { return attackThunder; }
	public void SetAttackThunder(int value)
	{
		attackThunder = value;
	}
	public int getAttackThunder()    { return attackThunder; }

	//闪电属性抗性
	public int GetResistThunder()    { return resistThunder; }
	public void SetResistThunder(int value)
	{
		resistThunder = value;
	}
	public int getResistThunder()    { return resistThunder; }

	//减少闪电属性抗性
	public int GetReduceResistThunder()    { return reduceResistThunder; }
	public void SetReduceResistThunder(int value)
	{
		reduceResistThunder = value;
	}
	public int getReduceResistThunder()    { return reduceResistThunder; }

	//毒药属性攻击力
	public int GetAttackPoison()    { return attackPoison; }
	public void SetAttackPoison(int value)
	{
		attackPoison = value;
	}
	public int getAttackPoison()    { return attackPoison; }

	//毒药属性抗性
	public int GetResistPosion()    { return resistPosion; }
	public void SetResistPosion(int value)
	{
		resistPosion = value;
	}
	public int getResistPosion()    { return resistPosion; }

	//减少毒药属性抗性
	public int GetReduceResistPosion()    { return reduceResistPosion; }
	public void SetReduceResistPosion(int value)
	{
		reduceResistPosion = value;
	}
	public int getReduceResistPosion()    { return reduceResistPosion; }

	//怪物所说的话
	public string GetSayWhat()    { return sayWhat; }
	public void SetSayWhat(string value)
	{
		sayWhat = value;
	}
	public string getSayWhat()    { return sayWhat; }

	//是否显示怪物名称
	public int GetIsShowName()    { return isShowName; }
	public void SetIsShowName(int value)
	{
		isShowName = value;
	}
	public int getIsShowName()    { return isShowName; }

	//不受时间系数影响
	public int GetIsTimeScale()    { return isTimeScale; }
	public void SetIsTimeScale(int value)
	{
		isTimeScale = value;
	}
	public int getIsTimeScale()    { return isTimeScale; }

	//寄生NPC功能
	public int GetUsage()    { return usage; }
	public void SetUsage(int value)
	{
		usage = value;
	}
	public int getUsage()    { return usage; }
	/// <summary>
	/// Loads every row of the reader into m_dicValues and returns true, or returns false as soon as
	/// a row's id is already cached. The reader must come from the GetSql query, because fields are
	/// taken by position, not by name. On an empty reader the loop never runs, and the result is
	/// true with the cache unchanged.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		// Read moves to the next row and returns false after the last one, which ends the loop.
		// The reader is not closed here, so the caller keeps ownership of it.
		while (pReader.Read())
		{
			// A fresh object for each row, so every cached entry is a separate instance.
			MonsterBase kTemp = new MonsterBase();
	
			// Ordinals follow the select list in GetSql: 0 is id, 1 is monsterName, and so on up
			// to 59 for usage. Inserting or reordering a name in that list shifts every later
			// ordinal, so both places must change together.
			kTemp.SetId(pReader.GetInt32(0));
			kTemp.SetMonsterName(pReader.GetString(1));
			kTemp.SetMap(pReader.GetInt32(2));
			kTemp.SetPos(pReader.GetString(3));
			kTemp.SetMonsterTitle(pReader.GetString(4));
			kTemp.SetLv(pReader.GetInt32(5));
			kTemp.SetModelResID(pReader.GetInt32(6));
			kTemp.SetIconResID(pReader.GetString(7));
			kTemp.SetSex(pReader.GetInt32(8));
			kTemp.SetEffectType(pReader.GetString(9));
			kTemp.SetEffectPos(pReader.GetString(10));
			kTemp.SetEffectResId(pReader.GetString(11));
			kTemp.SetMonsterAi(pReader.GetInt32(12));
			kTemp.SetEventWorker(pReader.GetInt32(13));
			kTemp.SetMonsterAdaptionId(pReader.GetInt32(14));
			kTemp.SetMonsterType(pReader.GetInt32(15));
			kTemp.SetAttacked(pReader.GetInt32(16));
			kTemp.SetFightCamp(pReader.GetInt32(17));
			kTemp.SetEventIds(pReader.GetString(18));
			kTemp.SetBossMark(pReader.GetInt32(19));
			kTemp.SetExp(pReader.GetInt32(20));
			kTemp.SetModelSize(pReader.GetFloat(21));
			kTemp.SetSpeed(pReader.GetInt32(22));
			kTemp.SetAttType(pReader.GetInt32(23));
			kTemp.SetAttInterval(pReader.GetInt32(24));
			kTemp.SetSkillId(pReader.GetString(25));
			kTemp.SetDropId(pReader.GetInt32(26));
			kTemp.SetSpecialFlag(pReader.GetInt32(27));
			// Column 28 is read as Int64 to match the long health field.
			kTemp.SetHealth(pReader.GetInt64(28));
			kTemp.SetMana(pReader.GetInt32(29));
			kTemp.SetPattack(pReader.GetInt32(30));
			kTemp.SetMattack(pReader.GetInt32(31));
			kTemp.SetPdefense(pReader.GetInt32(32));
			kTemp.SetMdefense(pReader.GetInt32(33));
			kTemp.SetHit(pReader.GetInt32(34));
			kTemp.SetMiss(pReader.GetInt32(35));
			kTemp.SetCrit(pReader.GetInt32(36));
			kTemp.SetCritResist(pReader.GetInt32(37));
			kTemp.SetCritIncreased(pReader.GetInt32(38));
			kTemp.SetCritReduction(pReader.GetInt32(39));
			kTemp.SetThrough(pReader.GetInt32(40));
			kTemp.SetParry(pReader.GetInt32(41));
			kTemp.SetDamageInc(pReader.GetInt32(42));
			kTemp.SetDamageRedu(pReader.GetInt32(43));
			kTemp.SetAttackIce(pReader.GetInt32(44));
			kTemp.SetResistIce(pReader.GetInt32(45));
			kTemp.SetReduceResistIce(pReader.GetInt32(46));
			kTemp.SetAttackFire(pReader.GetInt32(47));
			kTemp.SetResistFire(pReader.GetInt32(48));
			kTemp.SetReduceResistFire(pReader.GetInt32(49));
			kTemp.SetAttackThunder(pReader.GetInt32(50));
			kTemp.SetResistThunder(pReader.GetInt32(51));
			kTemp.SetReduceResistThunder(pReader.GetInt32(52));
			kTemp.SetAttackPoison(pReader.GetInt32(53));
			kTemp.SetResistPosion(pReader.GetInt32(54));
			kTemp.SetReduceResistPosion(pReader.GetInt32(55));
			kTemp.SetSayWhat(pReader.GetString(56));
			kTemp.SetIsShowName(pReader.GetInt32(57));
			kTemp.SetIsTimeScale(pReader.GetInt32(58));
			// Column 59 is the last of the 60 selected columns.
			kTemp.SetUsage(pReader.GetInt32(59));
	
			// The key is read from column 0 again rather than taken from kTemp, and it equals the
			// id just stored in the object.
			int nKey = pReader.GetInt32(0);
			// On a duplicate id the method exits at once. Rows loaded before it stay cached, the
			// new object is dropped, and later rows are never read. For example, ids 1, 2, 2, 3
			// leave 1 and 2 cached and return false. For the same reason, a second ReadData over
			// the same table fails on its first row, because m_dicValues is never cleared here.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, kTemp);
		}
			
		return true;
	}

	/// <summary>
	/// Returns the cached row for nKey, or null when no row with that id was loaded, including
	/// before ReadData has run. The result is the cached instance itself, so a change made through
	/// its setters is seen by every later GetData caller for that id.
	/// </summary>
	public static MonsterBase GetData(int nKey)
	{
		MonsterBase kTemp = null;
		m_dicValues.TryGetValue(nKey, out kTemp);
		return kTemp;
	}

	/// <summary>
	/// Lists the 60 columns in the exact order ReadData reads them. The names are literal text, so
	/// renaming a field leaves the query unchanged, and renaming a table column means editing this
	/// string.
	/// </summary>
	public static string GetSql()
	{
		return "select " +
				 "id,monsterName,map,pos,monsterTitle,lv,modelResID,iconResID,sex,effectType,effectPos,effectResId,monsterAi,eventWorker,monsterAdaptionId,monsterType,attacked,fightCamp,eventIds,bossMark,exp,modelSize,speed,attType,attInterval,skillId,dropId,specialFlag,health,mana,pattack,mattack,pdefense,mdefense,hit,miss,crit,critResist,critIncreased,critReduction,through,parry,damageInc,damageRedu,attackIce,resistIce,reduceResistIce,attackFire,resistFire,reduceResistFire,attackThunder,resistThunder,reduceResistThunder,attackPoison,resistPosion,reduceResistPosion,sayWhat,isShowName,isTimeScale,usage" +
				 " from MonsterBase;";
	}

	/// <summary>
	/// Shared cache of all MonsterBase rows keyed by id. It is public and static, so any code can
	/// add or remove entries. Dictionary does no locking of its own, so loading and lookups running
	/// at the same time on different threads need outside coordination.
	/// </summary>
	public static Dictionary<int, MonsterBase> m_dicValues = new Dictionary<int, MonsterBase>();
}
