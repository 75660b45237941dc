/*
 * Process-wide string key-value store reached through getInstance, which creates the single
 * instance on its first call. Integers are stored as decimal text and parsed back on read.
 */
using UnityEngine;
using System.Collections.Generic;

public class Variable
{
    Dictionary<string,string> variableMap= new Dictionary<string, string>();
    public Variable()
    {
        
    }

    static Variable instance = null;

    static public Variable getInstance()
    {
        if (instance == null)
        {
            instance = new Variable();
        }

        return instance;
    }

    public void setAsInt(string key,int value)
    {
        string str = System.Convert.ToString(value);

        variableMap[key] = str;
    }

    public int getAsInt(string key)
    {
        // A missing key yields -1, the same as a stored -1. A value set through setAsString with
        // non-numeric text makes ToInt32 throw FormatException.
        if (!variableMap.ContainsKey(key))
        {
            return -1;
        }

        string str = variableMap[key];

        return System.Convert.ToInt32(str);
    }

    public void setAsString(string key, string sValue)
    {
        variableMap[key] = sValue;
    }

    public string getAsString(string key)
    {
        if (!variableMap.ContainsKey(key))
        {
            return string.Empty;
        }

        string str = variableMap[key];

        return str;
    }
}
