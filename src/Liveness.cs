/*
 * Loads the Liveness table into memory, one instance per row, cached in a static dictionary keyed
 * by id. A caller runs the query from GetSql and passes the open reader to ReadData. ReadData
 * builds one instance per row through the setters and adds it to the dictionary. Afterwards
 * GetData looks rows up by id. The dictionary is static and nothing here removes entries, so every
 * load adds to the same map and lookups only find rows loaded earlier.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class Liveness
{
    /// <summary>
    /// Set from column 0, the same column ReadData uses as the dictionary key, so a loaded row's id
    /// equals its key unless SetId changes it later.
    /// </summary>
    public int id;
    public string title;
    public string name;
    public int commonActivityId;
    public int levelLimit;
    public int conditionType;
    public int conditionParam;
    public int conditionValue;
    public int livenessValue;
    public int isRepeate;
    public int maxRepeateCount;
    public int missionFlag;
    public int btnType;
    public int btnParam;
    /// <summary>
    /// Shared by all callers; ReadData only adds to it, so rows from an earlier load stay when
    /// ReadData runs again.
    /// </summary>
    public static Dictionary<int, Liveness> m_dicValues = new Dictionary<int, Liveness>();

    public Liveness() { }
    /// <summary>
    /// Every field has a Get, a get and a Set accessor; Get and get return the same field, so
    /// either spelling gives the same value.
    /// </summary>
    public int GetId() { return id;}
    public void SetId(int value) { id = value; }
    public int getId() { return id; }
    public string GetTitle() { return title;}
    public void SetTitle(string value) { title = value; }
    public string getTitle() { return title; }
    public string GetName() { return name;}
    public void SetName(string value) { name = value; }
    public string getName() { return name; }
    public int GetCommonActivityId() { return commonActivityId;}
    public void SetCommonActivityId(int value) { commonActivityId = value; }
    public int getCommonActivityId() { return commonActivityId; }
    public int GetLevelLimit() { return levelLimit;}
    public void SetLevelLimit(int value) { levelLimit = value; }
    public int getLevelLimit() { return levelLimit; }
    public int GetConditionType() { return conditionType;}
    public void SetConditionType(int value) { conditionType = value; }
    public int getConditionType() { return conditionType; }
    public int GetConditionParam() { return conditionParam;}
    public void SetConditionParam(int value) { conditionParam = value; }
    public int getConditionParam() { return conditionParam; }
    public int GetConditionValue() { return conditionValue;}
    public void SetConditionValue(int value) { conditionValue = value; }
    public int getConditionValue() { return conditionValue; }
    public int GetLivenessValue() { return livenessValue;}
    public void SetLivenessValue(int value) { livenessValue = value; }
    public int getLivenessValue() { return livenessValue; }
    public int GetIsRepeate() { return isRepeate;}
    public void SetIsRepeate(int value) { isRepeate = value; }
    public int getIsRepeate() { return isRepeate; }
    public int GetMaxRepeateCount() { return maxRepeateCount;}
    public void SetMaxRepeateCount(int value) { maxRepeateCount = value; }
    public int getMaxRepeateCount() { return maxRepeateCount; }
    public int GetMissionFlag() { return missionFlag;}
    public void SetMissionFlag(int value) { missionFlag = value; }
    public int getMissionFlag() { return missionFlag; }
    public int GetBtnType() { return btnType;}
    public void SetBtnType(int value) { btnType = value; }
    public int getBtnType() { return btnType; }
    public int GetBtnParam() { return btnParam;}
    public void SetBtnParam(int value) { btnParam = value; }
    public int getBtnParam() { return btnParam; }

    /// <summary>
    /// Returns true once the reader is exhausted, which includes a result with no rows. On the
    /// first id already in the dictionary it returns false at once: rows added before that stay
    /// cached, and the remaining rows are left unread.
    /// </summary>
    static public bool ReadData(IDataReader pReader)
    {
        while ( pReader.Read() )
        {
            Liveness pValue = new Liveness();

            // Ordinals 0 to 13 follow the column order in GetSql; reordering one side without the
            // other puts values in the wrong fields or hands a text column to GetInt32.
            pValue.SetId(pReader.GetInt32( 0 ));
            pValue.SetTitle(pReader.GetString( 1 ));
            pValue.SetName(pReader.GetString( 2 ));
            pValue.SetCommonActivityId(pReader.GetInt32( 3 ));
            pValue.SetLevelLimit(pReader.GetInt32( 4 ));
            pValue.SetConditionType(pReader.GetInt32( 5 ));
            pValue.SetConditionParam(pReader.GetInt32( 6 ));
            pValue.SetConditionValue(pReader.GetInt32( 7 ));
            pValue.SetLivenessValue(pReader.GetInt32( 8 ));
            pValue.SetIsRepeate(pReader.GetInt32( 9 ));
            pValue.SetMaxRepeateCount(pReader.GetInt32( 10 ));
            pValue.SetMissionFlag(pReader.GetInt32( 11 ));
            pValue.SetBtnType(pReader.GetInt32( 12 ));
            pValue.SetBtnParam(pReader.GetInt32( 13 ));
            

            // The key is read again from column 0 rather than taken from pValue. Because the
            // dictionary is static, calling ReadData a second time on the same table returns false
            // on the first row.
            int nID = pReader.GetInt32( 0 );
            if ( m_dicValues.ContainsKey(nID) )
                return false;
            m_dicValues.Add( nID, pValue );

        }

        return true;
    }

    /// <summary>
    /// TryGetValue leaves pValue at null when the key is absent, so the result must be checked.
    /// Example: after loading a row with id 7, GetData(7) returns it and GetData(8) returns null.
    /// </summary>
    static public Liveness GetData( int nKey )
    {
        Liveness pValue;
        m_dicValues.TryGetValue( nKey, out pValue );
        return pValue;
    }

    /// <summary>
    /// The order of these columns is what ReadData's ordinals rely on; a new column must be added
    /// here and read at the matching index together.
    /// </summary>
    static public string GetSql()
    {
        return "select id,title,name,commonActivityId,levelLimit,conditionType,conditionParam,conditionValue,livenessValue,isRepeate,maxRepeateCount,missionFlag,btnType,btnParam from Liveness;";
    }
}
