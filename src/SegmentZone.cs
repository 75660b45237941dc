/*
 * Loads SegmentZone rows into a static id-keyed dictionary. Five columns arrive as text and are
 * turned into int arrays by dbtool.GetIntArray with a count of 3. ReadData fills each new object
 * from ordinals 0 to 11 in GetSql's order, rejects a repeated id by returning false, and GetData
 * returns the cached object or null.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;
public class SegmentZone
{
    public int id;
    public int GetId(){ return id;}
    public void SetId(int value){ id = value;}
    public int getId(){ return id;}
    public string title;
    public string GetTitle(){ return title;}
    public void SetTitle(string value){ title = value;}
    public string getTitle(){ return title;}
    public int shapeType;
    public int GetShapeType(){ return shapeType;}
    public void SetShapeType(int value){ shapeType = value;}
    public int getShapeType(){ return shapeType;}
    public int resultType;
    public int GetResultType(){ return resultType;}
    public void SetResultType(int value){ resultType = value;}
    public int getResultType(){ return resultType;}
    public int sceneId;
    public int GetSceneId(){ return sceneId;}
    public void SetSceneId(int value){ sceneId = value;}
    public int getSceneId(){ return sceneId;}
    /// <summary>
    /// The three-element array from the initializer is replaced by the setter, which assigns
    /// whatever dbtool.GetIntArray returns for the column text and the count 3. After loading, the
    /// field holds that result instead of the initial array.
    /// </summary>
    public int[] shapeParam = new int[3];
    /// <summary>
    /// Returns the stored array itself, not a copy, so a caller that writes to its elements changes
    /// the cached row that every later GetData caller sees.
    /// </summary>
    public int[] GetShapeParam(){ return shapeParam;}
    /// <summary>
    /// Takes a string, not an int array. ReadData passes the raw text of column 5.
    /// </summary>
    public void SetShapeParam(string value){ shapeParam = dbtool.GetIntArray(value, 3);}
    public int[] getShapeParam(){ return shapeParam;}
    public int[] param1 = new int[3];
    public int[] GetParam1(){ return param1;}
    public void SetParam1(string value){ param1 = dbtool.GetIntArray(value, 3);}
    public int[] getParam1(){ return param1;}
    public int[] param2 = new int[3];
    public int[] GetParam2(){ return param2;}
    public void SetParam2(string value){ param2 = dbtool.GetIntArray(value, 3);}
    public int[] getParam2(){ return param2;}
    public int[] param3 = new int[3];
    public int[] GetParam3(){ return param3;}
    public void SetParam3(string value){ param3 = dbtool.GetIntArray(value, 3);}
    public int[] getParam3(){ return param3;}
    public int[] message = new int[3];
    public int[] GetMessage(){ return message;}
    public void SetMessage(string value){ message = dbtool.GetIntArray(value, 3);}
    public int[] getMessage(){ return message;}
    /// <summary>
    /// Left as raw column text. No parsing is done here.
    /// </summary>
    public string timer;
    public string GetTimer(){ return timer;}
    public void SetTimer(string value){ timer = value;}
    public string getTimer(){ return timer;}
    public int openconditions;
    public int GetOpenconditions(){ return openconditions;}
    public void SetOpenconditions(int value){ openconditions = value;}
    public int getOpenconditions(){ return openconditions;}
    /// <summary>
    /// Returns true once the reader is used up, or at once if it has no rows. It returns false on
    /// the first repeated id, with the earlier rows kept.
    /// </summary>
    public static bool ReadData( IDataReader pReader )
    {
        while(pReader.Read())
        {
            SegmentZone pData = new SegmentZone();
            pData.SetId( pReader.GetInt32(0) );
            pData.SetTitle( pReader.GetString(1) );
            pData.SetShapeType( pReader.GetInt32(2) );
            pData.SetResultType( pReader.GetInt32(3) );
            pData.SetSceneId( pReader.GetInt32(4) );
            // Columns 5 to 9 go through the string-to-array setters, and columns 10 and 11 are
            // read directly.
            pData.SetShapeParam( pReader.GetString(5) );
            pData.SetParam1( pReader.GetString(6) );
            pData.SetParam2( pReader.GetString(7) );
            pData.SetParam3( pReader.GetString(8) );
            pData.SetMessage( pReader.GetString(9) );
            pData.SetTimer( pReader.GetString(10) );
            pData.SetOpenconditions( pReader.GetInt32(11) );
            
            // Uses the same id read from column 0 as the key.
            int nKey= pReader.GetInt32(0);
            if(m_dicValues.ContainsKey(nKey))
            {
                return false;
            }
            m_dicValues.Add(nKey, pData);
        }
        return true;
    }
    
    /// <summary>
    /// Gives null for an id that is not loaded.
    /// </summary>
    public static SegmentZone GetData(int nKey)
    {
        SegmentZone pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }
    
    public static string GetSql()
    {
        // The order of these twelve columns sets the ordinals ReadData uses.
        return "select id,title,shapeType,resultType,sceneId,shapeParam,param1,param2,param3,message,timer,openconditions from SegmentZone;";
    }
    
    public static Dictionary<int, SegmentZone> m_dicValues = new Dictionary<int, SegmentZone>();
}
