/*
 * Loads rows of activity settings from a table into memory and serves them by integer id. GetSql
 * yields the query, and its select list fixes the column order. ReadData walks an IDataReader over
 * that query, builds one CommonActivityReference per row through its setters by column ordinal,
 * and adds it to the shared static dictionary m_dicValues keyed by the id column. GetData then
 * looks records up in that dictionary, so ReadData has to run before any GetData call. The column
 * positions in ReadData must stay aligned with the order in GetSql.
 */
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Each instance holds one row. Plain int and string columns are stored as read, while
/// subActivityList, starCount, difficultyFlag, singleDropShow, mulDropShow and resetTime arrive as
/// strings and are turned into int arrays by their setters.
/// </summary>
public class CommonActivityReference
{
  public CommonActivityReference()
  {
  }

  public int id;
  /// <summary>
  /// GetId and getId return the same field, and every column here has this pair of getters plus one
  /// setter, so either spelling reads the same value.
  /// </summary>
  public int GetId(){return id;}
  public void SetId(int value){id=value;}
  public int getId(){return id;}

  public string title;
  public string GetTitle(){return title;}
  public void SetTitle(string value){title=value;}
  public string getTitle(){return title;}

  /// <summary>
  /// This 20-element array lasts only until SetSubActivityList runs, which replaces the reference
  /// with whatever dbtool.GetIntArray returns for the column text and the length 20.
  /// </summary>
  public int[] subActivityList = new int[20];
  /// <summary>
  /// Returns the stored array itself, not a copy, so a caller that writes into it changes the
  /// cached record that every later GetData caller sees.
  /// </summary>
  public int[] GetSubActivityList() { return subActivityList; }
  /// <summary>
  /// Unlike the setters for scalar columns, this takes the raw column text rather than an int array
  /// and does the conversion itself.
  /// </summary>
  public void SetSubActivityList(string value) { subActivityList = dbtool.GetIntArray(value, 20); }
  public int[] getSubActivityList() { return subActivityList; }

  public int copyID;
  public int GetCopyID(){return copyID;}
  public void SetCopyID(int value){copyID=value;}
  public int getCopyID(){return copyID;}

  public int sceneNpcId;
  public int GetSceneNpcId(){return sceneNpcId;}
  public void SetSceneNpcId(int value){sceneNpcId=value;}
  public int getSceneNpcId(){return sceneNpcId;}

  public int showCopyScene;
  public int GetShowCopyScene(){return showCopyScene;}
  public void SetShowCopyScene(int value){showCopyScene=value;}
  public int getShowCopyScene(){return showCopyScene;}

  public string name;
  public string GetName(){return name;}
  public void SetName(string value){name=value;}
  public string getName(){return name;}

  public string resultInfo;
  public string GetResultInfo(){return resultInfo;}
  public void SetResultInfo(string value){resultInfo=value;}
  public string getResultInfo(){return resultInfo;}

  /// <summary>
  /// Follows the same pattern with length 2: the initial array is replaced when SetStarCount
  /// receives column 8.
  /// </summary>
  public int[] starCount = new int[2];
  public int[] GetStarCount() { return starCount; }
  public void SetStarCount(string value) { starCount = dbtool.GetIntArray(value, 2); }
  public int[] getStarCount() { return starCount; }

  public string timedes;
  public string GetTimedes(){return timedes;}
  public void SetTimedes(string value){timedes=value;}
  public string getTimedes(){return timedes;}

  public string discribe;
  public string GetDiscribe(){return discribe;}
  public void SetDiscribe(string value){discribe=value;}
  public string getDiscribe(){return discribe;}

  public string subItemDescribe;
  public string GetSubItemDescribe(){return subItemDescribe;}
  public void SetSubItemDescribe(string value){subItemDescribe=value;}
  public string getSubItemDescribe(){return subItemDescribe;}

  public string modDescribe;
  public string GetModDescribe(){return modDescribe;}
  public void SetModDescribe(string value){modDescribe=value;}
  public string getModDescribe(){return modDescribe;}

  public string openWeek;
  public string GetOpenWeek(){return openWeek;}
  public void SetOpenWeek(string value){openWeek=value;}
  public string getOpenWeek(){return openWeek;}

  public int openLevel;
  public int GetOpenLevel(){return openLevel;}
  public void SetOpenLevel(int value){openLevel=value;}
  public int getOpenLevel(){return openLevel;}

  public string uiPanelPrefabPath;
  public string GetUiPanelPrefabPath(){return uiPanelPrefabPath;}
  public void SetUiPanelPrefabPath(string value){uiPanelPrefabPath=value;}
  public string getUiPanelPrefabPath(){return uiPanelPrefabPath;}

