/*
 * Holds one row of the MonsterTrigger table per trigger, plus a static cache of the rows keyed by
 * trigger id. GetSql supplies the query. ReadData reads its 19 columns by position into new
 * objects through their setters and adds each one to m_dicValues. GetData returns a cached row by
 * id. As with the other tables, a repeated id ends the load with false, and rows loaded before it
 * remain cached.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;

public class MonsterTrigger{

	public int	id; // ID 
	public int	copyId; // 地图ID 
	public int	wave; // 第几波 
	public int	needFinish; // 需求杀死数或时间控制 
	public int	triggerCondition; // 触发器条件类型 
	public string	conditionPara; // 条件参数 
	public int	triggerResultType; // 结果类型 
	public string	resultPara; // 结果参数 
	public string	comment; // 备注 
	public int	copy_ai_id; // copyAIId 
	public string	brushNum; // 刷怪数量 
	public int	isProfession; // 是否职业刷怪 
	public int	birthType; // 刷怪类型 
	public int	isIngore; // 是否被误杀 
	public int	brushDistance; // 刷怪距离编号 
	public int	brushTime; // 刷怪间隔 
	public int	npcOri; // npc出生朝向 
	public string	para1; // 职业怪1 
	public string	para2; // 职业怪2 

	public MonsterTrigger()
	{
	}

	//ID
	public int GetId()    { return id; }
	public void SetId(int value)
	{
		id = value;
	}
	public int getId()    { return id; }

	//地图ID
	public int GetCopyId()    { return copyId; }
	public void SetCopyId(int value)
	{
		copyId = value;
	}
	public int getCopyId()    { return copyId; }

	//第几波
	public int GetWave()    { return wave; }
	public void SetWave(int value)
	{
		wave = value;
	}
	public int getWave()    { return wave; }

	//需求杀死数或时间控制
	public int GetNeedFinish()    { return needFinish; }
	public void SetNeedFinish(int value)
	{
		needFinish = value;
	}
	public int getNeedFinish()    { return needFinish; }

	//触发器条件类型
	public int GetTriggerCondition()    { return triggerCondition; }
	public void SetTriggerCondition(int value)
	{
		triggerCondition = value;
	}
	public int getTriggerCondition()    { return triggerCondition; }

	//条件参数
	public string GetConditionPara()    { return conditionPara; }
	public void SetConditionPara(string value)
	{
		conditionPara = value;
	}
	public string getConditionPara()    { return conditionPara; }

	//结果类型
	public int GetTriggerResultType()    { return triggerResultType; }
	public void SetTriggerResultType(int value)
	{
		triggerResultType = value;
	}
	public int getTriggerResultType()    { return triggerResultType; }

	//结果参数
	public string GetResultPara()    { return resultPara; }
	public void SetResultPara(string value)
	{
		resultPara = value;
	}
	public string getResultPara()    { return resultPara; }

	//备注
	public string GetComment()    { return comment; }
	public void SetComment(string value)
	{
		comment = value;
	}
	public string getComment()    { return comment; }

	//copyAIId
	public int GetCopyAiId()    { return copy_ai_id; }
	/// <summary>
	/// The accessors are spelled CopyAiId, while the field and the SQL column keep the underscore
	/// form copy_ai_id. ReadData fills the field from column 9 through this setter.
	/// </summary>
	public void SetCopyAiId(int value)
	{
		copy_ai_id = value;
	}
	public int getCopyAiId()    { return copy_ai_id; }

	//刷怪数量
	public string GetBrushNum()    { return brushNum; }
	public void SetBrushNum(string value)
	{
		brushNum = value;
	}
	public string getBrushNum()    { return brushNum; }

	//是否职业刷怪
	public int GetIsProfession()    { return isProfession; }
	public void SetIsProfession(int value)
	{
		isProfession = value;
	}
	public int getIsProfession()    { return isProfession; }

	//刷怪类型
	public int GetBirthType()    { return birthType; }
	public void SetBirthType(int value)
	{
		birthType = value;
	}
	public int getBirthType()    { return birthType; }

	//是否被误杀
	public int GetIsIngore()    { return isIngore; }
	public void SetIsIngore(int value)
	{
		isIngore = value;
	}
	public int getIsIngore()    { return isIngore; }

	//刷怪距离编号
	public int GetBrushDistance()    { return brushDistance; }
	public void SetBrushDistance(int value)
	{
		brushDistance = value;
	}
	public int getBrushDistance()    { return brushDistance; }

	//刷怪间隔
	public int GetBrushTime()    { return brushTime; }
	public void SetBrushTime(int value)
	{
		brushTime = value;
	}
	public int getBrushTime()    { return brushTime; }

	//npc出生朝向
	public int GetNpcOri()    { return npcOri; }
	public void SetNpcOri(int value)
	{
		npcOri = value;
	}
	public int getNpcOri()    { return npcOri; }

	//职业怪1
	public string GetPara1()    { return para1; }
	public void SetPara1(string value)
	{
		para1 = value;
	}
	public string getPara1()    { return para1; }

	//职业怪2
	public string GetPara2()    { return para2; }
	public void SetPara2(string value)
	{
		para2 = value;
	}
	public string getPara2()    { return para2; }
	/// <summary>
	/// Loads every row into m_dicValues and returns true, including for an empty reader. It returns
	/// false at the first id already present; that row and every row after it are skipped, and
	/// earlier rows stay cached. Calling it twice on the same table therefore fails on the first
	/// row.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			MonsterTrigger kTemp = new MonsterTrigger();
	
			// Ordinals 0 to 18 follow the GetSql list from id to para2. Columns 5, 7, 8, 10, 17
			// and 18 are read as strings and kept as raw text, and the others are read as Int32.
			kTemp.SetId(pReader.GetInt32(0));
			kTemp.SetCopyId(pReader.GetInt32(1));
			kTemp.SetWave(pReader.GetInt32(2));
			kTemp.SetNeedFinish(pReader.GetInt32(3));
			kTemp.SetTriggerCondition(pReader.GetInt32(4));
			kTemp.SetConditionPara(pReader.GetString(5));
			kTemp.SetTriggerResultType(pReader.GetInt32(6));
			kTemp.SetResultPara(pReader.GetString(7));
			kTemp.SetComment(pReader.GetString(8));
			kTemp.SetCopyAiId(pReader.GetInt32(9));
			kTemp.SetBrushNum(pReader.GetString(10));
			kTemp.SetIsProfession(pReader.GetInt32(11));
			kTemp.SetBirthType(pReader.GetInt32(12));
			kTemp.SetIsIngore(pReader.GetInt32(13));
			kTemp.SetBrushDistance(pReader.GetInt32(14));
			kTemp.SetBrushTime(pReader.GetInt32(15));
			kTemp.SetNpcOri(pReader.GetInt32(16));
			kTemp.SetPara1(pReader.GetString(17));
			kTemp.SetPara2(pReader.GetString(18));
	
			// The key is column 0 read again, so it matches the id set on kTemp.
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, kTemp);
		}
			
		return true;
	}

	/// <summary>
	/// Returns the cached trigger for nKey, or null when no row with that id was loaded. The
	/// instance returned is the shared cached object.
	/// </summary>
	public static MonsterTrigger GetData(int nKey)
	{
		MonsterTrigger kTemp = null;
		m_dicValues.TryGetValue(nKey, out kTemp);
		return kTemp;
	}

	/// <summary>
	/// Defines the column order ReadData depends on. The names are literal and include the
	/// underscore spelling copy_ai_id.
	/// </summary>
	public static string GetSql()
	{
		return "select " +
				 "id,copyId,wave,needFinish,triggerCondition,conditionPara,triggerResultType,resultPara,comment,copy_ai_id,brushNum,isProfession,birthType,isIngore,brushDistance,brushTime,npcOri,para1,para2" +
				 " from MonsterTrigger;";
	}

	/// <summary>
	/// Public static cache of all trigger rows. Nothing here clears it, so a reload has to start
	/// from an emptied dictionary.
	/// </summary>
	public static Dictionary<int, MonsterTrigger> m_dicValues = new Dictionary<int, MonsterTrigger>();
}
