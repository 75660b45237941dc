/*
 * Holds the FabaoSkill table in a static dictionary keyed by id. ReadData fills it from the reader
 * produced by the GetSql query, and GetData fetches one record, or null when the id is absent. The
 * needItemNum column is parsed from text into an int array with length argument 2; the other
 * columns are plain integers and strings.
 */
using System.Collections.Generic;
using System.Data;

public class FabaoSkill
{
    public int id;
    public string title;
    public int next;
    public int skillOpenLevel;
    public int skillBaseID;
    public int needMoneyNum;
    /// <summary>
    /// SetNeedItemNum swaps this for the array from dbtool.GetIntArray with length argument 2.
    /// </summary>
    public int[] needItemNum = new int[2];

    public FabaoSkill()
    {
    }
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
    public int GetNext()
    {
        return next;
    }
    public void SetNext(int value)
    {
        next = value;
    }
    public int getNext()
    {
        return next;
    }
    public int GetSkillOpenLevel()
    {
        return skillOpenLevel;
    }
    public void SetSkillOpenLevel(int value)
    {
        skillOpenLevel = value;
    }
    public int getSkillOpenLevel()
    {
        return skillOpenLevel;
    }
    public int GetSkillBaseID()
    {
        return skillBaseID;
    }
    public void SetSkillBaseID(int value)
    {
        skillBaseID = value;
    }
    public int getSkillBaseID()
    {
        return skillBaseID;
    }
    public int GetNeedMoneyNum()
    {
        return needMoneyNum;
    }
    public void SetNeedMoneyNum(int value)
    {
        needMoneyNum = value;
    }
    public int getNeedMoneyNum()
    {
        return needMoneyNum;
    }
    /// <summary>
    /// Returns the stored array itself, so changing its elements changes the shared record.
    /// </summary>
    public int[] GetNeedItemNum()
    {
        return needItemNum;
    }
    public void SetNeedItemNum(string value)
    {
        needItemNum = dbtool.GetIntArray(value, 2);
    }
    public int[] getNeedItemNum()
    {
        return needItemNum;
    }

	public static Dictionary<int, FabaoSkill> m_dicValues = new Dictionary<int, FabaoSkill>();
	/// <summary>
	/// Reads ordinals 0 to 6 in GetSql order, where ordinal 6 is the text passed to SetNeedItemNum.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			FabaoSkill t = new FabaoSkill();
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetNext(pReader.GetInt32(2));
			t.SetSkillOpenLevel(pReader.GetInt32(3));
			t.SetSkillBaseID(pReader.GetInt32(4));
			t.SetNeedMoneyNum(pReader.GetInt32(5));
			t.SetNeedItemNum(pReader.GetString(6));
			int nKey = pReader.GetInt32(0);
			// On a repeated id the method returns false at once, keeping the rows already added
			// and leaving the rest unread.
			if(m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, t);
		}
		return true;
	}
	public static FabaoSkill GetData(int nKey)
	{
		FabaoSkill value;
		m_dicValues.TryGetValue(nKey, out value);
		return value;
	}
	public static string GetSql()
	{
		// The column order must line up with the ordinals in ReadData.
		return "select id,title,next,skillOpenLevel,skillBaseID,needMoneyNum,needItemNum from FabaoSkill;";
	}
}
