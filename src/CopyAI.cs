/*
 * Keeps the rows of the CopyAI table in memory, keyed by their int id, and loads them the same way
 * as the other tables. ReadData reads GetSql's query through a reader, fills one CopyAI per row
 * through the setters and stores it in m_dicValues, where GetData finds it.
 */
using System.Collections.Generic;
using System.Data;

public class CopyAI
{
    public int id;
    public int copy_id;
    public int npc_id;
    public string condition;
    public string function;
    public string param;
    public int next_function;
    public int run_time;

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
    public int GetCopyId()
    {
        return copy_id;
    }
    public void SetCopyId(int value)
    {
        copy_id = value;
    }
    public int getCopyId()
    {
        return copy_id;
    }
    public int GetNpcId()
    {
        return npc_id;
    }
    public void SetNpcId(int value)
    {
        npc_id = value;
    }
    public int getNpcId()
    {
        return npc_id;
    }
    public string GetCondition()
    {
        return condition;
    }
    public void SetCondition(string value)
    {
        condition = value;
    }
    public string getCondition()
    {
        return condition;
    }
    public string GetFunction()
    {
        return function;
    }
    public void SetFunction(string value)
    {
        function = value;
    }
    public string getFunction()
    {
        return function;
    }
    public string GetParam()
    {
        return param;
    }
    public void SetParam(string value)
    {
        param = value;
    }
    public string getParam()
    {
        return param;
    }
    public int GetNextFunction()
    {
        return next_function;
    }
    public void SetNextFunction(int value)
    {
        next_function = value;
    }
    public int getNextFunction()
    {
        return next_function;
    }
    public int GetRunTime()
    {
        return run_time;
    }
    public void SetRunTime(int value)
    {
        run_time = value;
    }
    public int getRunTime()
    {
        return run_time;
    }

    public static bool ReadData(IDataReader pReader)
    {
        while (pReader.Read())
        {
            CopyAI data = new CopyAI();
            // Ordinals 0 to 7 match the select list in GetSql. Condition, function and param are
            // read as strings, and the other five columns as Int32.
            data.SetId(pReader.GetInt32(0));
            data.SetCopyId(pReader.GetInt32(1));
            data.SetNpcId(pReader.GetInt32(2));
            data.SetCondition(pReader.GetString(3));
            data.SetFunction(pReader.GetString(4));
            data.SetParam(pReader.GetString(5));
            data.SetNextFunction(pReader.GetInt32(6));
            data.SetRunTime(pReader.GetInt32(7));
            int key = pReader.GetInt32(0);
            // A repeated id ends the load with false, keeping the rows already added and skipping
            // the rest. A second load of the same table fails on its first row, because the
            // dictionary keeps its entries between calls.
            if (m_dicValues.ContainsKey(key))
            {
                return false;
            }
            m_dicValues.Add(key, data);
        }
        return true;
    }

    public static CopyAI GetData(int nKey)
    {
        CopyAI data;
        // An unknown id yields null, because TryGetValue sets data to its default.
        m_dicValues.TryGetValue(nKey, out data);
        return data;
    }

    public static string GetSql()
    {
        return "select id,copy_id,npc_id,condition,function,param,next_function,run_time from CopyAI;";
    }

    /// <summary>
    /// The dictionary is static, so one set of rows is shared by every caller.
    /// </summary>
    public static Dictionary<int, CopyAI> m_dicValues = new Dictionary<int, CopyAI>();
}
