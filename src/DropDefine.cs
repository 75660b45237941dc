/*
 * Loads the DropDefine table into a static map keyed by id. ReadData walks a reader over the
 * GetSql statement, copying id, title and totalWeight directly and parsing the text of twenty drop
 * columns into arrays via dbtool.GetIntArray with count 3. GetData returns the stored object for
 * an id, or null. A repeated id halts loading with false, and nothing here clears the map between
 * loads.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Data;


public class DropDefine
{
	/// <summary>
	/// Shared by every caller in the process; ReadData is the only writer in this class.
	/// </summary>
	public static Dictionary<int, DropDefine> m_dicValues = new Dictionary<int, DropDefine>();

	public int id;
	public string title;
	/// <summary>
	/// Read as a plain int from column 2; nothing in this class compares it with the drop arrays.
	/// </summary>
	public int totalWeight;
	/// <summary>
	/// Width 3 here against 4 in the DropBase drop arrays. Each initializer matches the count its
	/// setter passes, and ReadData replaces them all.
	/// </summary>
	public int[] drop1 = new int[3];
	public int[] drop2 = new int[3];
	public int[] drop3 = new int[3];
	public int[] drop4 = new int[3];
	public int[] drop5 = new int[3];
	public int[] drop6 = new int[3];
	public int[] drop7 = new int[3];
	public int[] drop8 = new int[3];
	public int[] drop9 = new int[3];
	public int[] drop10 = new int[3];
	public int[] drop11 = new int[3];
	public int[] drop12 = new int[3];
	public int[] drop13 = new int[3];
	public int[] drop14 = new int[3];
	public int[] drop15 = new int[3];
	public int[] drop16 = new int[3];
	public int[] drop17 = new int[3];
	public int[] drop18 = new int[3];
	public int[] drop19 = new int[3];
	public int[] drop20 = new int[3];
	public int GetId()
	{
		return id;
	}
	public void SetId( int value)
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
	public void SetTitle( string value)
	{
		title = value;
	}
	public string getTitle()
	{
		return title;
	}
	public int GetTotalWeight()
	{
		return totalWeight;
	}
	public void SetTotalWeight( int value)
	{
		totalWeight = value;
	}
	public int getTotalWeight()
	{
		return totalWeight;
	}
	/// <summary>
	/// Returns the cached array itself, so element writes by a caller show up in every later lookup
	/// of this id.
	/// </summary>
	public int[] GetDrop1()
	{
		return drop1;
	}
	/// <summary>
	/// Takes raw column text; the stored array becomes whatever dbtool.GetIntArray returns for
	/// count 3.
	/// </summary>
	public void SetDrop1( string value)
	{
		drop1 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop1()
	{
		return drop1;
	}
	public int[] GetDrop2()
	{
		return drop2;
	}
	public void SetDrop2( string value)
	{
		drop2 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop2()
	{
		return drop2;
	}
	public int[] GetDrop3()
	{
		return drop3;
	}
	public void SetDrop3( string value)
	{
		drop3 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop3()
	{
		return drop3;
	}
	public int[] GetDrop4()
	{
		return drop4;
	}
	public void SetDrop4( string value)
	{
		drop4 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop4()
	{
		return drop4;
	}
	public int[] GetDrop5()
	{
		return drop5;
	}
	public void SetDrop5( string value)
	{
		drop5 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop5()
	{
		return drop5;
	}
	public int[] GetDrop6()
	{
		return drop6;
	}
	public void SetDrop6( string value)
	{
		drop6 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop6()
	{
		return drop6;
	}
	public int[] GetDrop7()
	{
		return drop7;
	}
	public void SetDrop7( string value)
	{
		drop7 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop7()
	{
		return drop7;
	}
	public int[] GetDrop8()
	{
		return drop8;
	}
	public void SetDrop8( string value)
	{
		drop8 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop8()
	{
		return drop8;
	}
	public int[] GetDrop9()
	{
		return drop9;
	}
	public void SetDrop9( string value)
	{
		drop9 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop9()
	{
		return drop9;
	}
	public int[] GetDrop10()
	{
		return drop10;
	}
	public void SetDrop10( string value)
	{
		drop10 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop10()
	{
		return drop10;
	}
	public int[] GetDrop11()
	{
		return drop11;
	}
	public void SetDrop11( string value)
	{
		drop11 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop11()
	{
		return drop11;
	}
	public int[] GetDrop12()
	{
		return drop12;
	}
	public void SetDrop12( string value)
	{
		drop12 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop12()
	{
		return drop12;
	}
	public int[] GetDrop13()
	{
		return drop13;
	}
	public void SetDrop13( string value)
	{
		drop13 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop13()
	{
		return drop13;
	}
	public int[] GetDrop14()
	{
		return drop14;
	}
	public void SetDrop14( string value)
	{
		drop14 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop14()
	{
		return drop14;
	}
	public int[] GetDrop15()
	{
		return drop15;
	}
	public void SetDrop15( string value)
	{
		drop15 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop15()
	{
		return drop15;
	}
	public int[] GetDrop16()
	{
		return drop16;
	}
	public void SetDrop16( string value)
	{
		drop16 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop16()
	{
		return drop16;
	}
	public int[] GetDrop17()
	{
		return drop17;
	}
	public void SetDrop17( string value)
	{
		drop17 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop17()
	{
		return drop17;
	}
	public int[] GetDrop18()
	{
		return drop18;
	}
	public void SetDrop18( string value)
	{
		drop18 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop18()
	{
		return drop18;
	}
	public int[] GetDrop19()
	{
		return drop19;
	}
	public void SetDrop19( string value)
	{
		drop19 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop19()
	{
		return drop19;
	}
	public int[] GetDrop20()
	{
		return drop20;
	}
	public void SetDrop20( string value)
	{
		drop20 = dbtool.GetIntArray(value, 3);
	}
	public int[] getDrop20()
	{
		return drop20;
	}

	/// <summary>
	/// Ordinals 0 to 22 follow GetSql: id, title and totalWeight come first, then dropN is read
	/// from column N + 2, so drop1 is column 3 and drop20 is column 22. The first id already
	/// present ends the load with false, keeping earlier rows and leaving the rest unread.
	/// </summary>
	public static bool ReadData( IDataReader pReader)
	{
		// An empty result skips the loop and returns true with the map unchanged.
		while (pReader.Read())
		{
			DropDefine pResult = new DropDefine();
			pResult.SetId( System.Convert.ToInt32(pReader.GetInt32(0)));
			pResult.SetTitle( pReader.GetString(1));
			pResult.SetTotalWeight( System.Convert.ToInt32(pReader.GetInt32(2)));
			// Columns from 3 on are text for the array setters, not ints.
			pResult.SetDrop1( pReader.GetString(3));
			pResult.SetDrop2( pReader.GetString(4));
			pResult.SetDrop3( pReader.GetString(5));
			pResult.SetDrop4( pReader.GetString(6));
			pResult.SetDrop5( pReader.GetString(7));
			pResult.SetDrop6( pReader.GetString(8));
			pResult.SetDrop7( pReader.GetString(9));
			pResult.SetDrop8( pReader.GetString(10));
			pResult.SetDrop9( pReader.GetString(11));
			pResult.SetDrop10( pReader.GetString(12));
			pResult.SetDrop11( pReader.GetString(13));
			pResult.SetDrop12( pReader.GetString(14));
			pResult.SetDrop13( pReader.GetString(15));
			pResult.SetDrop14( pReader.GetString(16));
			pResult.SetDrop15( pReader.GetString(17));
			pResult.SetDrop16( pReader.GetString(18));
			pResult.SetDrop17( pReader.GetString(19));
			pResult.SetDrop18( pReader.GetString(20));
			pResult.SetDrop19( pReader.GetString(21));
			pResult.SetDrop20( pReader.GetString(22));

			// Column 0 again, so the key matches the id set on the object.
			int Key = System.Convert.ToInt32(pReader.GetInt32(0));
			// Checked first because Dictionary.Add throws on a repeated key; here a repeat becomes
			// a false return.
			if (m_dicValues.ContainsKey(Key))
				return false;
			m_dicValues.Add(Key, pResult);
		}
		return true;
	}

	/// <summary>
	/// Null for an id that was never loaded, since TryGetValue defaults the out value.
	/// </summary>
	public static DropDefine GetData(int nKey)
	{
		DropDefine tVal;
		m_dicValues.TryGetValue(nKey, out tVal);
		return tVal;
	}

	/// <summary>
	/// Twenty-three columns whose order must stay in step with the ordinals in ReadData, or every
	/// later field is filled from the wrong column.
	/// </summary>
	public static string GetSql()
	{
		return "select id,title,totalWeight,drop1,drop2,drop3,drop4,drop5,drop6,drop7,drop8,drop9,drop10,drop11,drop12,drop13,drop14,drop15,drop16,drop17,drop18,drop19,drop20 from DropDefine;";
	}
}