  public string backgroundPath;
  public string GetBackgroundPath(){return backgroundPath;}
  public void SetBackgroundPath(string value){backgroundPath=value;}
  public string getBackgroundPath(){return backgroundPath;}

  public string textureInfoPath;
  public string GetTextureInfoPath(){return textureInfoPath;}
  public void SetTextureInfoPath(string value){textureInfoPath=value;}
  public string getTextureInfoPath(){return textureInfoPath;}

  public string iconName;
  public string GetIconName(){return iconName;}
  public void SetIconName(string value){iconName=value;}
  public string getIconName(){return iconName;}

  public string introduce;
  public string GetIntroduce(){return introduce;}
  public void SetIntroduce(string value){introduce=value;}
  public string getIntroduce(){return introduce;}

  public string rightIntroduce;
  public string GetRightIntroduce(){return rightIntroduce;}
  public void SetRightIntroduce(string value){rightIntroduce=value;}
  public string getRightIntroduce(){return rightIntroduce;}

  public string rightIntroduceEx;
  public string GetRightIntroduceEx(){return rightIntroduceEx;}
  public void SetRightIntroduceEx(string value){rightIntroduceEx=value;}
  public string getRightIntroduceEx(){return rightIntroduceEx;}

  /// <summary>
  /// Length 3, replaced by SetDifficultyFlag from column 22.
  /// </summary>
  public int[] difficultyFlag = new int[3];
  public int[] GetDifficultyFlag() { return difficultyFlag; }
  public void SetDifficultyFlag(string value) { difficultyFlag = dbtool.GetIntArray(value, 3); }
  public int[] getDifficultyFlag() { return difficultyFlag; }

  public int copyMaxLayers;
  public int GetCopyMaxLayers(){return copyMaxLayers;}
  public void SetCopyMaxLayers(int value){copyMaxLayers=value;}
  public int getCopyMaxLayers(){return copyMaxLayers;}

  public int singleTimes;
  public int GetSingleTimes(){return singleTimes;}
  public void SetSingleTimes(int value){singleTimes=value;}
  public int getSingleTimes(){return singleTimes;}

  public int singleMissionDataIndex;
  public int GetSingleMissionDataIndex(){return singleMissionDataIndex;}
  public void SetSingleMissionDataIndex(int value){singleMissionDataIndex=value;}
  public int getSingleMissionDataIndex(){return singleMissionDataIndex;}

  public int mulMissionDataIndex;
  public int GetMulMissionDataIndex(){return mulMissionDataIndex;}
  public void SetMulMissionDataIndex(int value){mulMissionDataIndex=value;}
  public int getMulMissionDataIndex(){return mulMissionDataIndex;}

  /// <summary>
  /// SaveCopyLevel starts with a capital letter, unlike the other fields, and matches the column
  /// name spelled that way in GetSql.
  /// </summary>
  public int SaveCopyLevel;
  public int GetSaveCopyLevel(){return SaveCopyLevel;}
  public void SetSaveCopyLevel(int value){SaveCopyLevel=value;}
  public int getSaveCopyLevel(){return SaveCopyLevel;}

  public int copyLevelMissionDataIndex;
  public int GetCopyLevelMissionDataIndex(){return copyLevelMissionDataIndex;}
  public void SetCopyLevelMissionDataIndex(int value){copyLevelMissionDataIndex=value;}
  public int getCopyLevelMissionDataIndex(){return copyLevelMissionDataIndex;}

  public string vipBuySingleTimes;
  public string GetVipBuySingleTimes(){return vipBuySingleTimes;}
  public void SetVipBuySingleTimes(string value){vipBuySingleTimes=value;}
  public string getVipBuySingleTimes(){return vipBuySingleTimes;}

  public int cleanOutTimes;
  public int GetCleanOutTimes(){return cleanOutTimes;}
  public void SetCleanOutTimes(int value){cleanOutTimes=value;}
  public int getCleanOutTimes(){return cleanOutTimes;}

  public int cleanOutMissionDataIndex;
  public int GetCleanOutMissionDataIndex(){return cleanOutMissionDataIndex;}
  public void SetCleanOutMissionDataIndex(int value){cleanOutMissionDataIndex=value;}
  public int getCleanOutMissionDataIndex(){return cleanOutMissionDataIndex;}

  public string singleActCycle;
  public string GetSingleActCycle(){return singleActCycle;}
  public void SetSingleActCycle(string value){singleActCycle=value;}
  public string getSingleActCycle(){return singleActCycle;}

  public string singleActTime;
  public string GetSingleActTime(){return singleActTime;}
  public void SetSingleActTime(string value){singleActTime=value;}
  public string getSingleActTime(){return singleActTime;}

