using System;
using System.Collections;
using System.Reflection;
using SHJXCORE;

/// <summary>
/// The launch step that loads the config tables (TableInit): Build loads them through DConfig and
/// then sets HasBuilt. Each table keeps its rows in its own static m_dicValues.
/// </summary>
public class ConfigPool : Singleton<ConfigPool>
{
    public bool HasBuilt { get; private set; }

    public IEnumerator Build()
    {
        // One frame first, so the loading tip is drawn before the tables are read.
        yield return null;
        DConfig.LoadConfig();
        HasBuilt = true;
    }

    /// <summary>
    /// The number of rows loaded for a config table class, 0 for a type that is not one.
    /// </summary>
    public int GetPoolSize(Type tableType)
    {
        FieldInfo field = tableType.GetField("m_dicValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
        ICollection rows = field != null ? field.GetValue(null) as ICollection : null;
        return rows != null ? rows.Count : 0;
    }
}
