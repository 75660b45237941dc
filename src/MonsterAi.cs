/*
 * Loads the MonsterAi table, one instance per row, into a static dictionary keyed by id. The query
 * from GetSql is run and its reader passed to ReadData, which reads ordinals 0 to 13 through the
 * setters. Twelve columns are stored as read. The last two are text columns that the setters turn
 * into int arrays through dbtool.GetIntArray, with length arguments 4 and 6. GetData returns a
 * cached row or null.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class MonsterAi
{
    public int id;
    public string title;
    public string discribe;
    public int characterType;
    public int canHateChain;
    public int alertArea;
    public int patrolCD;
    public int patrolArea;
    public int patrolDistance;
    public int followArea;
    public int minSkillInter;
    public int maxSkillInter;
    /// <summary>
    /// Starts as four zeros and is replaced whole by SetSkillProb, so these initial zeros remain
    /// only on instances that were never loaded through ReadData.
    /// </summary>
    public int[] skillProb = new int[4];
    /// <summary>
    /// Starts as six zeros and is replaced whole by SetTargetId.
    /// </summary>
    public int[] targetId = new int[6];
    /// <summary>
    /// Static and only added to by ReadData, so entries persist across loads.
    /// </summary>
    public static Dictionary<int, MonsterAi> m_dicValues = new Dictionary<int, MonsterAi>();

    public MonsterAi() { }
    /// <summary>
    /// Get and get return the same field throughout, so either spelling gives the same value.
    /// </summary>
    public int GetId() { return id;}
    public void SetId(int value) { id = value; }
    public int getId() { return id; }
    public string GetTitle() { return title;}
    public void SetTitle(string value) { title = value; }
    public string getTitle() { return title; }
    public string GetDiscribe() { return discribe;}
    public void SetDiscribe(string value) { discribe = value; }
    public string getDiscribe() { return discribe; }
    public int GetCharacterType() { return characterType;}
    public void SetCharacterType(int value) { characterType = value; }
    public int getCharacterType() { return characterType; }
    public int GetCanHateChain() { return canHateChain;}
    public void SetCanHateChain(int value) { canHateChain = value; }
    public int getCanHateChain() { return canHateChain; }
    public int GetAlertArea() { return alertArea;}
    public void SetAlertArea(int value) { alertArea = value; }
    public int getAlertArea() { return alertArea; }
    public int GetPatrolCD() { return patrolCD;}
    public void SetPatrolCD(int value) { patrolCD = value; }
    public int getPatrolCD() { return patrolCD; }
    public int GetPatrolArea() { return patrolArea;}
    public void SetPatrolArea(int value) { patrolArea = value; }
    public int getPatrolArea() { return patrolArea; }
    public int GetPatrolDistance() { return patrolDistance;}
    public void SetPatrolDistance(int value) { patrolDistance = value; }
    public int getPatrolDistance() { return patrolDistance; }
    public int GetFollowArea() { return followArea;}
    public void SetFollowArea(int value) { followArea = value; }
    public int getFollowArea() { return followArea; }
    public int GetMinSkillInter() { return minSkillInter;}
    public void SetMinSkillInter(int value) { minSkillInter = value; }
    public int getMinSkillInter() { return minSkillInter; }
    public int GetMaxSkillInter() { return maxSkillInter;}
    public void SetMaxSkillInter(int value) { maxSkillInter = value; }
    public int getMaxSkillInter() { return maxSkillInter; }
    /// <summary>
    /// Hands out the cached array itself; changing its elements changes the row for every later
    /// caller of GetData.
    /// </summary>
    public int[] GetSkillProb() { return skillProb;}
    /// <summary>
    /// Takes the column text rather than an array and stores what dbtool.GetIntArray returns for it
    /// with the length argument 4.
    /// </summary>
    public void SetSkillProb(string value) { skillProb = dbtool.GetIntArray(value, 4); }
    public int[] getSkillProb() { return skillProb; }
    public int[] GetTargetId() { return targetId;}
    /// <summary>
    /// Same conversion as SetSkillProb, but with the length argument 6.
    /// </summary>
    public void SetTargetId(string value) { targetId = dbtool.GetIntArray(value, 6); }
    public int[] getTargetId() { return targetId; }

    /// <summary>
    /// Returns false at the first id already in the dictionary. Earlier rows stay cached and later
    /// rows go unread. Returns true when the reader is exhausted, including on an empty result.
    /// </summary>
    static public bool ReadData(IDataReader pReader)
    {
        while ( pReader.Read() )
        {
            MonsterAi pValue = new MonsterAi();

            // Ordinals follow GetSql's order; 1 and 2 are strings, 3 to 11 are ints.
            pValue.SetId(pReader.GetInt32( 0 ));
            pValue.SetTitle(pReader.GetString( 1 ));
            pValue.SetDiscribe(pReader.GetString( 2 ));
            pValue.SetCharacterType(pReader.GetInt32( 3 ));
            pValue.SetCanHateChain(pReader.GetInt32( 4 ));
            pValue.SetAlertArea(pReader.GetInt32( 5 ));
            pValue.SetPatrolCD(pReader.GetInt32( 6 ));
            pValue.SetPatrolArea(pReader.GetInt32( 7 ));
            pValue.SetPatrolDistance(pReader.GetInt32( 8 ));
            pValue.SetFollowArea(pReader.GetInt32( 9 ));
            pValue.SetMinSkillInter(pReader.GetInt32( 10 ));
            pValue.SetMaxSkillInter(pReader.GetInt32( 11 ));
            // Columns 12 and 13 are read as strings; the setters turn them into the skillProb and
            // targetId arrays.
            pValue.SetSkillProb(pReader.GetString( 12 ));
            pValue.SetTargetId(pReader.GetString( 13 ));
            

            // Column 0 is read again for the key, so it matches the id set above.
            int nID = pReader.GetInt32( 0 );
            if ( m_dicValues.ContainsKey(nID) )
                return false;
            m_dicValues.Add( nID, pValue );

        }

        return true;
    }

    /// <summary>
    /// Null when nKey was never loaded, so the result needs a check before use.
    /// </summary>
    static public MonsterAi GetData( int nKey )
    {
        MonsterAi pValue;
        m_dicValues.TryGetValue( nKey, out pValue );
        return pValue;
    }

    /// <summary>
    /// Fourteen columns in the order ReadData reads them.
    /// </summary>
    static public string GetSql()
    {
        return "select id,title,discribe,characterType,canHateChain,alertArea,patrolCD,patrolArea,patrolDistance,followArea,minSkillInter,maxSkillInter,skillProb,targetId from MonsterAi;";
    }
}