  public string singleEndTime;
  public string GetSingleEndTime(){return singleEndTime;}
  public void SetSingleEndTime(string value){singleEndTime=value;}
  public string getSingleEndTime(){return singleEndTime;}

  public string singleTimeDesc;
  public string GetSingleTimeDesc(){return singleTimeDesc;}
  public void SetSingleTimeDesc(string value){singleTimeDesc=value;}
  public string getSingleTimeDesc(){return singleTimeDesc;}

  /// <summary>
  /// Length 10, replaced by SetSingleDropShow from column 36; mulDropShow below uses the same
  /// length and comes from column 42.
  /// </summary>
  public int[] singleDropShow = new int[10];
  public int[] GetSingleDropShow() { return singleDropShow; }
  public void SetSingleDropShow(string value) { singleDropShow = dbtool.GetIntArray(value, 10); }
  public int[] getSingleDropShow() { return singleDropShow; }

  public int mulTimes;
  public int GetMulTimes(){return mulTimes;}
  public void SetMulTimes(int value){mulTimes=value;}
  public int getMulTimes(){return mulTimes;}

  public string mulActCycle;
  public string GetMulActCycle(){return mulActCycle;}
  public void SetMulActCycle(string value){mulActCycle=value;}
  public string getMulActCycle(){return mulActCycle;}

  public string mulActTime;
  public string GetMulActTime(){return mulActTime;}
  public void SetMulActTime(string value){mulActTime=value;}
  public string getMulActTime(){return mulActTime;}

  public string mulEndTime;
  public string GetMulEndTime(){return mulEndTime;}
  public void SetMulEndTime(string value){mulEndTime=value;}
  public string getMulEndTime(){return mulEndTime;}

  public string mulTimeDesc;
  public string GetMulTimeDesc(){return mulTimeDesc;}
  public void SetMulTimeDesc(string value){mulTimeDesc=value;}
  public string getMulTimeDesc(){return mulTimeDesc;}

  public int[] mulDropShow = new int[10];
  public int[] GetMulDropShow() { return mulDropShow; }
  public void SetMulDropShow(string value) { mulDropShow = dbtool.GetIntArray(value, 10); }
  public int[] getMulDropShow() { return mulDropShow; }

  public int mulMinPlayerNum;
  public int GetMulMinPlayerNum(){return mulMinPlayerNum;}
  public void SetMulMinPlayerNum(int value){mulMinPlayerNum=value;}
  public int getMulMinPlayerNum(){return mulMinPlayerNum;}

  /// <summary>
  /// Length 4, replaced by SetResetTime from column 44.
  /// </summary>
  public int[] resetTime = new int[4];
  public int[] GetResetTime() { return resetTime; }
  public void SetResetTime(string value) { resetTime = dbtool.GetIntArray(value, 4); }
  public int[] getResetTime() { return resetTime; }

  public int resetTimeDataIndex;
  public int GetResetTimeDataIndex(){return resetTimeDataIndex;}
  public void SetResetTimeDataIndex(int value){resetTimeDataIndex=value;}
  public int getResetTimeDataIndex(){return resetTimeDataIndex;}

  public int sort;
  public int GetSort(){return sort;}
  public void SetSort(int value){sort=value;}
  public int getSort(){return sort;}

