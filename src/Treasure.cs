/*
 * Loads Treasure rows into a static dictionary keyed by the integer id column. GetSql defines
 * eighteen columns, and ReadData reads them by ordinal. Nine are integers, four are plain text,
 * and five are text converted by dbtool.GetIntArray into arrays: treasureMutex with an expected
 * count of 10, and the four treasureProperty columns with 3 each. GetData returns the loaded
 * record for an id, or null.
 */
using System.Collections.Generic;
using System.Data;

public class Treasure
{
    public int id;
    public string title;
    public string treasureName;
    public int treasureLevel;
    /// <summary>
    /// Held as a plain integer read from ordinal 4; nothing in this class looks up another record
    /// from it.
    /// </summary>
    public int treasureNextLevel;
    public int treasureQuality;
    public string treasureInfo;
    public string treasureIcon;
    public int treasureType;
    /// <summary>
    /// The default of 10 zeros is replaced in full by SetTreasureMutex. The loaded array is
    /// whatever dbtool.GetIntArray returns for a count of 10.
    /// </summary>
    public int[] treasureMutex = new int[10];
    public int treasureExp;
    public int treasureExpLimit;
    /// <summary>
    /// Stored as the integer read from ordinal 12, not converted to a bool.
    /// </summary>
    public int canEquip;
    /// <summary>
    /// The four property fields each default to three zeros. Each is replaced with a count-3
    /// conversion of ordinals 13 to 16 in turn.
    /// </summary>
    public int[] treasureProperty1 = new int[3];
    public int[] treasureProperty2 = new int[3];
    public int[] treasureProperty3 = new int[3];
    public int[] treasureProperty4 = new int[3];
    public int decomposeCount;
    /// <summary>
    /// Static and shared, only appended to by ReadData; entries persist across loads.
    /// </summary>
    public static Dictionary<int, Treasure> m_dicValues = new Dictionary<int, Treasure>();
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


    public string GetTreasureName() { 
        return treasureName;
    }

    public void SetTreasureName(string value) {
        treasureName = value;;
    }
    public string getTreasureName() { 
        return treasureName;
    }


    public int GetTreasureLevel() { 
        return treasureLevel;
    }

    public void SetTreasureLevel(int value) {
        treasureLevel = value;;
    }
    public int getTreasureLevel() { 
        return treasureLevel;
    }


    public int GetTreasureNextLevel() { 
        return treasureNextLevel;
    }

    public void SetTreasureNextLevel(int value) {
        treasureNextLevel = value;;
    }
    public int getTreasureNextLevel() { 
        return treasureNextLevel;
    }


    public int GetTreasureQuality() { 
        return treasureQuality;
    }

    public void SetTreasureQuality(int value) {
        treasureQuality = value;;
    }
    public int getTreasureQuality() { 
        return treasureQuality;
    }


    public string GetTreasureInfo() { 
        return treasureInfo;
    }

    public void SetTreasureInfo(string value) {
        treasureInfo = value;;
    }
    public string getTreasureInfo() { 
        return treasureInfo;
    }


    public string GetTreasureIcon() { 
        return treasureIcon;
    }

    public void SetTreasureIcon(string value) {
        treasureIcon = value;;
    }
    public string getTreasureIcon() { 
        return treasureIcon;
    }


    public int GetTreasureType() { 
        return treasureType;
    }

    public void SetTreasureType(int value) {
        treasureType = value;;
    }
    public int getTreasureType() { 
        return treasureType;
    }


    /// <summary>
    /// Returns the stored array itself, so writing into it alters the shared cached record seen by
    /// later GetData calls.
    /// </summary>
    public int[] GetTreasureMutex() { 
        return treasureMutex;
    }

    public void SetTreasureMutex(string value) {
        treasureMutex = dbtool.GetIntArray(value, 10);
    }

    public int[] getTreasureMutex() { 
        return treasureMutex;
    }


    public int GetTreasureExp() { 
        return treasureExp;
    }

    public void SetTreasureExp(int value) {
        treasureExp = value;;
    }
    public int getTreasureExp() { 
        return treasureExp;
    }


    public int GetTreasureExpLimit() { 
        return treasureExpLimit;
    }

