/*
 * Loads the rows of the SceneBase table into a static dictionary keyed by the integer id, then
 * returns them by id. A caller runs the query text from GetSql and passes the IDataReader to
 * ReadData. ReadData builds one SceneBase per row by column position and adds it to m_dicValues,
 * and GetData later fetches a row from there. The setter calls in ReadData use ordinals 0 to 40,
 * so they only match the fields when the reader's columns arrive in GetSql's order. The dictionary
 * is shared by all callers and nothing here clears it.
 */
using System.Data;
using System.Collections.Generic;
using UnityEngine;
public class SceneBase
{
    /// <summary>
    /// Row id from column 0. ReadData also uses the same column value as the dictionary key, so
    /// changing this field after loading does not move the entry.
    /// </summary>
    public int id;
    /// <summary>
    /// Each field has three accessors: Get, Set, and a lowercase get that returns the same field as
    /// Get, so either getter can be used. All three read or write the public field directly, with
    /// no checks.
    /// </summary>
    public int GetId(){ return id;}
    public void SetId(int value){ id = value;}
    public int getId(){ return id;}
    public string mapName;
    public string GetMapName(){ return mapName;}
    public void SetMapName(string value){ mapName = value;}
    public string getMapName(){ return mapName;}
    public int serverId;
    public int GetServerId(){ return serverId;}
    public void SetServerId(int value){ serverId = value;}
    public int getServerId(){ return serverId;}
    public int threadId;
    public int GetThreadId(){ return threadId;}
    public void SetThreadId(int value){ threadId = value;}
    public int getThreadId(){ return threadId;}
    public int sublineNum;
    public int GetSublineNum(){ return sublineNum;}
    public void SetSublineNum(int value){ sublineNum = value;}
    public int getSublineNum(){ return sublineNum;}
    public int sublinePlayer;
    public int GetSublinePlayer(){ return sublinePlayer;}
    public void SetSublinePlayer(int value){ sublinePlayer = value;}
    public int getSublinePlayer(){ return sublinePlayer;}
    public int priority;
    public int GetPriority(){ return priority;}
    public void SetPriority(int value){ priority = value;}
    public int getPriority(){ return priority;}
    public int stressRatio;
    public int GetStressRatio(){ return stressRatio;}
    public void SetStressRatio(int value){ stressRatio = value;}
    public int getStressRatio(){ return stressRatio;}
    public int ruleId;
    public int GetRuleId(){ return ruleId;}
    public void SetRuleId(int value){ ruleId = value;}
    public int getRuleId(){ return ruleId;}
    public string pkModeGroup;
    public string GetPkModeGroup(){ return pkModeGroup;}
    public void SetPkModeGroup(string value){ pkModeGroup = value;}
    public string getPkModeGroup(){ return pkModeGroup;}
    public string size;
    public string GetSize(){ return size;}
    public void SetSize(string value){ size = value;}
    public string getSize(){ return size;}
    public int sceneCount;
    public int GetSceneCount(){ return sceneCount;}
    public void SetSceneCount(int value){ sceneCount = value;}
    public int getSceneCount(){ return sceneCount;}
    /// <summary>
    /// Read with GetString from column 12 and kept as text, unlike the int sceneId in SceneNpcInfo
    /// and SegmentZone.
    /// </summary>
    public string sceneId;
    public string GetSceneId(){ return sceneId;}
    public void SetSceneId(string value){ sceneId = value;}
    public string getSceneId(){ return sceneId;}
    public int existType;
    public int GetExistType(){ return existType;}
    public void SetExistType(int value){ existType = value;}
    public int getExistType(){ return existType;}
    public int createMode;
    public int GetCreateMode(){ return createMode;}
    public void SetCreateMode(int value){ createMode = value;}
    public int getCreateMode(){ return createMode;}
    public int zoneSize;
    public int GetZoneSize(){ return zoneSize;}
    public void SetZoneSize(int value){ zoneSize = value;}
    public int getZoneSize(){ return zoneSize;}
    public int npcSize;
    public int GetNpcSize(){ return npcSize;}
    public void SetNpcSize(int value){ npcSize = value;}
    public int getNpcSize(){ return npcSize;}
    public string sceneMapData;
    public string GetSceneMapData(){ return sceneMapData;}
    public void SetSceneMapData(string value){ sceneMapData = value;}
    public string getSceneMapData(){ return sceneMapData;}
    /// <summary>
    /// The name senceMusic matches the column listed in GetSql. ReadData fills it from ordinal 18
    /// by position, not by name.
    /// </summary>
    public string senceMusic;
    public string GetSenceMusic(){ return senceMusic;}
    public void SetSenceMusic(string value){ senceMusic = value;}
    public string getSenceMusic(){ return senceMusic;}
    public int sceneMusicResID;
    public int GetSceneMusicResID(){ return sceneMusicResID;}
    public void SetSceneMusicResID(int value){ sceneMusicResID = value;}
    public int getSceneMusicResID(){ return sceneMusicResID;}
    public string resPoint;
    public string GetResPoint(){ return resPoint;}
    public void SetResPoint(string value){ resPoint = value;}
    public string getResPoint(){ return resPoint;}
    public string radarImage;
    public string GetRadarImage(){ return radarImage;}
    public void SetRadarImage(string value){ radarImage = value;}
    public string getRadarImage(){ return radarImage;}
    public int radarImageResID;
    public int GetRadarImageResID(){ return radarImageResID;}
    public void SetRadarImageResID(int value){ radarImageResID = value;}
    public int getRadarImageResID(){ return radarImageResID;}
    /// <summary>
    /// Spelled as in the GetSql column list. It is filled from ordinal 23.
    /// </summary>
    public string raderStartPos;
    public string GetRaderStartPos(){ return raderStartPos;}
    public void SetRaderStartPos(string value){ raderStartPos = value;}
    public string getRaderStartPos(){ return raderStartPos;}
    public string radarSize;
    public string GetRadarSize(){ return radarSize;}
    public void SetRadarSize(string value){ radarSize = value;}
    public string getRadarSize(){ return radarSize;}
    public int ifMap;
    public int GetIfMap(){ return ifMap;}
    public void SetIfMap(int value){ ifMap = value;}
    public int getIfMap(){ return ifMap;}
    public int canTransfer;
    public int GetCanTransfer(){ return canTransfer;}
    public void SetCanTransfer(int value){ canTransfer = value;}
    public int getCanTransfer(){ return canTransfer;}
    public int campId;
    public int GetCampId(){ return campId;}
    public void SetCampId(int value){ campId = value;}
    public int getCampId(){ return campId;}
    public int transferCost;
    public int GetTransferCost(){ return transferCost;}
    public void SetTransferCost(int value){ transferCost = value;}
    public int getTransferCost(){ return transferCost;}
    public int canRide;
    public int GetCanRide(){ return canRide;}
    public void SetCanRide(int value){ canRide = value;}
    public int getCanRide(){ return canRide;}
    public int canKillPoint;
    public int GetCanKillPoint(){ return canKillPoint;}
    public void SetCanKillPoint(int value){ canKillPoint = value;}
    public int getCanKillPoint(){ return canKillPoint;}
    public int addEnemy;
    public int GetAddEnemy(){ return addEnemy;}
    public void SetAddEnemy(int value){ addEnemy = value;}
    public int getAddEnemy(){ return addEnemy;}
    public int reliveType;
    public int GetReliveType(){ return reliveType;}
    public void SetReliveType(int value){ reliveType = value;}
    public int getReliveType(){ return reliveType;}
    public int reliveBuffId;
    public int GetReliveBuffId(){ return reliveBuffId;}
    public void SetReliveBuffId(int value){ reliveBuffId = value;}
    public int getReliveBuffId(){ return reliveBuffId;}
    public int canEatDrug;
    public int GetCanEatDrug(){ return canEatDrug;}
    public void SetCanEatDrug(int value){ canEatDrug = value;}
    public int getCanEatDrug(){ return canEatDrug;}
    public int canTeamCall;
    public int GetCanTeamCall(){ return canTeamCall;}
    public void SetCanTeamCall(int value){ canTeamCall = value;}
    public int getCanTeamCall(){ return canTeamCall;}
    public int canMusic;
    public int GetCanMusic(){ return canMusic;}
    public void SetCanMusic(int value){ canMusic = value;}
    public int getCanMusic(){ return canMusic;}
    public string caustic;
    public string GetCaustic(){ return caustic;}
    public void SetCaustic(string value){ caustic = value;}
    public string getCaustic(){ return caustic;}
    public int perturbate;
    public int GetPerturbate(){ return perturbate;}
    public void SetPerturbate(int value){ perturbate = value;}
    public int getPerturbate(){ return perturbate;}
    public string ext1;
    public string GetExt1(){ return ext1;}
    public void SetExt1(string value){ ext1 = value;}
    public string getExt1(){ return ext1;}
    public string ext2;
    public string GetExt2(){ return ext2;}
    public void SetExt2(string value){ ext2 = value;}
    public string getExt2(){ return ext2;}
    /// <summary>
    /// Reads every remaining row of pReader, turns each into a new SceneBase and stores it under
    /// its id. It returns true when the reader runs out of rows, including when it had none. It
    /// returns false at the first id already present in m_dicValues. The reader is not closed or
    /// disposed here, so the caller keeps ownership of it.
    /// </summary>
    public static bool ReadData( IDataReader pReader )
    {
        // Read moves to the next row and returns false once the rows are used up, which ends the
        // loop.
        while(pReader.Read())
        {
            // Each row gets a fresh instance, so stored entries never share field state.
            SceneBase pData = new SceneBase();
            // Each setter takes a fixed ordinal, from 0 for id to 40 for ext2, matching the 41
            // columns of GetSql. Values are read with no DBNull check, so every selected column is
            // expected to hold a value of the matching type.
            pData.SetId( pReader.GetInt32(0) );
            pData.SetMapName( pReader.GetString(1) );
            pData.SetServerId( pReader.GetInt32(2) );
            pData.SetThreadId( pReader.GetInt32(3) );
            pData.SetSublineNum( pReader.GetInt32(4) );
            pData.SetSublinePlayer( pReader.GetInt32(5) );
            pData.SetPriority( pReader.GetInt32(6) );
            pData.SetStressRatio( pReader.GetInt32(7) );
            pData.SetRuleId( pReader.GetInt32(8) );
            pData.SetPkModeGroup( pReader.GetString(9) );
            pData.SetSize( pReader.GetString(10) );
            pData.SetSceneCount( pReader.GetInt32(11) );
            pData.SetSceneId( pReader.GetString(12) );
            pData.SetExistType( pReader.GetInt32(13) );
            pData.SetCreateMode( pReader.GetInt32(14) );
            pData.SetZoneSize( pReader.GetInt32(15) );
            pData.SetNpcSize( pReader.GetInt32(16) );
            pData.SetSceneMapData( pReader.GetString(17) );
            pData.SetSenceMusic( pReader.GetString(18) );
            pData.SetSceneMusicResID( pReader.GetInt32(19) );
            pData.SetResPoint( pReader.GetString(20) );
            pData.SetRadarImage( pReader.GetString(21) );
            pData.SetRadarImageResID( pReader.GetInt32(22) );
            pData.SetRaderStartPos( pReader.GetString(23) );
            pData.SetRadarSize( pReader.GetString(24) );
            pData.SetIfMap( pReader.GetInt32(25) );
            pData.SetCanTransfer( pReader.GetInt32(26) );
            pData.SetCampId( pReader.GetInt32(27) );
            pData.SetTransferCost( pReader.GetInt32(28) );
            pData.SetCanRide( pReader.GetInt32(29) );
            pData.SetCanKillPoint( pReader.GetInt32(30) );
            pData.SetAddEnemy( pReader.GetInt32(31) );
            pData.SetReliveType( pReader.GetInt32(32) );
            pData.SetReliveBuffId( pReader.GetInt32(33) );
            pData.SetCanEatDrug( pReader.GetInt32(34) );
            pData.SetCanTeamCall( pReader.GetInt32(35) );
            pData.SetCanMusic( pReader.GetInt32(36) );
            pData.SetCaustic( pReader.GetString(37) );
            pData.SetPerturbate( pReader.GetInt32(38) );
            pData.SetExt1( pReader.GetString(39) );
            pData.SetExt2( pReader.GetString(40) );
            
            // The key is read again from column 0 instead of being taken from pData, so it equals
            // the id just set.
            int nKey= pReader.GetInt32(0);
            // Example: rows with ids 3, 5, 3 add 3 and 5, and then the second 3 hits this check.
            // The first row 3 stays as loaded, and any rows after the duplicate are left unread in
            // the reader.
            if(m_dicValues.ContainsKey(nKey))
            {
                // Returning here leaves the dictionary partly filled with the rows read so far,
                // and nothing is rolled back. Calling ReadData a second time over the same table
                // returns false at its first row for the same reason.
                return false;
            }
            // Add runs only after the ContainsKey check, so it never sees a duplicate key.
            m_dicValues.Add(nKey, pData);
        }
        return true;
    }
    
