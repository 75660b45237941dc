/*
 * Loads VipConfig rows, 43 columns each, into a static dictionary keyed by id and serves lookups
 * from it. GetSql names the columns, ReadData reads them strictly by position into a new object
 * for each row, and GetData returns what was stored. The four profession reward columns and their
 * reward count columns stay as raw strings. Each of the 30 privilege columns is turned into an int
 * array by dbtool.GetIntArray with count 2. The same column list lives in three places (the
 * fields, the ReadData indexes and GetSql), so any change must be made in all three together.
 */
using System.Collections.Generic;
using System.Data;
using CFoundation;

public class VipConfig
{
	/// <summary>
	/// Serves both as a field and as the dictionary key, because ReadData keys each row by column
	/// 0.
	/// </summary>
	public int id;
	public string title;
	public int vipLevel;
	public int totalExp;
	/// <summary>
	/// The reward and reward count columns are kept as unparsed strings; this class never splits or
	/// converts them.
	/// </summary>
	public string profession1Reward;
	public string reward1Num;
	public string profession2Reward;
	public string reward2Num;
	public string profession3Reward;
	public string reward3Num;
	public string profession4Reward;
	public string reward4Num;
	/// <summary>
	/// Each privilege array starts as two zeros. Its setter replaces it rather than filling it, so
	/// a row read through ReadData holds whatever array dbtool.GetIntArray returns for that column.
	/// </summary>
	public int[] privilege1 = new int[2];
	public int[] privilege2 = new int[2];
	public int[] privilege3 = new int[2];
	public int[] privilege4 = new int[2];
	public int[] privilege5 = new int[2];
	public int[] privilege6 = new int[2];
	public int[] privilege7 = new int[2];
	public int[] privilege8 = new int[2];
	public int[] privilege9 = new int[2];
	public int[] privilege10 = new int[2];
	public int[] privilege11 = new int[2];
	public int[] privilege12 = new int[2];
	public int[] privilege13 = new int[2];
	public int[] privilege14 = new int[2];
	public int[] privilege15 = new int[2];
	public int[] privilege16 = new int[2];
	public int[] privilege17 = new int[2];
	public int[] privilege18 = new int[2];
	public int[] privilege19 = new int[2];
	public int[] privilege20 = new int[2];
	public int[] privilege21 = new int[2];
	public int[] privilege22 = new int[2];
	public int[] privilege23 = new int[2];
	public int[] privilege24 = new int[2];
	public int[] privilege25 = new int[2];
	public int[] privilege26 = new int[2];
	public int[] privilege27 = new int[2];
	public int[] privilege28 = new int[2];
	public int[] privilege29 = new int[2];
	public int[] privilege30 = new int[2];
	/// <summary>
	/// describe is the last column, index 42, after the 30 privilege columns at indexes 12 to 41.
	/// </summary>
	public string describe;

	public VipConfig()
	{
	}

	/// <summary>
	/// Each field has matching Get and get accessors that return the same value.
	/// </summary>
	public int GetId() { return id; }
	public void SetId(int value) { id = value; }
	public int getId() { return id; }

	public string GetTitle() { return title; }
	public void SetTitle(string value) { title = value; }
	public string getTitle() { return title; }

	public int GetVipLevel() { return vipLevel; }
	public void SetVipLevel(int value) { vipLevel = value; }
	public int getVipLevel() { return vipLevel; }

	public int GetTotalExp() { return totalExp; }
	public void SetTotalExp(int value) { totalExp = value; }
	public int getTotalExp() { return totalExp; }

	/// <summary>
	/// The reward and count setters store the string exactly as given, with no conversion.
	/// </summary>
	public string GetProfession1Reward() { return profession1Reward; }
	public void SetProfession1Reward(string value) { profession1Reward = value; }
	public string getProfession1Reward() { return profession1Reward; }

	public string GetReward1Num() { return reward1Num; }
	public void SetReward1Num(string value) { reward1Num = value; }
	public string getReward1Num() { return reward1Num; }

	public string GetProfession2Reward() { return profession2Reward; }
	public void SetProfession2Reward(string value) { profession2Reward = value; }
	public string getProfession2Reward() { return profession2Reward; }

	public string GetReward2Num() { return reward2Num; }
	public void SetReward2Num(string value) { reward2Num = value; }
	public string getReward2Num() { return reward2Num; }

	public string GetProfession3Reward() { return profession3Reward; }
	public void SetProfession3Reward(string value) { profession3Reward = value; }
	public string getProfession3Reward() { return profession3Reward; }

	public string GetReward3Num() { return reward3Num; }
	public void SetReward3Num(string value) { reward3Num = value; }
	public string getReward3Num() { return reward3Num; }

	public string GetProfession4Reward() { return profession4Reward; }
	public void SetProfession4Reward(string value) { profession4Reward = value; }
	public string getProfession4Reward() { return profession4Reward; }

	public string GetReward4Num() { return reward4Num; }
	public void SetReward4Num(string value) { reward4Num = value; }
	public string getReward4Num() { return reward4Num; }

