/*
 * Builds three in-memory lookup tables for copy scene settings, fixer ratios and copy scene
 * rewards, each pairing a row class with a static dictionary keyed by id. For each table, GetSql
 * gives the select statement, and ReadData walks an IDataReader opened on that query, turning each
 * row into an object. GetData then answers lookups from the filled dictionary. The column ordinals
 * in each ReadData must follow the column order of the same class's GetSql. The dictionaries are
 * static and nothing here clears them, so every caller shares one copy per table, and loading the
 * same rows a second time stops at the first id already present.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the CopyScene table: a public field per selected column, each with a setter and two
/// identical readers that differ only in the case of their first letter.
/// </summary>
public class CopyScene
{
	/// <summary>
	/// Row key; at load time ReadData stores the object in m_dicValues under the same column-0
	/// value, so for loaded rows the dictionary key matches this field unless SetId is called
	/// later.
	/// </summary>
	public int id;
	public String discribe;
	public int fixer_id;
	public int commonActivityID;
	public int logicId;
	public String copy_manager;
	public int sceneLv;
	public int senceId;
	public int isAdaption;
	public String name;
	public String description;
	public int recommendedForce;
	public int playerLevel;
	public int preInstanceID1;
	public int preInstanceID2;
	public int dialogGut;
	public int powerCost;
	public int count;
	public int readyTime;
	public int limitTime;
	/// <summary>
	/// The four born positions are kept as the raw text read from the table; nothing in this class
	/// parses them.
	/// </summary>
	public String bornPosition1;
	public String bornPosition2;
	public String bornPosition3;
	public String bornPosition4;
	public int copyId1;
	public int copyId2;
	public int copyId3;
	public int copyId4;
	/// <summary>
	/// Trigger ids are held as text, unlike the int copy ids above; they are stored exactly as read
	/// and not split or checked here.
	/// </summary>
	public String monsterTriggerId1;
	public String monsterTriggerId2;
	public String monsterTriggerId3;
	public String monsterTriggerId4;
	public int bossID;
	public String exitPoint;
	public int baseExp;
	public int baseMoney;
	public int baseWakan;
	public int baseSuffer;
	public int baseDropID;
	public int cleanPayInfo;
	public int cleanExp;
	public int cleanMoney;
	public int cleanDropIDFree;
	public int cleanDropIDPay;
	public int scriptID;
	public int playerExpFactor;
	public int soulExpFactor;

	// Get
	public int GetId()
	{
		// GetId and getId return the same field; every column in this class has that pair of
		// readers plus one setter.
		return this.id;
	}
	
	// Set
	public void SetId(int value)
	{
		// ReadData fills every field through these setters, so a check added to a setter also runs
		// on each loaded row; the setters in this class assign without conversion or validation.
		this.id = value;
	}

	// Get
	public int getId()
	{
		// Lower-case twin of GetId, with the same result.
		return this.id;
	}
	
	// Get
	public String GetDiscribe()
	{
		return this.discribe;
	}
	
	// Set
	public void SetDiscribe(String value)
	{
		this.discribe = value;
	}

	// Get
	public String getDiscribe()
	{
		return this.discribe;
	}
	
	// Get
	public int GetFixerId()
	{
		return this.fixer_id;
	}
	
	// Set
	public void SetFixerId(int value)
	{
		this.fixer_id = value;
	}

	// Get
	public int getFixerId()
	{
		return this.fixer_id;
	}
	
	// Get
	public int GetCommonActivityID()
	{
		return this.commonActivityID;
	}
	
	// Set
	public void SetCommonActivityID(int value)
	{
		this.commonActivityID = value;
	}

	// Get
	public int getCommonActivityID()
	{
		return this.commonActivityID;
	}
	
	// Get
	public int GetLogicId()
	{
		return this.logicId;
	}
	
	// Set
	public void SetLogicId(int value)
	{
		this.logicId = value;
	}

	// Get
	public int getLogicId()
	{
		return this.logicId;
	}
	
	// Get
	public String GetCopyManager()
	{
		return this.copy_manager;
	}
	
	// Set
	public void SetCopyManager(String value)
	{
		this.copy_manager = value;
	}

	// Get
	public String getCopyManager()
	{
		return this.copy_manager;
	}
	
	// Get
	public int GetSceneLv()
	{
		return this.sceneLv;
	}
	
	// Set
	public void SetSceneLv(int value)
	{
		this.sceneLv = value;
	}

	// Get
	public int getSceneLv()
	{
		return this.sceneLv;
	}
	
	// Get
	public int GetSenceId()
	{
		return this.senceId;
	}
	
	// Set
	public void SetSenceId(int value)
	{
		this.senceId = value;
	}

	// Get
	public int getSenceId()
	{
		return this.senceId;
	}
	
	// Get
	public int GetIsAdaption()
	{
		return this.isAdaption;
	}
	
	// Set
	public void SetIsAdaption(int value)
	{
		this.isAdaption = value;
	}

	// Get
	public int getIsAdaption()
	{
		return this.isAdaption;
	}
	
	// Get
	public String GetName()
	{
		return this.name;
	}
	
	// Set
	public void SetName(String value)
	{
		this.name = value;
	}

	// Get
	public String getName()
	{
		return this.name;
	}
	
	// Get
	public String GetDescription()
	{
		return this.description;
	}
	
	// Set
	public void SetDescription(String value)
	{
		this.description = value;
	}

	// Get
	public String getDescription()
	{
		return this.description;
	}
	
	// Get
	public int GetRecommendedForce()
	{
		return this.recommendedForce;
	}
	
	// Set
	public void SetRecommendedForce(int value)
	{
		this.recommendedForce = value;
	}

	// Get
	public int getRecommendedForce()
	{
		return this.recommendedForce;
	}
	
	// Get
	public int GetPlayerLevel()
	{
		return this.playerLevel;
	}
	
	// Set
	public void SetPlayerLevel(int value)
	{
		this.playerLevel = value;
	}

	// Get
	public int getPlayerLevel()
	{
		return this.playerLevel;
	}
	
	// Get
	public int GetPreInstanceID1()
	{
		return this.preInstanceID1;
	}
	
	// Set
	public void SetPreInstanceID1(int value)
	{
		this.preInstanceID1 = value;
	}

	// Get
	public int getPreInstanceID1()
	{
		return this.preInstanceID1;
	}
	
	// Get
	public int GetPreInstanceID2()
	{
		return this.preInstanceID2;
	}
	
	// Set
	public void SetPreInstanceID2(int value)
	{
		this.preInstanceID2 = value;
	}

	// Get
	public int getPreInstanceID2()
	{
		return this.preInstanceID2;
	}
	
	// Get
	public int GetDialogGut()
	{
		return this.dialogGut;
	}
	
	// Set
	public void SetDialogGut(int value)
	{
		this.dialogGut = value;
	}

	// Get
	public int getDialogGut()
	{
		return this.dialogGut;
	}
	
	// Get
	public int GetPowerCost()
	{
		return this.powerCost;
	}
	
	// Set
	public void SetPowerCost(int value)
	{
		this.powerCost = value;
	}

	// Get
	public int getPowerCost()
	{
		return this.powerCost;
	}
	
	// Get
	public int GetCount()
	{
		return this.count;
	}
	
	// Set
	public void SetCount(int value)
	{
		this.count = value;
	}

	// Get
	public int getCount()
	{
		return this.count;
	}
	
	// Get
	public int GetReadyTime()
	{
		return this.readyTime;
	}
	
	// Set
	public void SetReadyTime(int value)
	{
		this.readyTime = value;
	}

	// Get
	public int getReadyTime()
	{
		return this.readyTime;
	}
	
	// Get
	public int GetLimitTime()
	{
		return this.limitTime;
	}
	
	// Set
	public void SetLimitTime(int value)
	{
		this.limitTime = value;
	}

	// Get
	public int getLimitTime()
	{
		return this.limitTime;
	}
	
	// Get
	public String GetBornPosition1()
	{
		return this.bornPosition1;
	}
	
	// Set
	public void SetBornPosition1(String value)
	{
		this.bornPosition1 = value;
	}

	// Get
	public String getBornPosition1()
	{
		return this.bornPosition1;
	}
	
	// Get
	public String GetBornPosition2()
	{
		return this.bornPosition2;
	}
	
	// Set
	public void SetBornPosition2(String value)
	{
		this.bornPosition2 = value;
	}

	// Get
	public String getBornPosition2()
	{
		return this.bornPosition2;
	}
	
	// Get
	public String GetBornPosition3()
	{
		return this.bornPosition3;
	}
	
	// Set
	public void SetBornPosition3(String value)
	{
		this.bornPosition3 = value;
	}

	// Get
	public String getBornPosition3()
	{
		return this.bornPosition3;
	}
	
	// Get
	public String GetBornPosition4()
	{
		return this.bornPosition4;
	}
	
	// Set
	public void SetBornPosition4(String value)
	{
		this.bornPosition4 = value;
	}

	// Get
	public String getBornPosition4()
	{
		return this.bornPosition4;
	}
	
	// Get
	public int GetCopyId1()
	{
		return this.copyId1;
	}
	
	// Set
	public void SetCopyId1(int value)
	{
		this.copyId1 = value;
	}

	// Get
	public int getCopyId1()
	{
		return this.copyId1;
	}
	
	// Get
	public int GetCopyId2()
	{
		return this.copyId2;
	}
	
	// Set
	public void SetCopyId2(int value)
	{
		this.copyId2 = value;
	}

	// Get
	public int getCopyId2()
	{
		return this.copyId2;
	}
	
	// Get
	public int GetCopyId3()
	{
		return this.copyId3;
	}
	
	// Set
	public void SetCopyId3(int value)
	{
		this.copyId3 = value;
	}

	// Get
	public int getCopyId3()
	{
		return this.copyId3;
	}
	
	// Get
	public int GetCopyId4()
	{
		return this.copyId4;
	}
	
	// Set
	public void SetCopyId4(int value)
	{
		this.copyId4 = value;
	}

	// Get
	public int getCopyId4()
	{
		return this.copyId4;
	}
	
	// Get
	public String GetMonsterTriggerId1()
	{
		return this.monsterTriggerId1;
	}
	
	// Set
	public void SetMonsterTriggerId1(String value)
	{
		this.monsterTriggerId1 = value;
	}

	// Get
	public String getMonsterTriggerId1()
	{
		return this.monsterTriggerId1;
	}
	
	// Get
	public String GetMonsterTriggerId2()
	{
		return this.monsterTriggerId2;
	}
	
	// Set
	public void SetMonsterTriggerId2(String value)
	{
		this.monsterTriggerId2 = value;
	}

	// Get
	public String getMonsterTriggerId2()
	{
		return this.monsterTriggerId2;
	}
	
	// Get
	public String GetMonsterTriggerId3()
	{
		return this.monsterTriggerId3;
	}
	
	// Set
	public void SetMonsterTriggerId3(String value)
	{
		this.monsterTriggerId3 = value;
	}

	// Get
	public String getMonsterTriggerId3()
	{
		return this.monsterTriggerId3;
	}
	
	// Get
	public String GetMonsterTriggerId4()
	{
		return this.monsterTriggerId4;
	}
	
	// Set
	public void SetMonsterTriggerId4(String value)
	{
		this.monsterTriggerId4 = value;
	}

	// Get
	public String getMonsterTriggerId4()
	{
		return this.monsterTriggerId4;
	}
	
	// Get
	public int GetBossID()
	{
		return this.bossID;
	}
	
	// Set
	public void SetBossID(int value)
	{
		this.bossID = value;
	}

	// Get
	public int getBossID()
	{
		return this.bossID;
	}
	
	// Get
	public String GetExitPoint()
	{
		return this.exitPoint;
	}
	
	// Set
	public void SetExitPoint(String value)
	{
		this.exitPoint = value;
	}

	// Get
	public String getExitPoint()
	{
		return this.exitPoint;
	}
	
	// Get
	public int GetBaseExp()
	{
		return this.baseExp;
	}
	
	// Set
	public void SetBaseExp(int value)
	{
		this.baseExp = value;
	}

	// Get
	public int getBaseExp()
	{
		return this.baseExp;
	}
	
	// Get
	public int GetBaseMoney()
	{
		return this.baseMoney;
	}
	
	// Set
	public void SetBaseMoney(int value)
	{
		this.baseMoney = value;
	}

	// Get
	public int getBaseMoney()
	{
		return this.baseMoney;
	}
	
	// Get
	public int GetBaseWakan()
	{
		return this.baseWakan;
	}
	
	// Set
	public void SetBaseWakan(int value)
	{
		this.baseWakan = value;
	}

	// Get
	public int getBaseWakan()
	{
		return this.baseWakan;
	}
	
	// Get
	public int GetBaseSuffer()
	{
		return this.baseSuffer;
	}
	
	// Set
	public void SetBaseSuffer(int value)
	{
		this.baseSuffer = value;
	}

	// Get
	public int getBaseSuffer()
	{
		return this.baseSuffer;
	}
	
	// Get
	public int GetBaseDropID()
	{
		return this.baseDropID;
	}
	
	// Set
	public void SetBaseDropID(int value)
	{
		this.baseDropID = value;
	}

	// Get
	public int getBaseDropID()
	{
		return this.baseDropID;
	}
	
	// Get
	public int GetCleanPayInfo()
	{
		return this.cleanPayInfo;
	}
	
	// Set
	public void SetCleanPayInfo(int value)
	{
		this.cleanPayInfo = value;
	}

	// Get
	public int getCleanPayInfo()
	{
		return this.cleanPayInfo;
	}
	
	// Get
	public int GetCleanExp()
	{
		return this.cleanExp;
	}
	
	// Set
	public void SetCleanExp(int value)
	{
		this.cleanExp = value;
	}

	// Get
	public int getCleanExp()
	{
		return this.cleanExp;
	}
	
	// Get
	public int GetCleanMoney()
	{
		return this.cleanMoney;
	}
	
	// Set
	public void SetCleanMoney(int value)
	{
		this.cleanMoney = value;
	}

	// Get
	public int getCleanMoney()
	{
		return this.cleanMoney;
	}
	
	// Get
	public int GetCleanDropIDFree()
	{
		return this.cleanDropIDFree;
	}
	
	// Set
	public void SetCleanDropIDFree(int value)
	{
		this.cleanDropIDFree = value;
	}

	// Get
	public int getCleanDropIDFree()
	{
		return this.cleanDropIDFree;
	}
	
	// Get
	public int GetCleanDropIDPay()
	{
		return this.cleanDropIDPay;
	}
	
	// Set
	public void SetCleanDropIDPay(int value)
	{
		this.cleanDropIDPay = value;
	}

	// Get
	public int getCleanDropIDPay()
	{
		return this.cleanDropIDPay;
	}
	
	// Get
	public int GetScriptID()
	{
		return this.scriptID;
	}
	
	// Set
	public void SetScriptID(int value)
	{
		this.scriptID = value;
	}

	// Get
	public int getScriptID()
	{
		return this.scriptID;
	}
	
	// Get
	public int GetPlayerExpFactor()
	{
		return this.playerExpFactor;
	}
	
	// Set
	public void SetPlayerExpFactor(int value)
	{
		this.playerExpFactor = value;
	}

	// Get
	public int getPlayerExpFactor()
	{
		return this.playerExpFactor;
	}
	
	// Get
	public int GetSoulExpFactor()
	{
		return this.soulExpFactor;
	}
	
	// Set
	public void SetSoulExpFactor(int value)
	{
		this.soulExpFactor = value;
	}

	// Get
	public int getSoulExpFactor()
	{
		return this.soulExpFactor;
	}
	

	// 读取数据库
	public static Boolean ReadData(IDataReader pReader)
	{
		// Each Read advances one row until the reader is exhausted; a row the caller has already
		// read past is not seen here, and this method neither opens nor closes the reader.
		while (pReader.Read())
		{
			// A fresh object per row; it enters the dictionary only if its key is not already
			// there.
			CopyScene pObject = new CopyScene();
			// Ordinals 0 to 46 follow the 47 columns of GetSql in order; reordering the select
			// list without renumbering here would put values in the wrong fields.
			pObject.SetId(pReader.GetInt32(0));
			pObject.SetDiscribe(pReader.GetString(1));
			pObject.SetFixerId(pReader.GetInt32(2));
			pObject.SetCommonActivityID(pReader.GetInt32(3));
			pObject.SetLogicId(pReader.GetInt32(4));
			pObject.SetCopyManager(pReader.GetString(5));
			pObject.SetSceneLv(pReader.GetInt32(6));
			pObject.SetSenceId(pReader.GetInt32(7));
			pObject.SetIsAdaption(pReader.GetInt32(8));
			pObject.SetName(pReader.GetString(9));
			pObject.SetDescription(pReader.GetString(10));
			pObject.SetRecommendedForce(pReader.GetInt32(11));
			pObject.SetPlayerLevel(pReader.GetInt32(12));
			pObject.SetPreInstanceID1(pReader.GetInt32(13));
			pObject.SetPreInstanceID2(pReader.GetInt32(14));
			pObject.SetDialogGut(pReader.GetInt32(15));
			pObject.SetPowerCost(pReader.GetInt32(16));
			pObject.SetCount(pReader.GetInt32(17));
			pObject.SetReadyTime(pReader.GetInt32(18));
			pObject.SetLimitTime(pReader.GetInt32(19));
			pObject.SetBornPosition1(pReader.GetString(20));
			pObject.SetBornPosition2(pReader.GetString(21));
			pObject.SetBornPosition3(pReader.GetString(22));
			pObject.SetBornPosition4(pReader.GetString(23));
			pObject.SetCopyId1(pReader.GetInt32(24));
			pObject.SetCopyId2(pReader.GetInt32(25));
			pObject.SetCopyId3(pReader.GetInt32(26));
			pObject.SetCopyId4(pReader.GetInt32(27));
			pObject.SetMonsterTriggerId1(pReader.GetString(28));
			pObject.SetMonsterTriggerId2(pReader.GetString(29));
			pObject.SetMonsterTriggerId3(pReader.GetString(30));
			pObject.SetMonsterTriggerId4(pReader.GetString(31));
			pObject.SetBossID(pReader.GetInt32(32));
			pObject.SetExitPoint(pReader.GetString(33));
			pObject.SetBaseExp(pReader.GetInt32(34));
			pObject.SetBaseMoney(pReader.GetInt32(35));
			pObject.SetBaseWakan(pReader.GetInt32(36));
			pObject.SetBaseSuffer(pReader.GetInt32(37));
			pObject.SetBaseDropID(pReader.GetInt32(38));
			pObject.SetCleanPayInfo(pReader.GetInt32(39));
			pObject.SetCleanExp(pReader.GetInt32(40));
			pObject.SetCleanMoney(pReader.GetInt32(41));
			pObject.SetCleanDropIDFree(pReader.GetInt32(42));
			pObject.SetCleanDropIDPay(pReader.GetInt32(43));
			pObject.SetScriptID(pReader.GetInt32(44));
			pObject.SetPlayerExpFactor(pReader.GetInt32(45));
			pObject.SetSoulExpFactor(pReader.GetInt32(46));
				
			// The key is read again from column 0, the same value just passed to SetId.
			int key = pReader.GetInt32(0);
			// On a duplicate id the method returns false at once: rows added before it stay in the
			// dictionary, the duplicate object is dropped, and the rows after it are left unread.
			// Example: ids 5, 8, 5, 9 leave 5 and 8 loaded, skip 9, and return false.
			if(m_dicValues.ContainsKey(key))
			{
				return false;
			}
			else
				m_dicValues.Add(key, pObject);
		}
	  	// True means every row read was added; an empty result set also returns true and adds
	  	// nothing.
	  	return true;
	}

	// 搜索某个数据
	public static CopyScene GetData(int nKey)
	{
		// Starts as null so an unknown key yields null rather than an exception.
		CopyScene pObject = null;
		// TryGetValue leaves pObject null on a miss; before ReadData has run, every lookup returns
		// null.
		m_dicValues.TryGetValue(nKey, out pObject);

	    return pObject;
	}

	public static String GetSql()
	{
		// This column order defines the ordinals used in ReadData, so the two must be changed
		// together.
		string sql  = "select id,discribe,fixer_id,commonActivityID,logicId,copy_manager,sceneLv,senceId,isAdaption,name,description,recommendedForce,playerLevel,preInstanceID1,preInstanceID2,dialogGut,powerCost,count,readyTime,limitTime,bornPosition1,bornPosition2,bornPosition3,bornPosition4,copyId1,copyId2,copyId3,copyId4,monsterTriggerId1,monsterTriggerId2,monsterTriggerId3,monsterTriggerId4,bossID,exitPoint,baseExp,baseMoney,baseWakan,baseSuffer,baseDropID,cleanPayInfo,cleanExp,cleanMoney,cleanDropIDFree,cleanDropIDPay,scriptID,playerExpFactor,soulExpFactor from CopyScene;";
		return sql;
	}

	/// <summary>
	/// Public and static, so one dictionary is shared by all callers; ReadData only adds to it, and
	/// nothing in this class removes entries.
	/// </summary>
	public static Dictionary<int, CopyScene> m_dicValues = new Dictionary<int, CopyScene>();
}

/// <summary>
/// One row of the CopySceneFixer table: an id, a text column and three float ratios, loaded and
/// looked up in the same way as CopyScene.
/// </summary>
public class CopySceneFixer
{
	public int id;
	public String discribe;
	/// <summary>
	/// The three ratios are read with GetFloat and stored unchanged; no range is enforced here.
	/// </summary>
	public float mob_hp_ratio;
	public float drop_exp_ratio;
	public float drop_gold_ratio;

	// Get
	public int GetId()
	{
		return this.id;
	}
	
	// Set
	public void SetId(int value)
	{
		this.id = value;
	}

	// Get
	public int getId()
	{
		return this.id;
	}
	
	// Get
	public String GetDiscribe()
	{
		return this.discribe;
	}
	
	// Set
	public void SetDiscribe(String value)
	{
		this.discribe = value;
	}

	// Get
	public String getDiscribe()
	{
		return this.discribe;
	}
	
	// Get
	public float GetMobHpRatio()
	{
		return this.mob_hp_ratio;
	}
	
	// Set
	public void SetMobHpRatio(float value)
	{
		this.mob_hp_ratio = value;
	}

	// Get
	public float getMobHpRatio()
	{
		return this.mob_hp_ratio;
	}
	
	// Get
	public float GetDropExpRatio()
	{
		return this.drop_exp_ratio;
	}
	
	// Set
	public void SetDropExpRatio(float value)
	{
		this.drop_exp_ratio = value;
	}

	// Get
	public float getDropExpRatio()
	{
		return this.drop_exp_ratio;
	}
	
	// Get
	public float GetDropGoldRatio()
	{
		return this.drop_gold_ratio;
	}
	
	// Set
	public void SetDropGoldRatio(float value)
	{
		this.drop_gold_ratio = value;
	}

	// Get
	public float getDropGoldRatio()
	{
		return this.drop_gold_ratio;
	}
	

	// 读取数据库
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			CopySceneFixer pObject = new CopySceneFixer();
			// Five columns, ordinals 0 to 4 in GetSql order; columns 2 to 4 go through GetFloat
			// rather than GetInt32.
			pObject.SetId(pReader.GetInt32(0));
			pObject.SetDiscribe(pReader.GetString(1));
			pObject.SetMobHpRatio(pReader.GetFloat(2));
			pObject.SetDropExpRatio(pReader.GetFloat(3));
			pObject.SetDropGoldRatio(pReader.GetFloat(4));
				
			int key = pReader.GetInt32(0);
			// Same duplicate rule as CopyScene.ReadData: the first repeated id stops the load with
			// false, keeping the rows added before it.
			if(m_dicValues.ContainsKey(key))
			{
				return false;
			}
			else
				m_dicValues.Add(key, pObject);
		}
	  	return true;
	}

	// 搜索某个数据
	public static CopySceneFixer GetData(int nKey)
	{
		CopySceneFixer pObject = null;
		// A missing id leaves pObject null, which is what the caller receives.
		m_dicValues.TryGetValue(nKey, out pObject);

	    return pObject;
	}

	public static String GetSql()
	{
		// Column order here must match ordinals 0 to 4 in ReadData.
		string sql  = "select id,discribe,mob_hp_ratio,drop_exp_ratio,drop_gold_ratio from CopySceneFixer;";
		return sql;
	}

	/// <summary>
	/// Shared static table for this class, separate from the CopyScene dictionary even when ids
	/// coincide.
	/// </summary>
	public static Dictionary<int, CopySceneFixer> m_dicValues = new Dictionary<int, CopySceneFixer>();
}

/// <summary>
/// One row of the CopyScenereward table; unlike the other two classes, seven of its columns are
/// comma-separated text that the setters turn into fixed-length int arrays.
/// </summary>
public class CopyScenereward
{
	public int id;
	public String title;
	public int singleTime;
	public int singleScore;
	public int mulTime;
	public int mulScore;
	/// <summary>
	/// These initial arrays give zeros before any setter runs; each string setter replaces the
	/// array with a new one from dbtool.GetIntArray, whose length is fixed in the setter: 5 for the
	/// award lists and 2 for the drop id lists.
	/// </summary>
	public int[] singleAwards = new int[5];
	public int[] mulAwards = new int[5];
	public int[] mulMoreAwards = new int[5];
	public int[] extraAwards = new int[5];
	public int[] singleDropId = new int[2];
	public int[] mulDropId = new int[2];
	public int[] mulMoreDropId = new int[2];
	/// <summary>
	/// The only drop id held as a single int, read with GetInt32 instead of being parsed from text.
	/// </summary>
	public int extraDropId;

	// Get
	public int GetId()
	{
		return this.id;
	}
	
	// Set
	public void SetId(int value)
	{
		this.id = value;
	}

	// Get
	public int getId()
	{
		return this.id;
	}
	
	// Get
	public String GetTitle()
	{
		return this.title;
	}
	
	// Set
	public void SetTitle(String value)
	{
		this.title = value;
	}

	// Get
	public String getTitle()
	{
		return this.title;
	}
	
	// Get
	public int GetSingleTime()
	{
		return this.singleTime;
	}
	
	// Set
	public void SetSingleTime(int value)
	{
		this.singleTime = value;
	}

	// Get
	public int getSingleTime()
	{
		return this.singleTime;
	}
	
	// Get
	public int GetSingleScore()
	{
		return this.singleScore;
	}
	
	// Set
	public void SetSingleScore(int value)
	{
		this.singleScore = value;
	}

	// Get
	public int getSingleScore()
	{
		return this.singleScore;
	}
	
	// Get
	public int GetMulTime()
	{
		return this.mulTime;
	}
	
	// Set
	public void SetMulTime(int value)
	{
		this.mulTime = value;
	}

	// Get
	public int getMulTime()
	{
		return this.mulTime;
	}
	
	// Get
	public int GetMulScore()
	{
		return this.mulScore;
	}
	
	// Set
	public void SetMulScore(int value)
	{
		this.mulScore = value;
	}

	// Get
	public int getMulScore()
	{
		return this.mulScore;
	}
	
	// Get
	public int[] GetSingleAwards()
	{
		// Returns the stored array itself, so a caller that writes into it changes the cached row
		// seen by every later GetData.
		return this.singleAwards;
	}
	
	// Set
	public void SetSingleAwards(String value)
	{
		// dbtool.GetIntArray pads to five slots: "101,3" becomes {101,3,0,0,0}, null or empty text
		// becomes five zeros, and six or more terms throw IndexOutOfRangeException, which ReadData
		// does not catch.
		this.singleAwards = dbtool.GetIntArray(value, 5);
	}

	// Get
	public int[] getSingleAwards()
	{
		return this.singleAwards;
	}
	
	// Get
	public int[] GetMulAwards()
	{
		return this.mulAwards;
	}
	
	// Set
	public void SetMulAwards(String value)
	{
		this.mulAwards = dbtool.GetIntArray(value, 5);
	}

	// Get
	public int[] getMulAwards()
	{
		return this.mulAwards;
	}
	
	// Get
	public int[] GetMulMoreAwards()
	{
		return this.mulMoreAwards;
	}
	
	// Set
	public void SetMulMoreAwards(String value)
	{
		this.mulMoreAwards = dbtool.GetIntArray(value, 5);
	}

	// Get
	public int[] getMulMoreAwards()
	{
		return this.mulMoreAwards;
	}
	
	// Get
	public int[] GetExtraAwards()
	{
		return this.extraAwards;
	}
	
	// Set
	public void SetExtraAwards(String value)
	{
		this.extraAwards = dbtool.GetIntArray(value, 5);
	}

	// Get
	public int[] getExtraAwards()
	{
		return this.extraAwards;
	}
	
	// Get
	public int[] GetSingleDropId()
	{
		return this.singleDropId;
	}
	
	// Set
	public void SetSingleDropId(String value)
	{
		// Two-slot version: "7" becomes {7,0}, empty text gives {0,0}, and three or more terms
		// throw.
		this.singleDropId = dbtool.GetIntArray(value, 2);
	}

	// Get
	public int[] getSingleDropId()
	{
		return this.singleDropId;
	}
	
	// Get
	public int[] GetMulDropId()
	{
		return this.mulDropId;
	}
	
	// Set
	public void SetMulDropId(String value)
	{
		this.mulDropId = dbtool.GetIntArray(value, 2);
	}

	// Get
	public int[] getMulDropId()
	{
		return this.mulDropId;
	}
	
	// Get
	public int[] GetMulMoreDropId()
	{
		return this.mulMoreDropId;
	}
	
	// Set
	public void SetMulMoreDropId(String value)
	{
		this.mulMoreDropId = dbtool.GetIntArray(value, 2);
	}

	// Get
	public int[] getMulMoreDropId()
	{
		return this.mulMoreDropId;
	}
	
	// Get
	public int GetExtraDropId()
	{
		return this.extraDropId;
	}
	
	// Set
	public void SetExtraDropId(int value)
	{
		this.extraDropId = value;
	}

	// Get
	public int getExtraDropId()
	{
		return this.extraDropId;
	}
	

	// 读取数据库
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			CopyScenereward pObject = new CopyScenereward();
			// Ordinals 0 to 13 in GetSql order; columns 6 to 12 are read as strings and parsed by
			// the setters, so a non-numeric term there makes int.Parse throw FormatException and
			// ends the load with the earlier rows kept.
			pObject.SetId(pReader.GetInt32(0));
			pObject.SetTitle(pReader.GetString(1));
			pObject.SetSingleTime(pReader.GetInt32(2));
			pObject.SetSingleScore(pReader.GetInt32(3));
			pObject.SetMulTime(pReader.GetInt32(4));
			pObject.SetMulScore(pReader.GetInt32(5));
			pObject.SetSingleAwards(pReader.GetString(6));
			pObject.SetMulAwards(pReader.GetString(7));
			pObject.SetMulMoreAwards(pReader.GetString(8));
			pObject.SetExtraAwards(pReader.GetString(9));
			pObject.SetSingleDropId(pReader.GetString(10));
			pObject.SetMulDropId(pReader.GetString(11));
			pObject.SetMulMoreDropId(pReader.GetString(12));
			// Read directly as an int, unlike the three drop id columns before it.
			pObject.SetExtraDropId(pReader.GetInt32(13));
				
			int key = pReader.GetInt32(0);
			// Same duplicate rule as the other tables: false on the first repeated id, with later
			// rows unread.
			if(m_dicValues.ContainsKey(key))
			{
				return false;
			}
			else
				m_dicValues.Add(key, pObject);
		}
	  	return true;
	}

	// 搜索某个数据
	public static CopyScenereward GetData(int nKey)
	{
		CopyScenereward pObject = null;
		// Null is returned for an unknown id or before the table is loaded.
		m_dicValues.TryGetValue(nKey, out pObject);

	    return pObject;
	}

	public static String GetSql()
	{
		// Column order must match ordinals 0 to 13 in ReadData, including which columns are text.
		string sql  = "select id,title,singleTime,singleScore,mulTime,mulScore,singleAwards,mulAwards,mulMoreAwards,extraAwards,singleDropId,mulDropId,mulMoreDropId,extraDropId from CopyScenereward;";
		return sql;
	}

	/// <summary>
	/// Shared static reward table keyed by id, filled only by ReadData here.
	/// </summary>
	public static Dictionary<int, CopyScenereward> m_dicValues = new Dictionary<int, CopyScenereward>();
}
