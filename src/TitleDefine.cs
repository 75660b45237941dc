/*
 * Holds the rows of the TitleDefine table as TitleDefine objects in a static dictionary keyed by
 * the integer id column. GetSql supplies the select statement, and ReadData depends on its column
 * order. ReadData walks an IDataReader built from that query, fills one object per row through the
 * Set methods by column ordinal, and stores it under column 0. Fourteen columns arrive as text and
 * are turned into int arrays by dbtool.GetIntArray with an expected count of 2. GetData then looks
 * records up by id, so it finds nothing until ReadData has run.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Each instance is one table row. The instances kept in m_dicValues are shared by every caller of
/// GetData, so changing a field or an array element on a returned object changes it for all later
/// lookups.
/// </summary>
public class TitleDefine
{
    /// <summary>
    /// Filled from ordinal 0, the same value ReadData uses as the dictionary key, so a loaded
    /// record's id always equals its key.
    /// </summary>
    public int id;
    public string title;
    public int titleType;
    public int titleSort;
    /// <summary>
    /// Starts as a two-element zero array, but SetTitleSubType replaces the whole array with what
    /// dbtool.GetIntArray returns for the column text. After loading, the array is that returned
    /// array rather than this initial one.
    /// </summary>
    public int[] titleSubType = new int[2];
    public int point;
    public int timeLimit;
    public string titleInfo;
    public string recvPath;
    /// <summary>
    /// The eight name slots repeat one pattern: titleNameN is text, titleNameTypeN is converted to
    /// an int array with count 2, and titlePicNameN is text. They are read from ordinals 9 through
    /// 32 in that order, so slot N starts at 9 + 3 × (N − 1): slot 1 at 9 to 11, slot 8 at 30 to
    /// 32.
    /// </summary>
    public string titleName1;
    public int[] titleNameType1 = new int[2];
    public string titlePicName1;
    public string titleName2;
    public int[] titleNameType2 = new int[2];
    public string titlePicName2;
    public string titleName3;
    public int[] titleNameType3 = new int[2];
    public string titlePicName3;
    public string titleName4;
    public int[] titleNameType4 = new int[2];
    public string titlePicName4;
    public string titleName5;
    public int[] titleNameType5 = new int[2];
    public string titlePicName5;
    public string titleName6;
    public int[] titleNameType6 = new int[2];
    public string titlePicName6;
    public string titleName7;
    public int[] titleNameType7 = new int[2];
    public string titlePicName7;
    public string titleName8;
    public int[] titleNameType8 = new int[2];
    public string titlePicName8;
    /// <summary>
    /// positiveAttr1, positiveAttr2, passiveAttr1 and passiveAttr2 come from ordinals 33 to 36.
    /// Like the other array fields, each is replaced wholesale when its setter runs rather than
    /// filled element by element.
    /// </summary>
    public int[] positiveAttr1 = new int[2];
    public int[] positiveAttr2 = new int[2];
    public int[] passiveAttr1 = new int[2];
    public int[] passiveAttr2 = new int[2];
    /// <summary>
    /// Static store shared by the whole process, keyed by id. ReadData only adds to it and does not
    /// clear it, so entries from earlier loads stay, and a row whose id is already present stops
    /// the load.
    /// </summary>
    public static Dictionary<int, TitleDefine> m_dicValues = new Dictionary<int, TitleDefine>();
    /// <summary>
    /// The Get and get forms of each accessor return the same field, so either can be used
    /// interchangeably.
    /// </summary>
    public int GetId() { 
        return id;
    }

    public void SetId(int value) {
        id = value;;
    }
    public int getId() { 
        return id;
    }


    public string GetTitle() { 
        return title;
    }

    public void SetTitle(string value) {
        title = value;;
    }
    public string getTitle() { 
        return title;
    }


    public int GetTitleType() { 
        return titleType;
    }

    public void SetTitleType(int value) {
        titleType = value;;
    }
    public int getTitleType() { 
        return titleType;
    }


    public int GetTitleSort() { 
        return titleSort;
    }

    public void SetTitleSort(int value) {
        titleSort = value;;
    }
    public int getTitleSort() { 
        return titleSort;
    }


    /// <summary>
    /// For array fields, both getters hand back the stored array itself, not a copy, so writes into
    /// it reach the cached record.
    /// </summary>
    public int[] GetTitleSubType() { 
        return titleSubType;
    }

    /// <summary>
    /// Takes the raw column text rather than an array. dbtool.GetIntArray converts it with an
    /// expected count of 2, matching the field's initial length, and the result replaces the old
    /// array. The other text-to-array setters in this class work the same way with their own
    /// fields.
    /// </summary>
    public void SetTitleSubType(string value) {
        titleSubType = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleSubType() { 
        return titleSubType;
    }



    public int GetPoint() { 
        return point;
    }

    public void SetPoint(int value) {
        point = value;;
    }
    public int getPoint() { 
        return point;
    }


    public int GetTimeLimit() { 
        return timeLimit;
    }

    public void SetTimeLimit(int value) {
        timeLimit = value;;
    }
    public int getTimeLimit() { 
        return timeLimit;
    }


    public string GetTitleInfo() { 
        return titleInfo;
    }

    public void SetTitleInfo(string value) {
        titleInfo = value;;
    }
    public string getTitleInfo() { 
        return titleInfo;
    }


    public string GetRecvPath() { 
        return recvPath;
    }

    public void SetRecvPath(string value) {
        recvPath = value;;
    }
    public string getRecvPath() { 
        return recvPath;
    }


    public string GetTitleName1() { 
        return titleName1;
    }

    public void SetTitleName1(string value) {
        titleName1 = value;;
    }
    public string getTitleName1() { 
        return titleName1;
    }

    public int[] GetTitleNameType1() { 
        return titleNameType1;
    }

    public void SetTitleNameType1(string value) {
        titleNameType1 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType1() { 
        return titleNameType1;
    }



    public string GetTitlePicName1() { 
        return titlePicName1;
    }

    public void SetTitlePicName1(string value) {
        titlePicName1 = value;;
    }
    public string getTitlePicName1() { 
        return titlePicName1;
    }


    public string GetTitleName2() { 
        return titleName2;
    }

    public void SetTitleName2(string value) {
        titleName2 = value;;
    }
    public string getTitleName2() { 
        return titleName2;
    }

    public int[] GetTitleNameType2() { 
        return titleNameType2;
    }

    public void SetTitleNameType2(string value) {
        titleNameType2 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType2() { 
        return titleNameType2;
    }



    public string GetTitlePicName2() { 
        return titlePicName2;
    }

    public void SetTitlePicName2(string value) {
        titlePicName2 = value;;
    }
    public string getTitlePicName2() { 
        return titlePicName2;
    }


    public string GetTitleName3() { 
        return titleName3;
    }

    public void SetTitleName3(string value) {
        titleName3 = value;;
    }
    public string getTitleName3() { 
        return titleName3;
    }

    public int[] GetTitleNameType3() { 
        return titleNameType3;
    }

    public void SetTitleNameType3(string value) {
        titleNameType3 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType3() { 
        return titleNameType3;
    }



    public string GetTitlePicName3() { 
        return titlePicName3;
    }

    public void SetTitlePicName3(string value) {
        titlePicName3 = value;;
    }
    public string getTitlePicName3() { 
        return titlePicName3;
    }


    public string GetTitleName4() { 
        return titleName4;
    }

    public void SetTitleName4(string value) {
        titleName4 = value;;
    }
    public string getTitleName4() { 
        return titleName4;
    }

    public int[] GetTitleNameType4() { 
        return titleNameType4;
    }

    public void SetTitleNameType4(string value) {
        titleNameType4 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType4() { 
        return titleNameType4;
    }



    public string GetTitlePicName4() { 
        return titlePicName4;
    }

    public void SetTitlePicName4(string value) {
        titlePicName4 = value;;
    }
    public string getTitlePicName4() { 
        return titlePicName4;
    }


    public string GetTitleName5() { 
        return titleName5;
    }

    public void SetTitleName5(string value) {
        titleName5 = value;;
    }
    public string getTitleName5() { 
        return titleName5;
    }

    public int[] GetTitleNameType5() { 
        return titleNameType5;
    }

    public void SetTitleNameType5(string value) {
        titleNameType5 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType5() { 
        return titleNameType5;
    }



    public string GetTitlePicName5() { 
        return titlePicName5;
    }

    public void SetTitlePicName5(string value) {
        titlePicName5 = value;;
    }
    public string getTitlePicName5() { 
        return titlePicName5;
    }


    public string GetTitleName6() { 
        return titleName6;
    }

    public void SetTitleName6(string value) {
        titleName6 = value;;
    }
    public string getTitleName6() { 
        return titleName6;
    }

    public int[] GetTitleNameType6() { 
        return titleNameType6;
    }

    public void SetTitleNameType6(string value) {
        titleNameType6 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType6() { 
        return titleNameType6;
    }



    public string GetTitlePicName6() { 
        return titlePicName6;
    }

    public void SetTitlePicName6(string value) {
        titlePicName6 = value;;
    }
    public string getTitlePicName6() { 
        return titlePicName6;
    }


    public string GetTitleName7() { 
        return titleName7;
    }

    public void SetTitleName7(string value) {
        titleName7 = value;;
    }
    public string getTitleName7() { 
        return titleName7;
    }

    public int[] GetTitleNameType7() { 
        return titleNameType7;
    }

    public void SetTitleNameType7(string value) {
        titleNameType7 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType7() { 
        return titleNameType7;
    }



    public string GetTitlePicName7() { 
        return titlePicName7;
    }

    public void SetTitlePicName7(string value) {
        titlePicName7 = value;;
    }
    public string getTitlePicName7() { 
        return titlePicName7;
    }


    public string GetTitleName8() { 
        return titleName8;
    }

    public void SetTitleName8(string value) {
        titleName8 = value;;
    }
    public string getTitleName8() { 
        return titleName8;
    }

    public int[] GetTitleNameType8() { 
        return titleNameType8;
    }

    public void SetTitleNameType8(string value) {
        titleNameType8 = dbtool.GetIntArray(value, 2);
    }

    public int[] getTitleNameType8() { 
        return titleNameType8;
    }



    public string GetTitlePicName8() { 
        return titlePicName8;
    }

    public void SetTitlePicName8(string value) {
        titlePicName8 = value;;
    }
    public string getTitlePicName8() { 
        return titlePicName8;
    }


    public int[] GetPositiveAttr1() { 
        return positiveAttr1;
    }

    public void SetPositiveAttr1(string value) {
        positiveAttr1 = dbtool.GetIntArray(value, 2);
    }

    public int[] getPositiveAttr1() { 
        return positiveAttr1;
    }


    public int[] GetPositiveAttr2() { 
        return positiveAttr2;
    }

    public void SetPositiveAttr2(string value) {
        positiveAttr2 = dbtool.GetIntArray(value, 2);
    }

    public int[] getPositiveAttr2() { 
        return positiveAttr2;
    }


    public int[] GetPassiveAttr1() { 
        return passiveAttr1;
    }

    public void SetPassiveAttr1(string value) {
        passiveAttr1 = dbtool.GetIntArray(value, 2);
    }

    public int[] getPassiveAttr1() { 
        return passiveAttr1;
    }


    public int[] GetPassiveAttr2() { 
        return passiveAttr2;
    }

    public void SetPassiveAttr2(string value) {
        passiveAttr2 = dbtool.GetIntArray(value, 2);
    }

    public int[] getPassiveAttr2() { 
        return passiveAttr2;
    }


    /// <summary>
    /// Reads every remaining row of pReader, which must come from the query in GetSql because each
    /// column is fetched by position. Ordinal 0 is id, 1 is title, 4 is titleSubType, 9 to 32 are
    /// the eight name slots and 33 to 36 are the attribute pairs. Returns true once the reader is
    /// exhausted, or false as soon as a row's id is already in m_dicValues.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
		// Each pass builds a complete object through the setters before the duplicate check, so a
		// rejected row is fully read but never stored.
		while(pReader.Read()) {
            TitleDefine pTemp = new TitleDefine();
            pTemp.SetId(pReader.GetInt32(0));
            pTemp.SetTitle(pReader.GetString(1));
            pTemp.SetTitleType(pReader.GetInt32(2));
            pTemp.SetTitleSort(pReader.GetInt32(3));
            pTemp.SetTitleSubType(pReader.GetString(4));
            pTemp.SetPoint(pReader.GetInt32(5));
            pTemp.SetTimeLimit(pReader.GetInt32(6));
            pTemp.SetTitleInfo(pReader.GetString(7));
            pTemp.SetRecvPath(pReader.GetString(8));
            pTemp.SetTitleName1(pReader.GetString(9));
            pTemp.SetTitleNameType1(pReader.GetString(10));
            pTemp.SetTitlePicName1(pReader.GetString(11));
            pTemp.SetTitleName2(pReader.GetString(12));
            pTemp.SetTitleNameType2(pReader.GetString(13));
            pTemp.SetTitlePicName2(pReader.GetString(14));
            pTemp.SetTitleName3(pReader.GetString(15));
            pTemp.SetTitleNameType3(pReader.GetString(16));
            pTemp.SetTitlePicName3(pReader.GetString(17));
            pTemp.SetTitleName4(pReader.GetString(18));
            pTemp.SetTitleNameType4(pReader.GetString(19));
            pTemp.SetTitlePicName4(pReader.GetString(20));
            pTemp.SetTitleName5(pReader.GetString(21));
            pTemp.SetTitleNameType5(pReader.GetString(22));
            pTemp.SetTitlePicName5(pReader.GetString(23));
            pTemp.SetTitleName6(pReader.GetString(24));
            pTemp.SetTitleNameType6(pReader.GetString(25));
            pTemp.SetTitlePicName6(pReader.GetString(26));
            pTemp.SetTitleName7(pReader.GetString(27));
            pTemp.SetTitleNameType7(pReader.GetString(28));
            pTemp.SetTitlePicName7(pReader.GetString(29));
            pTemp.SetTitleName8(pReader.GetString(30));
            pTemp.SetTitleNameType8(pReader.GetString(31));
            pTemp.SetTitlePicName8(pReader.GetString(32));
            pTemp.SetPositiveAttr1(pReader.GetString(33));
            pTemp.SetPositiveAttr2(pReader.GetString(34));
            pTemp.SetPassiveAttr1(pReader.GetString(35));
            pTemp.SetPassiveAttr2(pReader.GetString(36));
			// The key is read again from ordinal 0, the same value passed to SetId, which keeps
			// key and record id identical.
			int nKey = pReader.GetInt32(0);
            // On a repeated id the freshly built object is discarded and the method returns at
            // once, leaving earlier rows in the dictionary and the rest of the reader unread.
            // Example: rows with ids 3, 5, 3 add 3 and 5; the second 3 then hits this check, and
            // loading stops with two entries.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		// Also reached when the reader has no rows, in which case the dictionary is unchanged.
		return true;
    }

    /// <summary>
    /// TryGetValue sets pData to null when the id is absent, so callers receive null for an unknown
    /// id or before ReadData has loaded anything.
    /// </summary>
    public static TitleDefine GetData(int nKey) {
        TitleDefine pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    /// <summary>
    /// This column list fixes the ordinals ReadData reads. Adding, removing or reordering a column
    /// here requires shifting the matching indexes there, and each column must keep the reader call
    /// that fits its type: GetInt32 for numbers, GetString for text and array columns.
    /// </summary>
    public static string GetSql() {
        return "select id,title,titleType,titleSort,titleSubType,point,timeLimit,titleInfo,recvPath,titleName1,titleNameType1,titlePicName1,titleName2,titleNameType2,titlePicName2,titleName3,titleNameType3,titlePicName3,titleName4,titleNameType4,titlePicName4,titleName5,titleNameType5,titlePicName5,titleName6,titleNameType6,titlePicName6,titleName7,titleNameType7,titlePicName7,titleName8,titleNameType8,titlePicName8,positiveAttr1,positiveAttr2,passiveAttr1,passiveAttr2 from TitleDefine;";
    }
}
