/*
 * Keeps the rows of the Constant table in memory, keyed by their string id. Config.LoadTabels
 * passes ReadData a reader over the query from GetSql. ReadData builds one Constant per row
 * through the setters and adds it to the static m_dicValues, where GetData looks rows up by id.
 * Lookups return null until ReadData has run. Each paired Get and get accessor reads the same
 * field.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 系统常量
/// </summary>
public class Constant
{
    // Status bits, as passed to IsOnStatus.
    public enum ObjectStatus
    {
        Status_Dead = 4,
    }

    // Fields 
    public string id;
    public string title;
    public string module_name;
    // 数据类型为0是字符串1是整型2是浮点型
    public int data_type;
    public string constant1;
    public int constant2;
    public float constant3;
    public float constant4;
    public float constant5;
    public float constant6;
    /// <summary>
    /// Starts as 20 zeros. SetConstant7 replaces the whole array with what dbtool.GetIntArray
    /// returns for the column string and a length of 20.
    /// </summary>
    public int[] constant7 = new int[20];

    // Methods 
    public string GetId()
    {
        return this.id;
    }

    public void SetId(string value)
    {
        this.id = value;
    }

    public string getId()
    {
        return this.id;
    }
    public string GetTitle()
    {
        return this.title;
    }

    public void SetTitle(string value)
    {
        this.title = value;
    }

    public string getTitle()
    {
        return this.title;
    }
    public string GetModuleName()
    {
        return this.module_name;
    }

    public void SetModuleName(string value)
    {
        this.module_name = value;
    }

    public string getModuleName()
    {
        return this.module_name;
    }

    /// <summary>
    /// 数据类型为0是字符串1是整型2是浮点型
    /// </summary>
    /// <returns>数据类型为0是字符串1是整型2是浮点型</returns>
    public int GetDataType()
    {
        return this.data_type;
    }

    /// <summary>
    /// 数据类型为0是字符串1是整型2是浮点型
    /// </summary>
    /// <param name="value">数据类型为0是字符串1是整型2是浮点型</param>
    public void SetDataType(int value)
    {
        this.data_type = value;
    }

    /// <summary>
    /// 数据类型为0是字符串1是整型2是浮点型
    /// </summary>
    /// <returns>数据类型为0是字符串1是整型2是浮点型</returns>
    public int getDataType()
    {
        return this.data_type;
    }

    public string GetConstant1()
    {
        return this.constant1;
    }

    public void SetConstant1(string value)
    {
        this.constant1 = value;
    }

    public string getConstant1()
    {
        return this.constant1;
    }

    public int GetConstant2()
    {
        return this.constant2;
    }

    public void SetConstant2(int value)
    {
        this.constant2 = value;
    }

    public int getConstant2()
    {
        return this.constant2;
    }

    public float GetConstant3()
    {
        return this.constant3;
    }

    public void SetConstant3(float value)
    {
        this.constant3 = value;
    }

    public float getConstant3()
    {
        return this.constant3;
    }

    public float GetConstant4()
    {
        return this.constant4;
    }

    public void SetConstant4(float value)
    {
        this.constant4 = value;
    }

    public float getConstant4()
    {
        return this.constant4;
    }

    public float GetConstant5()
    {
        return this.constant5;
    }

    public void SetConstant5(float value)
    {
        this.constant5 = value;
    }

    public float getConstant5()
    {
        return this.constant5;
    }

    public float GetConstant6()
    {
        return this.constant6;
    }

    public void SetConstant6(float value)
    {
        this.constant6 = value;
    }

    public float getConstant6()
    {
        return this.constant6;
    }

    public int[] GetConstant7()
    {
        return this.constant7;
    }

    public void SetConstant7(string value)
    {
        this.constant7 = dbtool.GetIntArray(value, 20);
    }

    public int[] getConstant7()
    {
        return this.constant7;
    }

    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            Constant data = new Constant();
            // Column indexes 0 to 10 follow the select list in GetSql. Any column added to or
            // moved in that query must be matched here with the right GetString, GetInt32 or
            // GetFloat call.
            data.SetId(pReader.GetString(0));
            data.SetTitle(pReader.GetString(1));
            data.SetModuleName(pReader.GetString(2));
            data.SetDataType(pReader.GetInt32(3));
            data.SetConstant1(pReader.GetString(4));
            data.SetConstant2(pReader.GetInt32(5));
            data.SetConstant3(pReader.GetFloat(6));
            data.SetConstant4(pReader.GetFloat(7));
            data.SetConstant5(pReader.GetFloat(8));
            data.SetConstant6(pReader.GetFloat(9));
            data.SetConstant7(pReader.GetString(10));
            // The key is the id column read a second time, so it equals data.id.
            string key = pReader.GetString(0);
            // A duplicate id ends the load: ReadData returns false at once, keeps the rows already
            // added and leaves later rows unread. The dictionary is not cleared here, so a second
            // ReadData over the same table returns false on its first row.
            if (m_dicValues.ContainsKey(key))
            {
                return false;
            }
            m_dicValues.Add(key, data);
        }
        return true;
    }

    public static Constant GetData(string nKey)
    {
        Constant data;
        // TryGetValue leaves data null when the id is absent, so callers get null rather than an
        // exception. A null key makes the dictionary throw ArgumentNullException.
        m_dicValues.TryGetValue(nKey, out data);
        return data;
    }

    public static string GetSql()
    {
        return "select id,title,module_name,data_type,constant1,constant2,constant3,constant4,constant5,constant6,constant7 from Constant;";
    }

    /// <summary>
    /// Every ReadData and GetData call shares this one dictionary. It is public and static, so any
    /// code can add or remove entries.
    /// </summary>
    public static Dictionary<string, Constant> m_dicValues = new Dictionary<string, Constant>();
}