	public int[] GetPrivilege1() { return privilege1; }
	/// <summary>
	/// Every privilege setter passes count 2, which matches the default array size. A change to
	/// that count should be mirrored in the field initializer.
	/// </summary>
	public void SetPrivilege1( string value ){ privilege1 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege1() { return privilege1; }

	public int[] GetPrivilege2() { return privilege2; }
	public void SetPrivilege2( string value ){ privilege2 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege2() { return privilege2; }

	public int[] GetPrivilege3() { return privilege3; }
	public void SetPrivilege3( string value ){ privilege3 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege3() { return privilege3; }

	public int[] GetPrivilege4() { return privilege4; }
	public void SetPrivilege4( string value ){ privilege4 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege4() { return privilege4; }

	public int[] GetPrivilege5() { return privilege5; }
	public void SetPrivilege5( string value ){ privilege5 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege5() { return privilege5; }

	public int[] GetPrivilege6() { return privilege6; }
	public void SetPrivilege6( string value ){ privilege6 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege6() { return privilege6; }

	public int[] GetPrivilege7() { return privilege7; }
	public void SetPrivilege7( string value ){ privilege7 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege7() { return privilege7; }

	public int[] GetPrivilege8() { return privilege8; }
	public void SetPrivilege8( string value ){ privilege8 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege8() { return privilege8; }

	public int[] GetPrivilege9() { return privilege9; }
	public void SetPrivilege9( string value ){ privilege9 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege9() { return privilege9; }

	public int[] GetPrivilege10() { return privilege10; }
	public void SetPrivilege10( string value ){ privilege10 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege10() { return privilege10; }

	public int[] GetPrivilege11() { return privilege11; }
	public void SetPrivilege11( string value ){ privilege11 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege11() { return privilege11; }

	public int[] GetPrivilege12() { return privilege12; }
	public void SetPrivilege12( string value ){ privilege12 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege12() { return privilege12; }

	public int[] GetPrivilege13() { return privilege13; }
	public void SetPrivilege13( string value ){ privilege13 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege13() { return privilege13; }

	public int[] GetPrivilege14() { return privilege14; }
	public void SetPrivilege14( string value ){ privilege14 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege14() { return privilege14; }

	public int[] GetPrivilege15() { return privilege15; }
	public void SetPrivilege15( string value ){ privilege15 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege15() { return privilege15; }

	public int[] GetPrivilege16() { return privilege16; }
	public void SetPrivilege16( string value ){ privilege16 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege16() { return privilege16; }

	public int[] GetPrivilege17() { return privilege17; }
	public void SetPrivilege17( string value ){ privilege17 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege17() { return privilege17; }

	public int[] GetPrivilege18() { return privilege18; }
	public void SetPrivilege18( string value ){ privilege18 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege18() { return privilege18; }

	public int[] GetPrivilege19() { return privilege19; }
	public void SetPrivilege19( string value ){ privilege19 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege19() { return privilege19; }

	public int[] GetPrivilege20() { return privilege20; }
	public void SetPrivilege20( string value ){ privilege20 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege20() { return privilege20; }

	public int[] GetPrivilege21() { return privilege21; }
	public void SetPrivilege21( string value ){ privilege21 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege21() { return privilege21; }

	public int[] GetPrivilege22() { return privilege22; }
	public void SetPrivilege22( string value ){ privilege22 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege22() { return privilege22; }

	public int[] GetPrivilege23() { return privilege23; }
	public void SetPrivilege23( string value ){ privilege23 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege23() { return privilege23; }

	public int[] GetPrivilege24() { return privilege24; }
	public void SetPrivilege24( string value ){ privilege24 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege24() { return privilege24; }

	public int[] GetPrivilege25() { return privilege25; }
	public void SetPrivilege25( string value ){ privilege25 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege25() { return privilege25; }

	public int[] GetPrivilege26() { return privilege26; }
	public void SetPrivilege26( string value ){ privilege26 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege26() { return privilege26; }

	public int[] GetPrivilege27() { return privilege27; }
	public void SetPrivilege27( string value ){ privilege27 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege27() { return privilege27; }

	public int[] GetPrivilege28() { return privilege28; }
	public void SetPrivilege28( string value ){ privilege28 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege28() { return privilege28; }

	public int[] GetPrivilege29() { return privilege29; }
	public void SetPrivilege29( string value ){ privilege29 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege29() { return privilege29; }

	public int[] GetPrivilege30() { return privilege30; }
	public void SetPrivilege30( string value ){ privilege30 =  dbtool.GetIntArray( value, 2 ); }
	public int[] getPrivilege30() { return privilege30; }

	public string GetDescribe() { return describe; }
	public void SetDescribe(string value) { describe = value; }
	public string getDescribe() { return describe; }

	/// <summary>
	/// Static and never cleared here. Entries last for the process, every GetData caller sees the
	/// same objects, and a second ReadData over the same rows fails at its first row.
	/// </summary>
	public static Dictionary<int, VipConfig> m_dicValues = new Dictionary<int, VipConfig>();


	public static bool ReadData(IDataReader pReader)
	{
		// One VipConfig is built per row. The indexes are positional and must match the GetSql
		// select list exactly.
		while( pReader.Read() )
		{
			VipConfig clsVipConfig = new VipConfig();
			// The reader call follows the setter's parameter type: GetInt32 for int fields,
			// GetString for string fields and for array fields, whose setters do the parsing.
			clsVipConfig.SetId(pReader.GetInt32(0));
			clsVipConfig.SetTitle(pReader.GetString(1));
			clsVipConfig.SetVipLevel(pReader.GetInt32(2));
			clsVipConfig.SetTotalExp(pReader.GetInt32(3));
			// Columns 4 to 11 alternate a profession reward and its reward count: 4 and 5 belong
			// to profession 1, through 10 and 11 for profession 4.
			clsVipConfig.SetProfession1Reward(pReader.GetString(4));
			clsVipConfig.SetReward1Num(pReader.GetString(5));
			clsVipConfig.SetProfession2Reward(pReader.GetString(6));
			clsVipConfig.SetReward2Num(pReader.GetString(7));
			clsVipConfig.SetProfession3Reward(pReader.GetString(8));
			clsVipConfig.SetReward3Num(pReader.GetString(9));
			clsVipConfig.SetProfession4Reward(pReader.GetString(10));
			clsVipConfig.SetReward4Num(pReader.GetString(11));
			// Privilege n comes from column 11 plus n; for example, privilege1 is column 12,
			// privilege7 is column 18 and privilege30 is column 41.
			clsVipConfig.SetPrivilege1(pReader.GetString(12));
			clsVipConfig.SetPrivilege2(pReader.GetString(13));
			clsVipConfig.SetPrivilege3(pReader.GetString(14));
			clsVipConfig.SetPrivilege4(pReader.GetString(15));
			clsVipConfig.SetPrivilege5(pReader.GetString(16));
			clsVipConfig.SetPrivilege6(pReader.GetString(17));
			clsVipConfig.SetPrivilege7(pReader.GetString(18));
			clsVipConfig.SetPrivilege8(pReader.GetString(19));
			clsVipConfig.SetPrivilege9(pReader.GetString(20));
			clsVipConfig.SetPrivilege10(pReader.GetString(21));
			clsVipConfig.SetPrivilege11(pReader.GetString(22));
			clsVipConfig.SetPrivilege12(pReader.GetString(23));
			clsVipConfig.SetPrivilege13(pReader.GetString(24));
			clsVipConfig.SetPrivilege14(pReader.GetString(25));
			clsVipConfig.SetPrivilege15(pReader.GetString(26));
			clsVipConfig.SetPrivilege16(pReader.GetString(27));
			clsVipConfig.SetPrivilege17(pReader.GetString(28));
			clsVipConfig.SetPrivilege18(pReader.GetString(29));
			clsVipConfig.SetPrivilege19(pReader.GetString(30));
			clsVipConfig.SetPrivilege20(pReader.GetString(31));
			clsVipConfig.SetPrivilege21(pReader.GetString(32));
			clsVipConfig.SetPrivilege22(pReader.GetString(33));
			clsVipConfig.SetPrivilege23(pReader.GetString(34));
			clsVipConfig.SetPrivilege24(pReader.GetString(35));
			clsVipConfig.SetPrivilege25(pReader.GetString(36));
			clsVipConfig.SetPrivilege26(pReader.GetString(37));
			clsVipConfig.SetPrivilege27(pReader.GetString(38));
			clsVipConfig.SetPrivilege28(pReader.GetString(39));
			clsVipConfig.SetPrivilege29(pReader.GetString(40));
			clsVipConfig.SetPrivilege30(pReader.GetString(41));
			clsVipConfig.SetDescribe(pReader.GetString(42));
			// The key is read again from column 0, so it always matches the id set on the object.
			int nKey = pReader.GetInt32(0);
			// A repeated id ends the load with false at that row. Rows before it stay in the
			// dictionary and later rows are never read.
			if (m_dicValues.ContainsKey(nKey))
				return false;
			m_dicValues.Add(nKey, clsVipConfig);
		}

		return true;
	}

	public static VipConfig GetData(int nKey)
	{
		VipConfig clsVipConfig = null;
		// An unknown id yields null through the default out value of TryGetValue.
		m_dicValues.TryGetValue(nKey, out clsVipConfig);
		return clsVipConfig;
	}

    public static string GetSql()
    {
        // The select order here fixes the positions ReadData relies on, so nothing may be
        // reordered without updating those indexes.
        return "select id,title,vipLevel,totalExp,profession1Reward,reward1Num,profession2Reward,reward2Num,profession3Reward,reward3Num,profession4Reward,reward4Num,privilege1,privilege2,privilege3,privilege4,privilege5,privilege6,privilege7,privilege8,privilege9,privilege10,privilege11,privilege12,privilege13,privilege14,privilege15,privilege16,privilege17,privilege18,privilege19,privilege20,privilege21,privilege22,privilege23,privilege24,privilege25,privilege26,privilege27,privilege28,privilege29,privilege30,describe from VipConfig;";
    }
};
