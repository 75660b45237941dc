/*
 * Caches GangFightTarget rows in a static dictionary keyed by integer id. ReadData walks the
 * nine-column GetSql query and maps the columns by position. Ordinal 0 becomes id; 1 to 3 become
 * the title, name and describe texts; 4 to 6 become the type, quality and number ints. Ordinal 7
 * becomes the icon string and 8 the award list. GetData then serves lookups from the same
 * dictionary.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class GangFightTarget
{
	public int id;
	public string title;
	public string name;
	public string describe;
	public int targetType;
	public int targetQuality;
	public int targetNum;
	public string targetIcon;
	/// <summary>
	/// Two-element default; SetTargetAward swaps in the array that dbtool.GetIntArray returns for
	/// the text column, requesting a length of 2.
	/// </summary>
	public int[] targetAward = new int[2];
	
	public GangFightTarget()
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
	
	public string GetDescribe()
	{
		return describe;
	}
	
	public void SetDescribe(string value)
	{
		describe = value;
	}
	
	public string getDescribe()
	{
		return describe;
	}
	
	public int GetTargetType()
	{
		return targetType;
	}
	
	public void SetTargetType(int value)
	{
		targetType = value;
	}
	
	public int getTargetType()
	{
		return targetType;
	}
	
	public int GetTargetQuality()
	{
		return targetQuality;
	}
	
	public void SetTargetQuality(int value)
	{
		targetQuality = value;
	}
	
	public int getTargetQuality()
	{
		return targetQuality;
	}
	
	public int GetTargetNum()
	{
		return targetNum;
	}
	
	public void SetTargetNum(int value)
	{
		targetNum = value;
	}
	
	public int getTargetNum()
	{
		return targetNum;
	}
	
	public string GetTargetIcon()
	{
		return targetIcon;
	}
	
	public void SetTargetIcon(string value)
	{
		targetIcon = value;
	}
	
	public string getTargetIcon()
	{
		return targetIcon;
	}
	
	public int[] GetTargetAward()
	{
		return targetAward;
	}
	
	public void SetTargetAward(string value)
	{
		targetAward = dbtool.GetIntArray(value, 2);
	}
	
	public int[] getTargetAward()
	{
		return targetAward;
	}

	/// <summary>
	/// Each row becomes a new object that is added only after the duplicate check. With ids 5, 7,
	/// 5, the first two are stored and the call returns false on the third row without reading
	/// further.
	/// </summary>
	public static bool ReadData(IDataReader pReader)
	{
		while (pReader.Read())
		{
			GangFightTarget occ = new GangFightTarget();
			occ.SetId(pReader.GetInt32(0));
			occ.SetTitle(pReader.GetString(1));
			occ.SetName(pReader.GetString(2));
			occ.SetDescribe(pReader.GetString(3));
			occ.SetTargetType(pReader.GetInt32(4));
			occ.SetTargetQuality(pReader.GetInt32(5));
			occ.SetTargetNum(pReader.GetInt32(6));
			occ.SetTargetIcon(pReader.GetString(7));
			occ.SetTargetAward(pReader.GetString(8));
			int nKey = pReader.GetInt32(0);
			if(m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, occ);
		}
		return true;
	}

	/// <summary>
	/// Returns null rather than throwing when nKey was never loaded.
	/// </summary>
	public static GangFightTarget GetData(int nKey)
	{
		GangFightTarget occ = null;
		m_dicValues.TryGetValue(nKey, out occ);
		return occ;
	}

	public static string GetSql()
	{
		return "select id,title,name,describe,targetType,targetQuality,targetNum,targetIcon,targetAward from GangFightTarget;";
	}

	public static Dictionary<int, GangFightTarget> m_dicValues = new Dictionary<int, GangFightTarget>();
}