    public void SetTreasureExpLimit(int value) {
        treasureExpLimit = value;;
    }
    public int getTreasureExpLimit() { 
        return treasureExpLimit;
    }


    public int GetCanEquip() { 
        return canEquip;
    }

    public void SetCanEquip(int value) {
        canEquip = value;;
    }
    public int getCanEquip() { 
        return canEquip;
    }


    public int[] GetTreasureProperty1() { 
        return treasureProperty1;
    }

    public void SetTreasureProperty1(string value) {
        treasureProperty1 = dbtool.GetIntArray(value, 3);
    }

    public int[] getTreasureProperty1() { 
        return treasureProperty1;
    }


    public int[] GetTreasureProperty2() { 
        return treasureProperty2;
    }

    public void SetTreasureProperty2(string value) {
        treasureProperty2 = dbtool.GetIntArray(value, 3);
    }

    public int[] getTreasureProperty2() { 
        return treasureProperty2;
    }


    public int[] GetTreasureProperty3() { 
        return treasureProperty3;
    }

    public void SetTreasureProperty3(string value) {
        treasureProperty3 = dbtool.GetIntArray(value, 3);
    }

    public int[] getTreasureProperty3() { 
        return treasureProperty3;
    }


    public int[] GetTreasureProperty4() { 
        return treasureProperty4;
    }

    public void SetTreasureProperty4(string value) {
        treasureProperty4 = dbtool.GetIntArray(value, 3);
    }

    public int[] getTreasureProperty4() { 
        return treasureProperty4;
    }


    public int GetDecomposeCount() { 
        return decomposeCount;
    }

    public void SetDecomposeCount(int value) {
        decomposeCount = value;;
    }
    public int getDecomposeCount() { 
        return decomposeCount;
    }


    /// <summary>
    /// Reads all remaining rows. Ordinals 0 to 17 must follow the column order in GetSql, with
    /// GetInt32 on integer columns and GetString on text and array columns. Returns false at the
    /// first repeated id, otherwise true once the reader is exhausted.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
		// A full object is built before the duplicate check, so a rejected row is read completely
		// and then dropped.
		while(pReader.Read()) {
            Treasure pTemp = new Treasure();
            pTemp.SetId(pReader.GetInt32(0));
            pTemp.SetTitle(pReader.GetString(1));
            pTemp.SetTreasureName(pReader.GetString(2));
            pTemp.SetTreasureLevel(pReader.GetInt32(3));
            pTemp.SetTreasureNextLevel(pReader.GetInt32(4));
            pTemp.SetTreasureQuality(pReader.GetInt32(5));
            pTemp.SetTreasureInfo(pReader.GetString(6));
            pTemp.SetTreasureIcon(pReader.GetString(7));
            pTemp.SetTreasureType(pReader.GetInt32(8));
            pTemp.SetTreasureMutex(pReader.GetString(9));
            pTemp.SetTreasureExp(pReader.GetInt32(10));
            pTemp.SetTreasureExpLimit(pReader.GetInt32(11));
            pTemp.SetCanEquip(pReader.GetInt32(12));
            pTemp.SetTreasureProperty1(pReader.GetString(13));
            pTemp.SetTreasureProperty2(pReader.GetString(14));
            pTemp.SetTreasureProperty3(pReader.GetString(15));
            pTemp.SetTreasureProperty4(pReader.GetString(16));
            pTemp.SetDecomposeCount(pReader.GetInt32(17));
			int nKey = pReader.GetInt32(0);
            // Example: loading the table twice without emptying m_dicValues fails on the very
            // first row, since its id was added by the first load. Earlier entries stay and later
            // rows are left unread.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		return true;
    }

    /// <summary>
    /// Null for an id that was never loaded.
    /// </summary>
    public static Treasure GetData(int nKey) {
        Treasure pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    /// <summary>
    /// Any change to this column list must be mirrored in the ordinals of ReadData, including the
    /// five array columns at ordinals 9 and 13 to 16.
    /// </summary>
    public static string GetSql() {
        return "select id,title,treasureName,treasureLevel,treasureNextLevel,treasureQuality,treasureInfo,treasureIcon,treasureType,treasureMutex,treasureExp,treasureExpLimit,canEquip,treasureProperty1,treasureProperty2,treasureProperty3,treasureProperty4,decomposeCount from Treasure;";
    }
}
