/*
 * Loads the DropBase table into a static map of DropBase objects keyed by id. For each row of a
 * reader over the GetSql statement, ReadData copies id, title and silverChance as they are. It
 * hands the text of silverCount, pileCount and the thirty drop columns to dbtool.GetIntArray and
 * stores the arrays it returns. GetData then serves rows by id, or null if the id was never
 * loaded. The map is shared process-wide and never cleared here, so loading the same rows twice
 * ends with false at the first one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Data;


public class DropBase
{
	/// <summary>
	/// Within this class only ReadData adds entries, each under the id from column 0.
	/// </summary>
	public static Dictionary<int, DropBase> m_dicValues = new Dictionary<int, DropBase>();

	public int id;
	public string title;
	public int silverChance;
	/// <summary>
	/// The sizes in these initializers (2 here, 4 for the drops) mirror the counts the setters pass
	/// to dbtool.GetIntArray. ReadData replaces each array, so the initial ones remain only on
	/// objects built another way.
	/// </summary>
	public int[] silverCount = new int[2];
	public int[] pileCount = new int[2];
	/// <summary>
	/// drop1 to drop30 form a fixed row of thirty slots with no indexed access, so code that picks
	/// a slot by number has to go through the matching named accessor.
	/// </summary>
	public int[] drop1 = new int[4];
	public int[] drop2 = new int[4];
	public int[] drop3 = new int[4];
	public int[] drop4 = new int[4];
	public int[] drop5 = new int[4];
	public int[] drop6 = new int[4];
	public int[] drop7 = new int[4];
	public int[] drop8 = new int[4];
	public int[] drop9 = new int[4];
	public int[] drop10 = new int[4];
	public int[] drop11 = new int[4];
	public int[] drop12 = new int[4];
	public int[] drop13 = new int[4];
	public int[] drop14 = new int[4];
	public int[] drop15 = new int[4];
	public int[] drop16 = new int[4];
	public int[] drop17 = new int[4];
	public int[] drop18 = new int[4];
	public int[] drop19 = new int[4];
	public int[] drop20 = new int[4];
	public int[] drop21 = new int[4];
	public int[] drop22 = new int[4];
	public int[] drop23 = new int[4];
	public int[] drop24 = new int[4];
	public int[] drop25 = new int[4];
	public int[] drop26 = new int[4];
	public int[] drop27 = new int[4];
	public int[] drop28 = new int[4];
	public int[] drop29 = new int[4];
	public int[] drop30 = new int[4];
	/// <summary>
	/// Each field has a Get and a lower-case get that return the same value.
	/// </summary>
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
	public int GetSilverChance()
	{
		return silverChance;
	}
	public void SetSilverChance( int value)
	{
		silverChance = value;
	}
	public int getSilverChance()
	{
		return silverChance;
	}
	/// <summary>
	/// Getters return the stored array reference, so changing an element alters the cached row for
	/// every other reader of this id.
	/// </summary>
	public int[] GetSilverCount()
	{
		return silverCount;
	}
	/// <summary>
	/// Receives the column text, not an array; the whole field is swapped for what
	/// dbtool.GetIntArray returns with count 2.
	/// </summary>
	public void SetSilverCount( string value)
	{
		silverCount = dbtool.GetIntArray(value, 2);
	}
	public int[] getSilverCount()
	{
		return silverCount;
	}
	public int[] GetPileCount()
	{
		return pileCount;
	}
	public void SetPileCount( string value)
	{
		pileCount = dbtool.GetIntArray(value, 2);
	}
	public int[] getPileCount()
	{
		return pileCount;
	}
	public int[] GetDrop1()
	{
		return drop1;
	}
	/// <summary>
	/// Every dropN setter parses with count 4, against 2 for silverCount and pileCount. A change of
	/// width has to be made in the setter and the initializer together.
	/// </summary>
	public void SetDrop1( string value)
	{
		drop1 = dbtool.GetIntArray(value, 4);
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
		drop2 = dbtool.GetIntArray(value, 4);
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
		drop3 = dbtool.GetIntArray(value, 4);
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
		drop4 = dbtool.GetIntArray(value, 4);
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
		drop5 = dbtool.GetIntArray(value, 4);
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
		drop6 = dbtool.GetIntArray(value, 4);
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
		drop7 = dbtool.GetIntArray(value, 4);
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
		drop8 = dbtool.GetIntArray(value, 4);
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
		drop9 = dbtool.GetIntArray(value, 4);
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
		drop10 = dbtool.GetIntArray(value, 4);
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
		drop11 = dbtool.GetIntArray(value, 4);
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
		drop12 = dbtool.GetIntArray(value, 4);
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
		drop13 = dbtool.GetIntArray(value, 4);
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
		drop14 = dbtool.GetIntArray(value, 4);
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
		drop15 = dbtool.GetIntArray(value, 4);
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
		drop16 = dbtool.GetIntArray(value, 4);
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
		drop17 = dbtool.GetIntArray(value, 4);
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
		drop18 = dbtool.GetIntArray(value, 4);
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
		drop19 = dbtool.GetIntArray(value, 4);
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
		drop20 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop20()
	{
		return drop20;
	}
	public int[] GetDrop21()
	{
		return drop21;
	}
	public void SetDrop21( string value)
	{
		drop21 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop21()
	{
		return drop21;
	}
	public int[] GetDrop22()
	{
		return drop22;
	}
	public void SetDrop22( string value)
	{
		drop22 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop22()
	{
		return drop22;
	}
	public int[] GetDrop23()
	{
		return drop23;
	}
	public void SetDrop23( string value)
	{
		drop23 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop23()
	{
		return drop23;
	}
	public int[] GetDrop24()
	{
		return drop24;
	}
	public void SetDrop24( string value)
	{
		drop24 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop24()
	{
		return drop24;
	}
	public int[] GetDrop25()
	{
		return drop25;
	}
	public void SetDrop25( string value)
	{
		drop25 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop25()
	{
		return drop25;
	}
	public int[] GetDrop26()
	{
		return drop26;
	}
	public void SetDrop26( string value)
	{
		drop26 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop26()
	{
		return drop26;
	}
	public int[] GetDrop27()
	{
		return drop27;
	}
	public void SetDrop27( string value)
	{
		drop27 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop27()
	{
		return drop27;
	}
	public int[] GetDrop28()
	{
		return drop28;
	}
	public void SetDrop28( string value)
	{
		drop28 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop28()
	{
		return drop28;
	}
	public int[] GetDrop29()
	{
		return drop29;
	}
	public void SetDrop29( string value)
	{
		drop29 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop29()
	{
		return drop29;
	}
	public int[] GetDrop30()
	{
		return drop30;
	}
	public void SetDrop30( string value)
	{
		drop30 = dbtool.GetIntArray(value, 4);
	}
	public int[] getDrop30()
	{
		return drop30;
	}

	/// <summary>
	/// Ordinals 0 to 34 follow GetSql: the five leading columns come first, then dropN is read from
	/// column N + 4, so drop1 is column 5 and drop30 is column 34. Returns false on the first id
	/// already in the map, keeping rows added before it and reading no more; otherwise returns true
	/// when the reader is exhausted.
	/// </summary>
	public static bool ReadData( IDataReader pReader)
	{
		// Each Read advances one row; an empty result set skips the loop and returns true with the
		// map unchanged.
		while (pReader.Read())
		{
			DropBase pResult = new DropBase();
			pResult.SetId( System.Convert.ToInt32(pReader.GetInt32(0)));
			pResult.SetTitle( pReader.GetString(1));
			// silverChance is a plain int column, copied without parsing.
			pResult.SetSilverChance( System.Convert.ToInt32(pReader.GetInt32(2)));
			// From here on the columns are read as text and turned into arrays by the setters.
			pResult.SetSilverCount( pReader.GetString(3));
			pResult.SetPileCount( pReader.GetString(4));
			pResult.SetDrop1( pReader.GetString(5));
			pResult.SetDrop2( pReader.GetString(6));
			pResult.SetDrop3( pReader.GetString(7));
			pResult.SetDrop4( pReader.GetString(8));
			pResult.SetDrop5( pReader.GetString(9));
			pResult.SetDrop6( pReader.GetString(10));
			pResult.SetDrop7( pReader.GetString(11));
			pResult.SetDrop8( pReader.GetString(12));
			pResult.SetDrop9( pReader.GetString(13));
			pResult.SetDrop10( pReader.GetString(14));
			pResult.SetDrop11( pReader.GetString(15));
			pResult.SetDrop12( pReader.GetString(16));
			pResult.SetDrop13( pReader.GetString(17));
			pResult.SetDrop14( pReader.GetString(18));
			pResult.SetDrop15( pReader.GetString(19));
			pResult.SetDrop16( pReader.GetString(20));
			pResult.SetDrop17( pReader.GetString(21));
			pResult.SetDrop18( pReader.GetString(22));
			pResult.SetDrop19( pReader.GetString(23));
			pResult.SetDrop20( pReader.GetString(24));
			pResult.SetDrop21( pReader.GetString(25));
			pResult.SetDrop22( pReader.GetString(26));
			pResult.SetDrop23( pReader.GetString(27));
			pResult.SetDrop24( pReader.GetString(28));
			pResult.SetDrop25( pReader.GetString(29));
			pResult.SetDrop26( pReader.GetString(30));
			pResult.SetDrop27( pReader.GetString(31));
			pResult.SetDrop28( pReader.GetString(32));
			pResult.SetDrop29( pReader.GetString(33));
			// This is the last column read; a thirty-first drop column would need a field,
			// accessors, a call here and an entry in GetSql.
			pResult.SetDrop30( pReader.GetString(34));

			// Read again from column 0, so the key always equals the id stored above.
			int Key = System.Convert.ToInt32(pReader.GetInt32(0));
			// Checked before Add because Dictionary.Add throws on a duplicate key; here a
			// duplicate becomes a false return instead.
			if (m_dicValues.ContainsKey(Key))
				return false;
			m_dicValues.Add(Key, pResult);
		}
		return true;
	}

	/// <summary>
	/// TryGetValue leaves tVal null when nKey is absent, and that null is returned as is.
	/// </summary>
	public static DropBase GetData(int nKey)
	{
		DropBase tVal;
		m_dicValues.TryGetValue(nKey, out tVal);
		return tVal;
	}

	/// <summary>
	/// Thirty-five columns whose order must match the ordinals in ReadData; moving one shifts every
	/// field read after it.
	/// </summary>
	public static string GetSql()
	{
		return "select id,title,silverChance,silverCount,pileCount,drop1,drop2,drop3,drop4,drop5,drop6,drop7,drop8,drop9,drop10,drop11,drop12,drop13,drop14,drop15,drop16,drop17,drop18,drop19,drop20,drop21,drop22,drop23,drop24,drop25,drop26,drop27,drop28,drop29,drop30 from DropBase;";
	}
}
