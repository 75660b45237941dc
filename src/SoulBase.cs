/*
 * Holds one row of the SoulBase table and a static cache of all loaded rows keyed by id. The
 * expected sequence is: run the query from GetSql, hand the resulting reader to ReadData, then
 * look rows up with GetData. ReadData fills each record through its Set methods, reading columns
 * by position. Scalar columns are copied as they are. Delimited text columns go through dbtool
 * into fixed-length arrays. Each field has a Get and a lower-case get method that return the same
 * value, plus one Set method.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Every field is public, so code can bypass the Set methods. The array setters, in contrast, take
/// raw column text rather than arrays.
/// </summary>
public class SoulBase
{
	public int id;
	public string name;
	public int quarlity;
	public int attrId;
	public int energyMax;
	public int energyActive;
	public int energyConsume_Call;
	public int energyConsume_Per;
	public int energyRecover_Per;
	public float moveSpeed;
	public int modelId;
	public string startAnim;
	public float modelScale;
	public string portrait;
	public int introduction;
	public int needLevel;
	public int obtainType;
	public string obtainHint;
	public string graphPos;
	public float graphRot;
	public int displayPos;
	public int rankItemCost;
    public float UIScale;

    /// <summary>
    /// These initial arrays are sized to the count each setter passes to dbtool. Until a setter
    /// runs they hold zeros, so a SoulBase built by hand reads as two zeros per skill.
    /// </summary>
    public int[] skill_01 = new int[2];
	public int[] skill_02 = new int[2];
	public int[] skill_03 = new int[2];
	public int[] skill_04 = new int[2];
	public int[] skill_05 = new int[2];
	public int[] skill_06 = new int[2];
	/// <summary>
	/// effectPos and effectId are both sized 4 and are loaded from adjacent columns 20 and 21.
	/// Their element counts therefore agree when built by ReadData.
	/// </summary>
	public string[] effectPos = new string[4];
	public int[] effectId = new int[4];
	public int[] activeShow = new int[3];
	public int[] summonItemCost = new int[2];

	/// <summary>
	/// GetId and getId return the same field, so either spelling can be used by callers.
	/// </summary>
	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
	{
		id = value;
	}

	public int getId()
	{
		return id;
	}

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

	public int GetQuarlity()
	{
		return quarlity;
	}

	public void SetQuarlity(int value)
	{
		quarlity = value;
	}

	public int getQuarlity()
	{
		return quarlity;
	}

	public int GetAttrId()
	{
		return attrId;
	}

	public void SetAttrId(int value)
	{
		attrId = value;
	}

	public int getAttrId()
	{
		return attrId;
	}

	/// <summary>
	/// Returns the stored array reference rather than a copy. A caller that writes into it changes
	/// the cached record that GetData hands to everyone else.
	/// </summary>
	public int[] GetSkill01()
	{
		return skill_01;
	}

	/// <summary>
	/// Replaces the whole array with what dbtool.GetIntArray produces from the column text, passing
	/// 2 as the expected count. Any reference taken earlier through GetSkill01 keeps pointing at
	/// the old array.
	/// </summary>
	public void SetSkill01(string value)
	{
		skill_01 = dbtool.GetIntArray(value, 2);
	}

	public int[] getSkill01()
	{
		return skill_01;
	}

	public int[] GetSkill02()
	{
		return skill_02;
	}

	public void SetSkill02(string value)
	{
		skill_02 = dbtool.GetIntArray(value, 2);
	}

	public int[] getSkill02()
	{
		return skill_02;
	}

	public int[] GetSkill03()
	{
		return skill_03;
	}

	public void SetSkill03(string value)
	{
		skill_03 = dbtool.GetIntArray(value, 2);
	}

	public int[] getSkill03()
	{
		return skill_03;
	}

	public int[] GetSkill04()
	{
		return skill_04;
	}

	public void SetSkill04(string value)
	{
		skill_04 = dbtool.GetIntArray(value, 2);
	}

	public int[] getSkill04()
	{
		return skill_04;
	}

	public int[] GetSkill05()
	{
		return skill_05;
	}

	public void SetSkill05(string value)
	{
		skill_05 = dbtool.GetIntArray(value, 2);
	}

	public int[] getSkill05()
	{
		return skill_05;
	}

	public int[] GetSkill06()
	{
		return skill_06;
	}

	public void SetSkill06(string value)
	{
		skill_06 = dbtool.GetIntArray(value, 2);
	}

	public int[] getSkill06()
	{
		return skill_06;
	}

	public int GetEnergyMax()
	{
		return energyMax;
	}

	public void SetEnergyMax(int value)
	{
		energyMax = value;
	}

	public int getEnergyMax()
	{
		return energyMax;
	}

	public int GetEnergyActive()
	{
		return energyActive;
	}

	public void SetEnergyActive(int value)
	{
		energyActive = value;
	}

	public int getEnergyActive()
	{
		return energyActive;
	}

	public int GetEnergyConsumeCall()
	{
		return energyConsume_Call;
	}

	public void SetEnergyConsumeCall(int value)
	{
		energyConsume_Call = value;
	}

	public int getEnergyConsumeCall()
	{
		return energyConsume_Call;
	}

	public int GetEnergyConsumePer()
	{
		return energyConsume_Per;
	}

	public void SetEnergyConsumePer(int value)
	{
		energyConsume_Per = value;
	}

	public int getEnergyConsumePer()
	{
		return energyConsume_Per;
	}

	public int GetEnergyRecoverPer()
	{
		return energyRecover_Per;
	}

	public void SetEnergyRecoverPer(int value)
	{
		energyRecover_Per = value;
	}

	public int getEnergyRecoverPer()
	{
		return energyRecover_Per;
	}

	public float GetMoveSpeed()
	{
		return moveSpeed;
	}

	public void SetMoveSpeed(float value)
	{
		moveSpeed = value;
	}

	public float getMoveSpeed()
	{
		return moveSpeed;
	}

	public int GetModelId()
	{
		return modelId;
	}

	public void SetModelId(int value)
	{
		modelId = value;
	}

	public int getModelId()
	{
		return modelId;
	}

	public string GetStartAnim()
	{
		return startAnim;
	}

	public void SetStartAnim(string value)
	{
		startAnim = value;
	}

	public string getStartAnim()
	{
		return startAnim;
	}

	public float GetModelScale()
	{
		return modelScale;
	}

	public void SetModelScale(float value)
	{
		modelScale = value;
	}

	public float getModelScale()
	{
		return modelScale;
	}

	public string GetPortrait()
	{
		return portrait;
	}

	public void SetPortrait(string value)
	{
		portrait = value;
	}

	public string getPortrait()
	{
		return portrait;
	}

	public string[] GetEffectPos()
	{
		return effectPos;
	}

	/// <summary>
	/// Same pattern as the int-array setters, but through dbtool.GetStringArray with a count of 4.
	/// </summary>
	public void SetEffectPos(string value)
	{
		effectPos = dbtool.GetStringArray(value, 4);
	}

	public string[] getEffectPos()
	{
		return effectPos;
	}

	public int[] GetEffectId()
	{
		return effectId;
	}

	public void SetEffectId(string value)
	{
		effectId = dbtool.GetIntArray(value, 4);
	}

	public int[] getEffectId()
	{
		return effectId;
	}

	public int GetIntroduction()
	{
		return introduction;
	}

	public void SetIntroduction(int value)
	{
		introduction = value;
	}

	public int getIntroduction()
	{
		return introduction;
	}

	public int GetNeedLevel()
	{
		return needLevel;
	}

	public void SetNeedLevel(int value)
	{
		needLevel = value;
	}

	public int getNeedLevel()
	{
		return needLevel;
	}

	public int GetObtainType()
	{
		return obtainType;
	}

	public void SetObtainType(int value)
	{
		obtainType = value;
	}

	public int getObtainType()
	{
		return obtainType;
	}

	public string GetObtainHint()
	{
		return obtainHint;
	}

	public void SetObtainHint(string value)
	{
		obtainHint = value;
	}

	public string getObtainHint()
	{
		return obtainHint;
	}

	public int[] GetActiveShow()
	{
		return activeShow;
	}

	public void SetActiveShow(string value)
	{
		activeShow = dbtool.GetIntArray(value, 3);
	}

	public int[] getActiveShow()
	{
		return activeShow;
	}

	public string GetGraphPos()
	{
		return graphPos;
	}

	public void SetGraphPos(string value)
	{
		graphPos = value;
	}

	public string getGraphPos()
	{
		return graphPos;
	}

	public float GetGraphRot()
	{
		return graphRot;
	}

	public void SetGraphRot(float value)
	{
		graphRot = value;
	}

	public float getGraphRot()
	{
		return graphRot;
	}

	public int GetDisplayPos()
	{
		return displayPos;
	}

	public void SetDisplayPos(int value)
	{
		displayPos = value;
	}

	public int getDisplayPos()
	{
		return displayPos;
	}

	public int GetRankItemCost()
	{
		return rankItemCost;
	}

	public void SetRankItemCost(int value)
	{
		rankItemCost = value;
	}

	public int getRankItemCost()
	{
		return rankItemCost;
	}

	public int[] GetSummonItemCost()
	{
		return summonItemCost;
	}

	public void SetSummonItemCost(string value)
	{
		summonItemCost = dbtool.GetIntArray(value, 2);
	}

	public int[] getSummonItemCost()
	{
		return summonItemCost;
	}

    public float GetUIScale()
    {
        return UIScale;
    }

    public void SetUIScale(float value)
    {
        UIScale = value;
    }

    public float getUIScale()
    {
        return UIScale;
    }

    /// <summary>
    /// One dictionary shared by the whole program. ReadData only adds to it and never clears it, so
    /// a second ReadData over the same rows fails on the first row as a duplicate.
    /// </summary>
    public static Dictionary<int, SoulBase> m_dicValues = new Dictionary<int, SoulBase>();

	/// <summary>
	/// Walks the reader to its end and builds one SoulBase per row. Column indices 0 to 32 must
	/// stay in the same order as the select list in GetSql; adding or reordering a column in one
	/// place requires the same change in the other. Float columns are read with GetFloat and text
	/// columns with GetString.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			SoulBase cSoulBase = new SoulBase();
			cSoulBase.SetId(pReader.GetInt32(0));
			cSoulBase.SetName(pReader.GetString(1));
			cSoulBase.SetQuarlity(pReader.GetInt32(2));
			cSoulBase.SetAttrId(pReader.GetInt32(3));
			cSoulBase.SetSkill01(pReader.GetString(4));
			cSoulBase.SetSkill02(pReader.GetString(5));
			cSoulBase.SetSkill03(pReader.GetString(6));
			cSoulBase.SetSkill04(pReader.GetString(7));
			cSoulBase.SetSkill05(pReader.GetString(8));
			cSoulBase.SetSkill06(pReader.GetString(9));
			cSoulBase.SetEnergyMax(pReader.GetInt32(10));
			cSoulBase.SetEnergyActive(pReader.GetInt32(11));
			cSoulBase.SetEnergyConsumeCall(pReader.GetInt32(12));
			cSoulBase.SetEnergyConsumePer(pReader.GetInt32(13));
			cSoulBase.SetEnergyRecoverPer(pReader.GetInt32(14));
			cSoulBase.SetMoveSpeed(pReader.GetFloat(15));
			cSoulBase.SetModelId(pReader.GetInt32(16));
			cSoulBase.SetStartAnim(pReader.GetString(17));
			cSoulBase.SetModelScale(pReader.GetFloat(18));
			cSoulBase.SetPortrait(pReader.GetString(19));
			cSoulBase.SetEffectPos(pReader.GetString(20));
			cSoulBase.SetEffectId(pReader.GetString(21));
			cSoulBase.SetIntroduction(pReader.GetInt32(22));
			cSoulBase.SetNeedLevel(pReader.GetInt32(23));
			cSoulBase.SetObtainType(pReader.GetInt32(24));
			cSoulBase.SetObtainHint(pReader.GetString(25));
			cSoulBase.SetActiveShow(pReader.GetString(26));
			cSoulBase.SetGraphPos(pReader.GetString(27));
			cSoulBase.SetGraphRot(pReader.GetFloat(28));
			cSoulBase.SetDisplayPos(pReader.GetInt32(29));
			cSoulBase.SetRankItemCost(pReader.GetInt32(30));
			cSoulBase.SetSummonItemCost(pReader.GetString(31));
            cSoulBase.SetUIScale(pReader.GetFloat(32));

            // The key is read again from column 0, the same column used for SetId, so the
            // dictionary key always equals the record's id.
            int nKey = pReader.GetInt32(0);
			// Stops at the first repeated id and returns false without reading further rows. For
			// rows with ids 5, 7, 5, the cache ends up holding 5 and 7, and the second 5 is
			// discarded.
			if (m_dicValues.ContainsKey(nKey))
			{
				return false;
			}
			m_dicValues.Add(nKey, cSoulBase);
		}
		// Also reached when the reader has no rows, so an empty table counts as success and leaves
		// the cache unchanged.
		return true;
	}

	/// <summary>
	/// TryGetValue leaves pRetValue at null when the key is absent. Callers get null for an unknown
	/// id, or for any id if ReadData has not run yet.
	/// </summary>
	public static SoulBase GetData(int nKey)
	{
		SoulBase pRetValue = null;
		m_dicValues.TryGetValue(nKey, out pRetValue);
		return pRetValue;
	}

	/// <summary>
	/// The column order here defines the indices used in ReadData.
	/// </summary>
	public static string GetSql()
	{
		return "select id,name,quarlity,attrId,skill_01,skill_02,skill_03,skill_04,skill_05,skill_06,energyMax,energyActive,energyConsume_Call,energyConsume_Per,energyRecover_Per,moveSpeed,modelId,startAnim,modelScale,portrait,effectPos,effectId,introduction,needLevel,obtainType,obtainHint,activeShow,graphPos,graphRot,displayPos,rankItemCost,summonItemCost,UIScale from SoulBase;";
	}
}
