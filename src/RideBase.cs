/*
 * Turns rows of the RideBase table into RideBase objects stored in the static m_dicValues by id.
 * ReadData reads each row by ordinal in the order of GetSql's select. Ten columns arrive as
 * strings and become arrays through dbtool: int arrays with two or four requested entries, and
 * effectPos as a string array of four. scaleParam is read as a float. GetData then returns the
 * cached instance by id.
 */
using System.Data;
using System.Collections.Generic;

public class RideBase
{
	public int id; 
	public string title; 
	public string rideName; 
	public int rideType; 
	public int rideLevel; 
	public int rideQuality; 
	public int netxRideId; 
	public string rideIcon; 
	/// <summary>
	/// modelId and the attribute arrays ask dbtool for two entries each, effectPos and effectId for
	/// four; the constructor sizes match these counts.
	/// </summary>
	public int[] modelId;
	/// <summary>
	/// Read with GetFloat, so the column must hold a value the reader can return as a
	/// single-precision float.
	/// </summary>
	public float scaleParam; 
	public string[] effectPos;
	public int[] effectId;
	public int speedRate; 
	public int activeTime; 
	public int[] specialPhyAttr1;
	public int[] specialPhyAttr2;
	public int[] specialMagicAttr1;
	public int[] specialMagicAttr2;
	public int[] commonAttr1;
	public int[] commonAttr2;
	public int[] commonAttr3;
	public int[] commonAttr4;

