/*
 * Turns rows of the RideList table into RideList objects cached in the static m_dicValues by id.
 * ReadData reads each row by ordinal in GetSql's column order and copies every value as read, with
 * no conversion. GetData returns the cached instance by id.
 */
using System.Data;
using System.Collections.Generic;

public class RideList
{
	public int id; 
	public string tip; 
	public string rideName; 
	public int quarlity; 
	public int rideLevel; 
	public int origBeast; 
	public int topBeast; 
	public string describe; 
	public int obtainType; 
	public string obtainHint; 
	/// <summary>
	/// Kept as the raw column string; nothing in this class parses it.
	/// </summary>
	public string uiPos; 

	public RideList()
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

	public string GetTip()
	{
		return tip;
	}

	public void SetTip(string value)
	{
		tip = value;
	}

	public string getTip()
	{
		return tip;
	}

	public string GetRideName()
	{
		return rideName;
	}

	public void SetRideName(string value)
	{
		rideName = value;
	}

	public string getRideName()
	{
		return rideName;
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

	public int GetRideLevel()
	{
		return rideLevel;
	}

	public void SetRideLevel(int value)
	{
		rideLevel = value;
	}

	public int getRideLevel()
	{
		return rideLevel;
	}

	public int GetOrigBeast()
	{
		return origBeast;
	}

	public void SetOrigBeast(int value)
	{
		origBeast = value;
	}

	public int getOrigBeast()
	{
		return origBeast;
	}

	public int GetTopBeast()
	{
		return topBeast;
	}

	public void SetTopBeast(int value)
	{
		topBeast = value;
	}

	public int getTopBeast()
	{
		return topBeast;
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

	public string GetUiPos()
	{
		return uiPos;
	}

	public void SetUiPos(string value)
	{
		uiPos = value;
	}

	public string getUiPos()
	{
		return uiPos;
	}

	/// <summary>
	/// Stops with false at the first id already present: the row just built is dropped, earlier
	/// rows stay and the rest are not read. Returns true once the reader is exhausted. For ids 1,
	/// 2, 2, 3 the dictionary ends with 1 and 2.
	/// </summary>
	public static bool ReadData (IDataReader pReader)
	{
		while ( pReader.Read () ) 
		{
			RideList ks = new RideList();
			ks.SetId(pReader.GetInt32(0));
			ks.SetTip(pReader.GetString(1));
			ks.SetRideName(pReader.GetString(2));
			ks.SetQuarlity(pReader.GetInt32(3));
			ks.SetRideLevel(pReader.GetInt32(4));
			ks.SetOrigBeast(pReader.GetInt32(5));
			ks.SetTopBeast(pReader.GetInt32(6));
			ks.SetDescribe(pReader.GetString(7));
			ks.SetObtainType(pReader.GetInt32(8));
			ks.SetObtainHint(pReader.GetString(9));
			ks.SetUiPos(pReader.GetString(10));
			// Same column as SetId, so the key equals the id stored in the instance.
			int nKey = pReader.GetInt32(0);
			if ( m_dicValues.ContainsKey(nKey) ) 
				return false;
			m_dicValues.Add(nKey, ks); 
		} 
		return true;
	}

	/// <summary>
	/// Null when the id was not loaded.
	/// </summary>
	public static  RideList GetData (int nKey)
	{
		RideList ks;
		m_dicValues.TryGetValue(nKey, out ks);	
		return ks; 
	}

	/// <summary>
	/// Order must match the ordinals 0 to 10 in ReadData.
	/// </summary>
	public static  string GetSql()
	{
		return ("select id,tip,rideName,quarlity,rideLevel,origBeast,topBeast,describe,obtainType,obtainHint,uiPos from RideList;");
	}
	
	/// <summary>
	/// Static, shared, and not cleared here, so loading the same rows twice fails on the first row.
	/// </summary>
	public static Dictionary<int, RideList> m_dicValues = new Dictionary<int, RideList> ();
}
