/*
 * Loads the StrengthenLevel table into a static dictionary keyed by id and looks rows up from it.
 * GetSql fixes the column order that ReadData's indexes 0 through 12 rely on, so adding or moving
 * a column means changing both. Each row becomes one instance. The needItem text column is turned
 * into an int array through dbtool.GetIntArray, and the other columns are copied as read. GetData
 * returns null until ReadData has stored the requested id.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;



public class StrengthenLevel
{
	public int id;
	public int GetId() { return id; }
	public void SetId( int value ) { id = value; }
	public int getId() { return id; }
	public string title;
	public string GetTitle() { return title; }
	public void SetTitle( string value ) { title = value; }
	public string getTitle() { return title; }
	public int strengthLevel;
	public int GetStrengthLevel() { return strengthLevel; }
	public void SetStrengthLevel( int value ) { strengthLevel = value; }
	public int getStrengthLevel() { return strengthLevel; }
	public int baseExp;
	public int GetBaseExp() { return baseExp; }
	public void SetBaseExp( int value ) { baseExp = value; }
	public int getBaseExp() { return baseExp; }
	public int totalExp;
	public int GetTotalExp() { return totalExp; }
	public void SetTotalExp( int value ) { totalExp = value; }
	public int getTotalExp() { return totalExp; }
	/// <summary>
	/// Starts as three zeros and is replaced, not filled, by SetNeedItem. The getters hand out this
	/// same array, so writes through them change the shared loaded row.
	/// </summary>
	public int[] needItem = new int[3];
	public int[] GetNeedItem() { return needItem; }
	/// <summary>
	/// Takes the raw text rather than an int array, passing 3 as the length argument to
	/// dbtool.GetIntArray.
	/// </summary>
	public void SetNeedItem( string value ) { needItem = dbtool.GetIntArray( value, 3); }
	public int[] getNeedItem() { return needItem; }
	public int addExp;
	public int GetAddExp() { return addExp; }
	public void SetAddExp( int value ) { addExp = value; }
	public int getAddExp() { return addExp; }
	public int attrIncRate;
	public int GetAttrIncRate() { return attrIncRate; }
	public void SetAttrIncRate( int value ) { attrIncRate = value; }
	public int getAttrIncRate() { return attrIncRate; }
	public int critRate1;
	public int GetCritRate1() { return critRate1; }
	public void SetCritRate1( int value ) { critRate1 = value; }
	public int getCritRate1() { return critRate1; }
	public int critRate2;
	public int GetCritRate2() { return critRate2; }
	public void SetCritRate2( int value ) { critRate2 = value; }
	public int getCritRate2() { return critRate2; }
	public int critRate3;
	public int GetCritRate3() { return critRate3; }
	public void SetCritRate3( int value ) { critRate3 = value; }
	public int getCritRate3() { return critRate3; }
	public int critRate4;
	public int GetCritRate4() { return critRate4; }
	public void SetCritRate4( int value ) { critRate4 = value; }
	public int getCritRate4() { return critRate4; }
	public int needMoney;
	public int GetNeedMoney() { return needMoney; }
	public void SetNeedMoney( int value ) { needMoney = value; }
	public int getNeedMoney() { return needMoney; }
	public static Dictionary<int, StrengthenLevel> m_dicValues = new  Dictionary<int, StrengthenLevel>( );

	/// <summary>
	/// Reads to the end of the result and returns true, which happens at once on an empty result. A
	/// repeated id stops the loop with false. For ids 1, 2, 2 the first two stay stored, the third
	/// row is dropped and later rows are never read.
	/// </summary>
	public static Boolean ReadData(IDataReader pReader)
	{
		while (pReader.Read()) {
			StrengthenLevel aData = new StrengthenLevel();
			aData.SetId( pReader.GetInt32(0) );
			aData.SetTitle( pReader.GetString(1) );
			aData.SetStrengthLevel( pReader.GetInt32(2) );
			aData.SetBaseExp( pReader.GetInt32(3) );
			aData.SetTotalExp( pReader.GetInt32(4) );
			aData.SetNeedItem( pReader.GetString(5) );
			aData.SetAddExp( pReader.GetInt32(6) );
			aData.SetAttrIncRate( pReader.GetInt32(7) );
			aData.SetCritRate1( pReader.GetInt32(8) );
			aData.SetCritRate2( pReader.GetInt32(9) );
			aData.SetCritRate3( pReader.GetInt32(10) );
			aData.SetCritRate4( pReader.GetInt32(11) );
			aData.SetNeedMoney( pReader.GetInt32(12) );
			int nKey = pReader.GetInt32(0);
			if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, aData);
		}

		return true;
	}

	/// <summary>
	/// Returns null for an id that was not loaded.
	/// </summary>
	public static StrengthenLevel GetData( int nKey )
	{
		StrengthenLevel aout ;
		m_dicValues.TryGetValue(nKey, out aout);
		return aout ;
	}

	public static String GetSql()
	{
		return "select id,title,strengthLevel,baseExp,totalExp,needItem,addExp,attrIncRate,critRate1,critRate2,critRate3,critRate4,needMoney from StrengthenLevel;";
	}
}
