/*
 * Loads UnionSkill rows into a static dictionary keyed by id and looks them up. ReadData reads the
 * columns by position in the order GetSql selects them and turns the buildingLevel string column
 * into an int array. GetData sees only what an earlier ReadData call added.
 */
using System.Collections.Generic;
using System.Data;
using CFoundation;

public class UnionSkill
{
	public int id;
	public string title;
	public int skillType;
	public int skillBaseId;
	public int skillLevel;
	public int nextSkill;
	/// <summary>
	/// A default two-element array that SetBuildingLevel replaces with a new array from
	/// dbtool.GetIntArray, called with count 2.
	/// </summary>
	public int[] buildingLevel = new int[2];
	public int studyCost;
	public int studyMoneyCost;
	public int studyContribution;
	public int studyLevel;

	public UnionSkill()
	{
	}

	public int GetId() { return id; }
	public void SetId(int value) { id = value; }
	public int getId() { return id; }

	public string GetTitle() { return title; }
	public void SetTitle(string value) { title = value; }
	public string getTitle() { return title; }

	public int GetSkillType() { return skillType; }
	public void SetSkillType(int value) { skillType = value; }
	public int getSkillType() { return skillType; }

	public int GetSkillBaseId() { return skillBaseId; }
	public void SetSkillBaseId(int value) { skillBaseId = value; }
	public int getSkillBaseId() { return skillBaseId; }

	public int GetSkillLevel() { return skillLevel; }
	public void SetSkillLevel(int value) { skillLevel = value; }
	public int getSkillLevel() { return skillLevel; }

	/// <summary>
	/// nextSkill and skillBaseId are plain ints from their columns; nothing in this class follows
	/// them to other entries.
	/// </summary>
	public int GetNextSkill() { return nextSkill; }
	public void SetNextSkill(int value) { nextSkill = value; }
	public int getNextSkill() { return nextSkill; }

	public int[] GetBuildingLevel() { return buildingLevel; }
	public void SetBuildingLevel( string value ){ buildingLevel =  dbtool.GetIntArray( value, 2 ); }
	public int[] getBuildingLevel() { return buildingLevel; }

	public int GetStudyCost() { return studyCost; }
	public void SetStudyCost(int value) { studyCost = value; }
	public int getStudyCost() { return studyCost; }

	public int GetStudyMoneyCost() { return studyMoneyCost; }
	public void SetStudyMoneyCost(int value) { studyMoneyCost = value; }
	public int getStudyMoneyCost() { return studyMoneyCost; }

	public int GetStudyContribution() { return studyContribution; }
	public void SetStudyContribution(int value) { studyContribution = value; }
	public int getStudyContribution() { return studyContribution; }

	public int GetStudyLevel() { return studyLevel; }
	public void SetStudyLevel(int value) { studyLevel = value; }
	public int getStudyLevel() { return studyLevel; }

	/// <summary>
	/// Shared across all callers and not cleared by ReadData, so loading twice without clearing
	/// reports a duplicate on the first row.
	/// </summary>
	public static Dictionary<int, UnionSkill> m_dicValues = new Dictionary<int, UnionSkill>();


	public static bool ReadData(IDataReader pReader)
	{
		// Index order follows GetSql. Index 6 is the string buildingLevel column, and 7 to 10 are
		// the four study values in the order cost, money cost, contribution, level.
		while( pReader.Read() )
		{
			UnionSkill clsUnionSkill = new UnionSkill();
			clsUnionSkill.SetId(pReader.GetInt32(0));
			clsUnionSkill.SetTitle(pReader.GetString(1));
			clsUnionSkill.SetSkillType(pReader.GetInt32(2));
			clsUnionSkill.SetSkillBaseId(pReader.GetInt32(3));
			clsUnionSkill.SetSkillLevel(pReader.GetInt32(4));
			clsUnionSkill.SetNextSkill(pReader.GetInt32(5));
			clsUnionSkill.SetBuildingLevel(pReader.GetString(6));
			clsUnionSkill.SetStudyCost(pReader.GetInt32(7));
			clsUnionSkill.SetStudyMoneyCost(pReader.GetInt32(8));
			clsUnionSkill.SetStudyContribution(pReader.GetInt32(9));
			clsUnionSkill.SetStudyLevel(pReader.GetInt32(10));
			int nKey = pReader.GetInt32(0);
			// Returning false here stops the load partway: earlier rows remain in the dictionary
			// and the duplicate row's object is discarded.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, clsUnionSkill);
		}

		return true;
	}

	public static UnionSkill GetData(int nKey)
	{
		UnionSkill clsUnionSkill = null;
		// An absent id leaves the out value at null, and that null is returned as is.
		m_dicValues.TryGetValue(nKey, out clsUnionSkill);
		return clsUnionSkill;
	}

    public static string GetSql()
    {
        return "select id,title,skillType,skillBaseId,skillLevel,nextSkill,buildingLevel,studyCost,studyMoneyCost,studyContribution,studyLevel from UnionSkill;";
    }
};