    /// <summary>
    /// Looks up a loaded row by id. TryGetValue leaves pData as null when the id is absent, so
    /// callers get null instead of an exception for unknown ids or before ReadData has run.
    /// </summary>
    public static SceneBase GetData(int nKey)
    {
        SceneBase pData;
        m_dicValues.TryGetValue(nKey, out pData);
        return pData;
    }
    
    /// <summary>
    /// The column order in this query defines the ordinals ReadData uses. Adding, removing or
    /// reordering a column here needs the same change to the GetInt32 and GetString indexes.
    /// </summary>
    public static string GetSql()
    {
        return "select id,mapName,serverId,threadId,sublineNum,sublinePlayer,priority,stressRatio,ruleId,pkModeGroup,size,sceneCount,sceneId,existType,createMode,zoneSize,npcSize,sceneMapData,senceMusic,sceneMusicResID,resPoint,radarImage,radarImageResID,raderStartPos,radarSize,ifMap,canTransfer,campId,transferCost,canRide,canKillPoint,addEnemy,reliveType,reliveBuffId,canEatDrug,canTeamCall,canMusic,caustic,perturbate,ext1,ext2 from SceneBase;";
    }
    
    /// <summary>
    /// Static cache shared by ReadData and GetData. It is public, so other code can also read or
    /// change it, and nothing here takes a lock around it.
    /// </summary>
    public static Dictionary<int, SceneBase> m_dicValues = new Dictionary<int, SceneBase>();
}
