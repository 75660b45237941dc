/*
 * Loads the FightCamp table into a static dictionary keyed by id. Each record holds an id, a
 * title, and a relation array parsed from the third column's text.
 */
using System.Collections.Generic;
using System.Data;

public class FightCamp
{
    public int id;
    public string title;
    /// <summary>
    /// SetRelation replaces this with the array that dbtool.GetIntArray returns when asked for 10
    /// values.
    /// </summary>
    public int[] relation = new int[10];

    public FightCamp()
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
    public int[] GetRelation()
    {
        return relation;
    }
    public void SetRelation(string value)
    {
        relation = dbtool.GetIntArray(value, 10);
    }
    public int[] getRelation()
    {
        return relation;
    }

	public static Dictionary<int, FightCamp> m_dicValues = new Dictionary<int, FightCamp>();
	public static bool ReadData(IDataReader pReader)
	{
		while(pReader.Read())
		{
			FightCamp t = new FightCamp();
			t.SetId(pReader.GetInt32(0));
			t.SetTitle(pReader.GetString(1));
			t.SetRelation(pReader.GetString(2));
			int nKey = pReader.GetInt32(0);
			// A duplicate id ends the load with false, keeping the earlier rows.
			if(m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, t);
		}
		return true;
	}
	public static FightCamp GetData(int nKey)
	{
		FightCamp value;
		// Null when the id is not loaded.
		m_dicValues.TryGetValue(nKey, out value);
		return value;
	}
	public static string GetSql()
	{
		// The column order matches ordinals 0 to 2 in ReadData.
		return "select id,title,relation from FightCamp;";
	}
}
