/*
 * Holds the rows of the SkillBuff table. ReadData walks a reader built from GetSql's query, fills
 * one object per row through the setters and files it by id in the static m_dicValues. GetData
 * then looks ids up in that dictionary. The dictionary is shared by every caller and this class
 * has no code that empties it, so reading the table a second time returns false at the first id
 * already present.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// One row of SkillBuff, a buff an impact puts on a character, kept by id in the shared static
/// m_dicValues. name and discribe are Dictionary ids.
/// </summary>
public class SkillBuff
{
    public int id;
    public int name;
    public string icon;
    public int discribe;
    public int buffLast;
    public int showPos;
    public int buffType;
    /// <summary>
    /// Three slots by default; SetTypePar1 replaces this array with the one dbtool builds from the
    /// row's text column.
    /// </summary>
    public int[] typePar1 = new int[3];
    public static Dictionary<int, SkillBuff> m_dicValues = new Dictionary<int, SkillBuff>();
    public int GetId() { 
        return id;
    }

    public void SetId(int value) {
        id = value;
    }
    /// <summary>
    /// Each lower-case getter returns the same field as the Get form above it.
    /// </summary>
    public int getId() { 
        return id;
    }


    public int GetName() { 
        return name;
    }

    public void SetName(int value) {
        name = value;
    }
    public int getName() { 
        return name;
    }


    public string GetIcon() { 
        return icon;
    }

    public void SetIcon(string value) {
        icon = value;
    }
    public string getIcon() { 
        return icon;
    }


    public int GetDiscribe() { 
        return discribe;
    }

    public void SetDiscribe(int value) {
        discribe = value;
    }
    public int getDiscribe() { 
        return discribe;
    }


    public int GetBuffLast() { 
        return buffLast;
    }

    public void SetBuffLast(int value) {
        buffLast = value;
    }
    public int getBuffLast() { 
        return buffLast;
    }


    public int GetShowPos() { 
        return showPos;
    }

    public void SetShowPos(int value) {
        showPos = value;
    }
    public int getShowPos() { 
        return showPos;
    }


    public int GetBuffType() { 
        return buffType;
    }

    public void SetBuffType(int value) {
        buffType = value;
    }
    public int getBuffType() { 
        return buffType;
    }


    public int[] GetTypePar1() { 
        return typePar1;
    }

    public void SetTypePar1(string value) {
        typePar1 = dbtool.GetIntArray(value, 3);
    }
    public int[] getTypePar1() { 
        return typePar1;
    }


    /// <summary>
    /// Column indexes 0 to 7 follow the select list in GetSql, so a column added or moved there
    /// must be matched here. Returns true once the reader runs out of rows, so an empty result adds
    /// nothing and still returns true.
    /// </summary>
    public static bool ReadData(IDataReader pReader)
    {
		while(pReader.Read()) {
            SkillBuff pTemp = new SkillBuff();
            pTemp.SetId(pReader.GetInt32(0));
            pTemp.SetName(pReader.GetInt32(1));
            pTemp.SetIcon(pReader.GetString(2));
            pTemp.SetDiscribe(pReader.GetInt32(3));
            pTemp.SetBuffLast(pReader.GetInt32(4));
            pTemp.SetShowPos(pReader.GetInt32(5));
            pTemp.SetBuffType(pReader.GetInt32(6));
            pTemp.SetTypePar1(pReader.GetString(7));
			// The key is read again from column 0, so it always equals the id just stored in
			// pTemp.
			int nKey = pReader.GetInt32(0);
            // A repeated id returns false, and rows added before it stay in the dictionary.
            if (m_dicValues.ContainsKey(nKey)) return false;
			m_dicValues.Add(nKey, pTemp);
		}
		return true;
    }

    /// <summary>
    /// TryGetValue leaves pData null for an unknown id, so callers get null rather than an
    /// exception.
    /// </summary>
    public static SkillBuff GetData(int nKey) {
        SkillBuff pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }

    public static string GetSql() {
        return "select id,name,icon,discribe,buffLast,showPos,buffType,typePar1 from SkillBuff;";
    }
}