	/// <summary>
	/// Pre-sizes every array so instances built without ReadData still have non-null arrays. Int
	/// slots start at zero and the four effectPos slots start null. Setters replace these arrays
	/// rather than filling them.
	/// </summary>
	public RideBase()
	{
		modelId = new int[2];
		effectPos = new string[4];
		effectId = new int[4];
		specialPhyAttr1 = new int[2];
		specialPhyAttr2 = new int[2];
		specialMagicAttr1 = new int[2];
		specialMagicAttr2 = new int[2];
		commonAttr1 = new int[2];
		commonAttr2 = new int[2];
		commonAttr3 = new int[2];
		commonAttr4 = new int[2];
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

	public int GetRideType()
	{
		return rideType;
	}

	public void SetRideType(int value)
	{
		rideType = value;
	}

	public int getRideType()
	{
		return rideType;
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

	public int GetRideQuality()
	{
		return rideQuality;
	}

	public void SetRideQuality(int value)
	{
		rideQuality = value;
	}

	public int getRideQuality()
	{
		return rideQuality;
	}

	public int GetNetxRideId()
	{
		return netxRideId;
	}

	public void SetNetxRideId(int value)
	{
		netxRideId = value;
	}

	public int getNetxRideId()
	{
		return netxRideId;
	}

	public string GetRideIcon()
	{
		return rideIcon;
	}

	public void SetRideIcon(string value)
	{
		rideIcon = value;
	}

	public string getRideIcon()
	{
		return rideIcon;
	}

	/// <summary>
	/// Returns the stored array itself, so writing into it changes the cached row.
	/// </summary>
	public int[] GetModelId()
	{
		return modelId;
	}
	
	public void SetModelId(string value)
	{
		modelId =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getModelId()
	{
		return modelId;
	}

	public float GetScaleParam()
	{
		return scaleParam;
	}

	public void SetScaleParam(float value)
	{
		scaleParam = value;
	}

	public float getScaleParam()
	{
		return scaleParam;
	}

	public string[] GetEffectPos()
	{
		return effectPos;
	}
	
	/// <summary>
	/// Uses dbtool.GetStringArray, unlike the other array setters, so positions stay as strings and
	/// are not converted to numbers.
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
		effectId =  dbtool.GetIntArray(value, 4);
	}
		
	public int[] getEffectId()
	{
		return effectId;
	}

	public int GetSpeedRate()
	{
		return speedRate;
	}

	public void SetSpeedRate(int value)
	{
		speedRate = value;
	}

	public int getSpeedRate()
	{
		return speedRate;
	}

	public int GetActiveTime()
	{
		return activeTime;
	}

	public void SetActiveTime(int value)
	{
		activeTime = value;
	}

	public int getActiveTime()
	{
		return activeTime;
	}

	public int[] GetSpecialPhyAttr1()
	{
		return specialPhyAttr1;
	}
	
	public void SetSpecialPhyAttr1(string value)
	{
		specialPhyAttr1 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getSpecialPhyAttr1()
	{
		return specialPhyAttr1;
	}

	public int[] GetSpecialPhyAttr2()
	{
		return specialPhyAttr2;
	}
	
	public void SetSpecialPhyAttr2(string value)
	{
		specialPhyAttr2 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getSpecialPhyAttr2()
	{
		return specialPhyAttr2;
	}

	public int[] GetSpecialMagicAttr1()
	{
		return specialMagicAttr1;
	}
	
	public void SetSpecialMagicAttr1(string value)
	{
		specialMagicAttr1 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getSpecialMagicAttr1()
	{
		return specialMagicAttr1;
	}

	public int[] GetSpecialMagicAttr2()
	{
		return specialMagicAttr2;
	}
	
	public void SetSpecialMagicAttr2(string value)
	{
		specialMagicAttr2 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getSpecialMagicAttr2()
	{
		return specialMagicAttr2;
	}

	public int[] GetCommonAttr1()
	{
		return commonAttr1;
	}
	
	public void SetCommonAttr1(string value)
	{
		commonAttr1 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getCommonAttr1()
	{
		return commonAttr1;
	}

	public int[] GetCommonAttr2()
	{
		return commonAttr2;
	}
	
	public void SetCommonAttr2(string value)
	{
		commonAttr2 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getCommonAttr2()
	{
		return commonAttr2;
	}

	public int[] GetCommonAttr3()
	{
		return commonAttr3;
	}
	
	public void SetCommonAttr3(string value)
	{
		commonAttr3 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getCommonAttr3()
	{
		return commonAttr3;
	}

	public int[] GetCommonAttr4()
	{
		return commonAttr4;
	}
	
	public void SetCommonAttr4(string value)
	{
		commonAttr4 =  dbtool.GetIntArray(value, 2);
	}
		
	public int[] getCommonAttr4()
	{
		return commonAttr4;
	}

	/// <summary>
	/// Stops with false at the first repeated id, keeping earlier rows and reading no further.
	/// Returns true once the reader is exhausted.
	/// </summary>
	public static bool ReadData (IDataReader pReader)
	{
		while ( pReader.Read () ) 
		{
			RideBase ks = new RideBase();
			ks.SetId(pReader.GetInt32(0));
			ks.SetTitle(pReader.GetString(1));
			ks.SetRideName(pReader.GetString(2));
			ks.SetRideType(pReader.GetInt32(3));
			ks.SetRideLevel(pReader.GetInt32(4));
			ks.SetRideQuality(pReader.GetInt32(5));
			ks.SetNetxRideId(pReader.GetInt32(6));
			ks.SetRideIcon(pReader.GetString(7));
			ks.SetModelId(pReader.GetString(8));
			// Column 9 is the only value here read as neither an int nor a string; changing its
			// type in the table means changing this call.
			ks.SetScaleParam(pReader.GetFloat(9));
			// Columns 10 and 11 feed the four-slot effect arrays; columns 14 to 21 feed the eight
			// two-slot attribute arrays, in field order.
			ks.SetEffectPos(pReader.GetString(10));
			ks.SetEffectId(pReader.GetString(11));
			ks.SetSpeedRate(pReader.GetInt32(12));
			ks.SetActiveTime(pReader.GetInt32(13));
			ks.SetSpecialPhyAttr1(pReader.GetString(14));
			ks.SetSpecialPhyAttr2(pReader.GetString(15));
			ks.SetSpecialMagicAttr1(pReader.GetString(16));
			ks.SetSpecialMagicAttr2(pReader.GetString(17));
			ks.SetCommonAttr1(pReader.GetString(18));
			ks.SetCommonAttr2(pReader.GetString(19));
			ks.SetCommonAttr3(pReader.GetString(20));
			ks.SetCommonAttr4(pReader.GetString(21));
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
	public static  RideBase GetData (int nKey)
	{
		RideBase ks;
		m_dicValues.TryGetValue(nKey, out ks);	
		return ks; 
	}

	/// <summary>
	/// The select lists 22 columns; their order sets the ordinals 0 to 21 that ReadData reads.
	/// </summary>
	public static  string GetSql()
	{
		return ("select id,title,rideName,rideType,rideLevel,rideQuality,netxRideId,rideIcon,modelId,scaleParam,effectPos,effectId,speedRate,activeTime,specialPhyAttr1,specialPhyAttr2,specialMagicAttr1,specialMagicAttr2,commonAttr1,commonAttr2,commonAttr3,commonAttr4 from RideBase;");
	}
	
	/// <summary>
	/// Static cache shared for the life of the process and not cleared here.
	/// </summary>
	public static Dictionary<int, RideBase> m_dicValues = new Dictionary<int, RideBase> ();
}
