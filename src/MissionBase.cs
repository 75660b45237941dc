/*
 * Loads the MissionBase table, one instance per row, into a static dictionary keyed by id. A
 * caller runs the 44-column query from GetSql and hands the reader to ReadData. ReadData reads
 * ordinals 0 to 43 into the setters and then caches the instance. Most columns are stored exactly
 * as read, as int or string. dialogTime and dialogId are read as text and turned into int arrays
 * by their setters through dbtool.GetIntArray. GetData returns a cached row or null.
 */
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class MissionBase
{
    public int id;
    public int idx;
    public string taskName;
    public int chapter;
    public string taskReceiveDesc;
    public string taskDesc;
    public string taskDetail;
    public string tracingTips;
    public int taskClassify;
    public int dailyTaskType;
    public int taskType;
    public int lvLimit;
    public string stageLimit;
    public int sortIndex;
    public int beforeTaskID;
    public int afterTaskID;
    public int whetherRepeat;
    public int automaticReceive;
    public string itemLimit;
    public int receiveNPC;
    public int completeNpc;
    public int taskTarget;
    public int targetNum;
    /// <summary>
    /// The underscore matches the drop_item column in GetSql; its accessors are named GetDropItem,
    /// SetDropItem and getDropItem.
    /// </summary>
    public string drop_item;
    public string taskThirdTarget;
    public string taskFourTarget;
    /// <summary>
    /// Starts as three zeros, but SetDialogTime replaces the whole array, so this initial array
    /// only remains on instances that never get that setter call.
    /// </summary>
    public int[] dialogTime = new int[3];
    /// <summary>
    /// Filled the same way as dialogTime, from column 27.
    /// </summary>
    public int[] dialogId = new int[3];
    public string buffTime;
    public string buffId;
    public int rewardRatio;
    /// <summary>
    /// Rewards are five type/count pairs numbered 1 to 5, read from columns 31 to 40 in alternating
    /// type, count order. Both halves of each pair are kept as the raw column strings; nothing here
    /// parses them.
    /// </summary>
    public string rewardType1;
    public string rewardCount1;
    public string rewardType2;
    public string rewardCount2;
    public string rewardType3;
    public string rewardCount3;
    public string rewardType4;
    public string rewardCount4;
    public string rewardType5;
    public string rewardCount5;
    public string multipleCyc;
    public string multipleTime;
    public string taskItemId;
    /// <summary>
    /// Static cache shared by every caller; ReadData only adds to it, so rows survive repeated
    /// loads.
    /// </summary>
    public static Dictionary<int, MissionBase> m_dicValues = new Dictionary<int, MissionBase>();

    public MissionBase() { }
    /// <summary>
    /// Get and get return the same field for every member, so either spelling reads the same value.
    /// </summary>
    public int GetId() { return id;}
    public void SetId(int value) { id = value; }
    public int getId() { return id; }
    public int GetIdx() { return idx;}
    public void SetIdx(int value) { idx = value; }
    public int getIdx() { return idx; }
    public string GetTaskName() { return taskName;}
    public void SetTaskName(string value) { taskName = value; }
    public string getTaskName() { return taskName; }
    public int GetChapter() { return chapter;}
    public void SetChapter(int value) { chapter = value; }
    public int getChapter() { return chapter; }
    public string GetTaskReceiveDesc() { return taskReceiveDesc;}
    public void SetTaskReceiveDesc(string value) { taskReceiveDesc = value; }
    public string getTaskReceiveDesc() { return taskReceiveDesc; }
    public string GetTaskDesc() { return taskDesc;}
    public void SetTaskDesc(string value) { taskDesc = value; }
    public string getTaskDesc() { return taskDesc; }
    public string GetTaskDetail() { return taskDetail;}
    public void SetTaskDetail(string value) { taskDetail = value; }
    public string getTaskDetail() { return taskDetail; }
    public string GetTracingTips() { return tracingTips;}
    public void SetTracingTips(string value) { tracingTips = value; }
    public string getTracingTips() { return tracingTips; }
    public int GetTaskClassify() { return taskClassify;}
    public void SetTaskClassify(int value) { taskClassify = value; }
    public int getTaskClassify() { return taskClassify; }
    public int GetDailyTaskType() { return dailyTaskType;}
    public void SetDailyTaskType(int value) { dailyTaskType = value; }
    public int getDailyTaskType() { return dailyTaskType; }
    public int GetTaskType() { return taskType;}
    public void SetTaskType(int value) { taskType = value; }
    public int getTaskType() { return taskType; }
    public int GetLvLimit() { return lvLimit;}
    public void SetLvLimit(int value) { lvLimit = value; }
    public int getLvLimit() { return lvLimit; }
    public string GetStageLimit() { return stageLimit;}
    public void SetStageLimit(string value) { stageLimit = value; }
    public string getStageLimit() { return stageLimit; }
    public int GetSortIndex() { return sortIndex;}
    public void SetSortIndex(int value) { sortIndex = value; }
    public int getSortIndex() { return sortIndex; }
    public int GetBeforeTaskID() { return beforeTaskID;}
    public void SetBeforeTaskID(int value) { beforeTaskID = value; }
    public int getBeforeTaskID() { return beforeTaskID; }
    public int GetAfterTaskID() { return afterTaskID;}
    public void SetAfterTaskID(int value) { afterTaskID = value; }
    public int getAfterTaskID() { return afterTaskID; }
    public int GetWhetherRepeat() { return whetherRepeat;}
    public void SetWhetherRepeat(int value) { whetherRepeat = value; }
    public int getWhetherRepeat() { return whetherRepeat; }
    public int GetAutomaticReceive() { return automaticReceive;}
    public void SetAutomaticReceive(int value) { automaticReceive = value; }
    public int getAutomaticReceive() { return automaticReceive; }
    public string GetItemLimit() { return itemLimit;}
    public void SetItemLimit(string value) { itemLimit = value; }
    public string getItemLimit() { return itemLimit; }
    public int GetReceiveNPC() { return receiveNPC;}
    public void SetReceiveNPC(int value) { receiveNPC = value; }
    public int getReceiveNPC() { return receiveNPC; }
    public int GetCompleteNpc() { return completeNpc;}
    public void SetCompleteNpc(int value) { completeNpc = value; }
    public int getCompleteNpc() { return completeNpc; }
    public int GetTaskTarget() { return taskTarget;}
    public void SetTaskTarget(int value) { taskTarget = value; }
    public int getTaskTarget() { return taskTarget; }
    public int GetTargetNum() { return targetNum;}
    public void SetTargetNum(int value) { targetNum = value; }
    public int getTargetNum() { return targetNum; }
    public string GetDropItem() { return drop_item;}
    public void SetDropItem(string value) { drop_item = value; }
    public string getDropItem() { return drop_item; }
    public string GetTaskThirdTarget() { return taskThirdTarget;}
    public void SetTaskThirdTarget(string value) { taskThirdTarget = value; }
    public string getTaskThirdTarget() { return taskThirdTarget; }
    public string GetTaskFourTarget() { return taskFourTarget;}
    public void SetTaskFourTarget(string value) { taskFourTarget = value; }
    public string getTaskFourTarget() { return taskFourTarget; }
    /// <summary>
    /// Returns the stored array itself, not a copy, so writing into it changes the cached row that
    /// later GetData callers receive.
    /// </summary>
    public int[] GetDialogTime() { return dialogTime;}
    /// <summary>
    /// Takes the raw column string rather than an int[] and stores whatever array
    /// dbtool.GetIntArray returns for it with the length argument 3. The old array is replaced, not
    /// filled.
    /// </summary>
    public void SetDialogTime(string value) { dialogTime = dbtool.GetIntArray(value, 3); }
    public int[] getDialogTime() { return dialogTime; }
    public int[] GetDialogId() { return dialogId;}
    /// <summary>
    /// Same conversion as SetDialogTime, also with length 3.
    /// </summary>
    public void SetDialogId(string value) { dialogId = dbtool.GetIntArray(value, 3); }
    public int[] getDialogId() { return dialogId; }
    public string GetBuffTime() { return buffTime;}
    public void SetBuffTime(string value) { buffTime = value; }
    public string getBuffTime() { return buffTime; }
    public string GetBuffId() { return buffId;}
    public void SetBuffId(string value) { buffId = value; }
    public string getBuffId() { return buffId; }
    public int GetRewardRatio() { return rewardRatio;}
    public void SetRewardRatio(int value) { rewardRatio = value; }
    public int getRewardRatio() { return rewardRatio; }
    public string GetRewardType1() { return rewardType1;}
    public void SetRewardType1(string value) { rewardType1 = value; }
    public string getRewardType1() { return rewardType1; }
    public string GetRewardCount1() { return rewardCount1;}
    public void SetRewardCount1(string value) { rewardCount1 = value; }
    public string getRewardCount1() { return rewardCount1; }
    public string GetRewardType2() { return rewardType2;}
    public void SetRewardType2(string value) { rewardType2 = value; }
    public string getRewardType2() { return rewardType2; }
    public string GetRewardCount2() { return rewardCount2;}
    public void SetRewardCount2(string value) { rewardCount2 = value; }
    public string getRewardCount2() { return rewardCount2; }
    public string GetRewardType3() { return rewardType3;}
    public void SetRewardType3(string value) { rewardType3 = value; }
    public string getRewardType3() { return rewardType3; }
    public string GetRewardCount3() { return rewardCount3;}
    public void SetRewardCount3(string value) { rewardCount3 = value; }
    public string getRewardCount3() { return rewardCount3; }
    public string GetRewardType4() { return rewardType4;}
    public void SetRewardType4(string value) { rewardType4 = value; }
    public string getRewardType4() { return rewardType4; }
    public string GetRewardCount4() { return rewardCount4;}
    public void SetRewardCount4(string value) { rewardCount4 = value; }
    public string getRewardCount4() { return rewardCount4; }
    public string GetRewardType5() { return rewardType5;}
    public void SetRewardType5(string value) { rewardType5 = value; }
    public string getRewardType5() { return rewardType5; }
    public string GetRewardCount5() { return rewardCount5;}
    public void SetRewardCount5(string value) { rewardCount5 = value; }
    public string getRewardCount5() { return rewardCount5; }
    public string GetMultipleCyc() { return multipleCyc;}
    public void SetMultipleCyc(string value) { multipleCyc = value; }
    public string getMultipleCyc() { return multipleCyc; }
    public string GetMultipleTime() { return multipleTime;}
    public void SetMultipleTime(string value) { multipleTime = value; }
    public string getMultipleTime() { return multipleTime; }
    public string GetTaskItemId() { return taskItemId;}
    public void SetTaskItemId(string value) { taskItemId = value; }
    public string getTaskItemId() { return taskItemId; }

    /// <summary>
    /// Returns false at the first id already cached. Rows before it stay in the dictionary and the
    /// remaining rows are not read. Returns true once every row is consumed, including when there
    /// are none.
    /// </summary>
    static public bool ReadData(IDataReader pReader)
    {
        while ( pReader.Read() )
        {
            MissionBase pValue = new MissionBase();

            // Ordinal n reads the n-th column of GetSql. For example, ordinal 26 is dialogTime and
            // ordinal 43 is taskItemId. Inserting a column in the query without shifting every
            // later ordinal here misaligns all the fields after it.
            pValue.SetId(pReader.GetInt32( 0 ));
            pValue.SetIdx(pReader.GetInt32( 1 ));
            pValue.SetTaskName(pReader.GetString( 2 ));
            pValue.SetChapter(pReader.GetInt32( 3 ));
            pValue.SetTaskReceiveDesc(pReader.GetString( 4 ));
            pValue.SetTaskDesc(pReader.GetString( 5 ));
            pValue.SetTaskDetail(pReader.GetString( 6 ));
            pValue.SetTracingTips(pReader.GetString( 7 ));
            pValue.SetTaskClassify(pReader.GetInt32( 8 ));
            pValue.SetDailyTaskType(pReader.GetInt32( 9 ));
            pValue.SetTaskType(pReader.GetInt32( 10 ));
            pValue.SetLvLimit(pReader.GetInt32( 11 ));
            pValue.SetStageLimit(pReader.GetString( 12 ));
            pValue.SetSortIndex(pReader.GetInt32( 13 ));
            pValue.SetBeforeTaskID(pReader.GetInt32( 14 ));
            pValue.SetAfterTaskID(pReader.GetInt32( 15 ));
            pValue.SetWhetherRepeat(pReader.GetInt32( 16 ));
            pValue.SetAutomaticReceive(pReader.GetInt32( 17 ));
            pValue.SetItemLimit(pReader.GetString( 18 ));
            pValue.SetReceiveNPC(pReader.GetInt32( 19 ));
            pValue.SetCompleteNpc(pReader.GetInt32( 20 ));
            pValue.SetTaskTarget(pReader.GetInt32( 21 ));
            pValue.SetTargetNum(pReader.GetInt32( 22 ));
            pValue.SetDropItem(pReader.GetString( 23 ));
            pValue.SetTaskThirdTarget(pReader.GetString( 24 ));
            pValue.SetTaskFourTarget(pReader.GetString( 25 ));
            // These two columns are read with GetString even though the fields are int arrays; the
            // setters do the conversion.
            pValue.SetDialogTime(pReader.GetString( 26 ));
            pValue.SetDialogId(pReader.GetString( 27 ));
            pValue.SetBuffTime(pReader.GetString( 28 ));
            pValue.SetBuffId(pReader.GetString( 29 ));
            // rewardRatio is the only int read between ordinals 23 and 43; every other column in
            // that span uses GetString.
            pValue.SetRewardRatio(pReader.GetInt32( 30 ));
            pValue.SetRewardType1(pReader.GetString( 31 ));
            pValue.SetRewardCount1(pReader.GetString( 32 ));
            pValue.SetRewardType2(pReader.GetString( 33 ));
            pValue.SetRewardCount2(pReader.GetString( 34 ));
            pValue.SetRewardType3(pReader.GetString( 35 ));
            pValue.SetRewardCount3(pReader.GetString( 36 ));
            pValue.SetRewardType4(pReader.GetString( 37 ));
            pValue.SetRewardCount4(pReader.GetString( 38 ));
            pValue.SetRewardType5(pReader.GetString( 39 ));
            pValue.SetRewardCount5(pReader.GetString( 40 ));
            pValue.SetMultipleCyc(pReader.GetString( 41 ));
            pValue.SetMultipleTime(pReader.GetString( 42 ));
            pValue.SetTaskItemId(pReader.GetString( 43 ));
            

            // Column 0 is read again as the key, so the key equals the id that SetId stored.
            int nID = pReader.GetInt32( 0 );
            if ( m_dicValues.ContainsKey(nID) )
                return false;
            m_dicValues.Add( nID, pValue );

        }

        return true;
    }

    /// <summary>
    /// TryGetValue leaves pValue null for an unknown key. Example: with rows 100 and 101 loaded,
    /// GetData(102) returns null.
    /// </summary>
    static public MissionBase GetData( int nKey )
    {
        MissionBase pValue;
        m_dicValues.TryGetValue( nKey, out pValue );
        return pValue;
    }

    /// <summary>
    /// Lists 44 columns, matching ordinals 0 to 43 in ReadData.
    /// </summary>
    static public string GetSql()
    {
        return "select id,idx,taskName,chapter,taskReceiveDesc,taskDesc,taskDetail,tracingTips,taskClassify,dailyTaskType,taskType,lvLimit,stageLimit,sortIndex,beforeTaskID,afterTaskID,whetherRepeat,automaticReceive,itemLimit,receiveNPC,completeNpc,taskTarget,targetNum,drop_item,taskThirdTarget,taskFourTarget,dialogTime,dialogId,buffTime,buffId,rewardRatio,rewardType1,rewardCount1,rewardType2,rewardCount2,rewardType3,rewardCount3,rewardType4,rewardCount4,rewardType5,rewardCount5,multipleCyc,multipleTime,taskItemId from MissionBase;";
    }
}