  /// <summary>
  /// Returns true once the reader runs out of rows, or false at the first row whose id is already
  /// in m_dicValues. Rows added before that point stay in the dictionary and the rest of the reader
  /// is left unread, so for ids 5, 7, 5 the dictionary ends with 5 and 7 and the result is false.
  /// The dictionary is not cleared here, so a second call over the same rows fails on its first
  /// row.
  /// </summary>
  public static bool ReadData(IDataReader pReader)
  {
    // Read advances to the next row and returns false after the last one, which ends the loop.
    while (pReader.Read())
    {
      // Each column is read by a fixed ordinal from 0 through 46, so the nth setter call depends
      // on the nth name in the GetSql select list; inserting or reordering a column there means
      // shifting these indexes too.
      CommonActivityReference pNewData = new CommonActivityReference();
      pNewData.SetId(pReader.GetInt32(0));
      pNewData.SetTitle(pReader.GetString(1));
      // Array columns are read as strings and handed to the setter, which converts them to a
      // fixed-length int array.
      pNewData.SetSubActivityList(pReader.GetString(2));
      pNewData.SetCopyID(pReader.GetInt32(3));
      pNewData.SetSceneNpcId(pReader.GetInt32(4));
      pNewData.SetShowCopyScene(pReader.GetInt32(5));
      pNewData.SetName(pReader.GetString(6));
      pNewData.SetResultInfo(pReader.GetString(7));
      pNewData.SetStarCount(pReader.GetString(8));
      pNewData.SetTimedes(pReader.GetString(9));
      pNewData.SetDiscribe(pReader.GetString(10));
      pNewData.SetSubItemDescribe(pReader.GetString(11));
      pNewData.SetModDescribe(pReader.GetString(12));
      pNewData.SetOpenWeek(pReader.GetString(13));
      pNewData.SetOpenLevel(pReader.GetInt32(14));
      pNewData.SetUiPanelPrefabPath(pReader.GetString(15));
      pNewData.SetBackgroundPath(pReader.GetString(16));
      pNewData.SetTextureInfoPath(pReader.GetString(17));
      pNewData.SetIconName(pReader.GetString(18));
      pNewData.SetIntroduce(pReader.GetString(19));
      pNewData.SetRightIntroduce(pReader.GetString(20));
      pNewData.SetRightIntroduceEx(pReader.GetString(21));
      pNewData.SetDifficultyFlag(pReader.GetString(22));
      pNewData.SetCopyMaxLayers(pReader.GetInt32(23));
      pNewData.SetSingleTimes(pReader.GetInt32(24));
      pNewData.SetSingleMissionDataIndex(pReader.GetInt32(25));
      pNewData.SetMulMissionDataIndex(pReader.GetInt32(26));
      pNewData.SetSaveCopyLevel(pReader.GetInt32(27));
      pNewData.SetCopyLevelMissionDataIndex(pReader.GetInt32(28));
      pNewData.SetVipBuySingleTimes(pReader.GetString(29));
      pNewData.SetCleanOutTimes(pReader.GetInt32(30));
      pNewData.SetCleanOutMissionDataIndex(pReader.GetInt32(31));
      pNewData.SetSingleActCycle(pReader.GetString(32));
      pNewData.SetSingleActTime(pReader.GetString(33));
      pNewData.SetSingleEndTime(pReader.GetString(34));
      pNewData.SetSingleTimeDesc(pReader.GetString(35));
      pNewData.SetSingleDropShow(pReader.GetString(36));
      pNewData.SetMulTimes(pReader.GetInt32(37));
      pNewData.SetMulActCycle(pReader.GetString(38));
      pNewData.SetMulActTime(pReader.GetString(39));
      pNewData.SetMulEndTime(pReader.GetString(40));
      pNewData.SetMulTimeDesc(pReader.GetString(41));
      pNewData.SetMulDropShow(pReader.GetString(42));
      pNewData.SetMulMinPlayerNum(pReader.GetInt32(43));
      pNewData.SetResetTime(pReader.GetString(44));
      pNewData.SetResetTimeDataIndex(pReader.GetInt32(45));
      pNewData.SetSort(pReader.GetInt32(46));

      // The key is read again from column 0, the same value passed to SetId, so the dictionary key
      // always equals the record's id field.
      int nKey = pReader.GetInt32(0);
      // The duplicate check runs only after the whole record is built, so on a repeated id the new
      // object is dropped and the earlier record is kept.
      if (m_dicValues.ContainsKey(nKey)) { return false; }
      m_dicValues.Add(nKey, pNewData);
    }
    // An empty result set also reaches here and returns true with nothing added.
    return true;
  }

  /// <summary>
  /// Returns null when the key is absent, because TryGetValue leaves the out value at the type
  /// default and its boolean result is ignored.
  /// </summary>
  public static CommonActivityReference GetData(int nKey)
  {
    CommonActivityReference pValue;
    m_dicValues.TryGetValue(nKey, out pValue);
    return pValue;
  }

  /// <summary>
  /// Shared by all callers and filled by ReadData; it is public, so other code can also add to it
  /// or clear it directly.
  /// </summary>
  public static Dictionary<int, CommonActivityReference> m_dicValues = new Dictionary<int, CommonActivityReference>();

  public static string GetSql()
  {
    // The order of names in this select list is the contract with the ordinals in ReadData: column
    // 0 is id, which becomes the key, and column 46 is sort.
    return @"select id,title,subActivityList,copyID,sceneNpcId,showCopyScene,name,resultInfo,starCount,timedes,discribe,subItemDescribe,modDescribe,openWeek,openLevel,uiPanelPrefabPath,backgroundPath,textureInfoPath,iconName,introduce,rightIntroduce,rightIntroduceEx,difficultyFlag,copyMaxLayers,singleTimes,singleMissionDataIndex,mulMissionDataIndex,SaveCopyLevel,copyLevelMissionDataIndex,vipBuySingleTimes,cleanOutTimes,cleanOutMissionDataIndex,singleActCycle,singleActTime,singleEndTime,singleTimeDesc,singleDropShow,mulTimes,mulActCycle,mulActTime,mulEndTime,mulTimeDesc,mulDropShow,mulMinPlayerNum,resetTime,resetTimeDataIndex,sort from CommonActivityReference;";
  }
};
