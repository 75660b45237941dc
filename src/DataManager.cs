/*
 * Keeps client data in one singleton. A JSON object (Jd) is saved as a single line in
 * GameDefines.LocalFileName, and each role slot's data is stored inside it as a serialized JSON
 * string under "RoleInfo_<user>_<n>". LoadFromLocalFile fills Jd, CurRoleIndex and three slot
 * strings. UpdateCurRoleInfo parses the current slot's string into CurRoleJd. WriteToLocalFile
 * changes Jd or CurRoleJd and writes the file back. Init separately builds the static Fabao
 * display list, and the remaining members hold server, notice and message data assigned from
 * outside.
 */
using UnityEngine;
using SHJXCORE;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

class DataManager : Singleton<DataManager> 
{
    selnero.message.GCAskPlayerListRet playerList;

    /// <summary>
    /// Whole local settings object, mirroring the file's single line; role data sits inside it as
    /// strings, not nested objects.
    /// </summary>
    JObject jd = new JObject();
    /// <summary>
    /// Parsed JSON of the current role slot; the bRoleJd overloads store it back into Jd as a
    /// string.
    /// </summary>
    JObject curRoleJd = new JObject();
    /// <summary>
    /// Raw role JSON strings for slots 1 to 3 at indexes 0 to 2. An empty string means the slot has
    /// no saved data.
    /// </summary>
    List<string> roleInfoList = new List<string>();
    Dictionary<int, TransmitData> sceneIdTransDic = new Dictionary<int, TransmitData>();
    Dictionary<int, int> skillDic = new Dictionary<int, int>();
    Dictionary<int, selnero.message.Msg_CopyInfo> copyInfoDic = new Dictionary<int, selnero.message.Msg_CopyInfo>();
    Dictionary<int, int> _SkillCDDic = new Dictionary<int, int>();
    List<selnero.message.Msg_OnlineGift> onLineGiftList = new List<selnero.message.Msg_OnlineGift>();
    List<int> wukuiFightplayer  = new List<int>();

    public DataManager(){}

    /// <summary>
    /// Static, so it is shared by every instance and is built only once by Init.
    /// </summary>
    public static List<FabaoBase> FabaoShowList = new List<FabaoBase>();
    public static int FabaoShowCount = 0;

    public JObject Jd { get { return jd; } set { jd = value; } }
    public JObject CurRoleJd { get { return curRoleJd; } set { curRoleJd = value; } }
    public List<string> RoleInfoList { get { return roleInfoList; } set { roleInfoList = value; } }
    public selnero.message.GCAskPlayerListRet PlayerList { get { return playerList; } set { playerList = value; } }
    public Dictionary<int, TransmitData> SceneIdTransDic { get { return sceneIdTransDic; } set { sceneIdTransDic = value; } }
    public Dictionary<int, selnero.message.Msg_CopyInfo> CopyInfoDic { get { return copyInfoDic; } set { copyInfoDic = value; } }
    public List<selnero.message.Msg_OnlineGift> OnLineGiftList { get { return onLineGiftList; } set { onLineGiftList = value; } }
    public List<int> WukuiFightPlayerList { get { return wukuiFightplayer; } set { wukuiFightplayer = value; } }

	public void Init()
	{
        // The guard makes repeated Init calls harmless; without it every entry would be appended
        // again.
        if (FabaoShowList.Count == 0)
        {
            foreach (var kv in FabaoBase.m_dicValues)
            {
                FabaoBase fb = kv.Value;
                if (fb.fabaoSubLvl == 0)    // 子等级为0的才是展示用
                    FabaoShowList.Add(fb);
            }
            // Sorts ascending by fabaoLevel. List.Sort is not stable, so entries of equal level
            // may end up in any order.
            FabaoShowList.Sort(FabaoListCompare);
            FabaoShowCount = FabaoShowList.Count;
            // The count stops at the first entry with no next id. For example, five entries where
            // index 2 has nextFabaoId -1 give a count of 3; if none has -1, the full count stays.
            for (int i = 0, e = FabaoShowList.Count;i < e;++i)
            {
                FabaoBase fb = FabaoShowList[i];
                if (fb.nextFabaoId == -1)
                {
                    FabaoShowCount = i + 1;
                    break;
                }
            }
        }
	}

    private int FabaoListCompare(FabaoBase a, FabaoBase b)
    {
        // Negative when a has the lower level, which makes the sort ascending.
        return a.fabaoLevel - b.fabaoLevel;
    }

    public void ResetData()
    {

        SceneManager.Instance.ResetData();
        jd = new JObject();
        curRoleJd = new JObject();
        // Clearing is required because LoadFromLocalFile appends three entries. Without it the
        // list would grow, and CurRoleIndex - 1 would still address the stale first three.
        roleInfoList.Clear();
        LoadFromLocalFile();
    }

    public void LoadFromLocalFile()
    {
        System.IO.FileInfo file = new System.IO.FileInfo(GameDefines.LocalFileName);
        // A missing file, or an empty first line, leaves Jd as it was; after ResetData that is an
        // empty object.
        if (file.Exists)
        {
            System.IO.StreamReader stream = new System.IO.StreamReader(GameDefines.LocalFileName);
            // Only the first line is read, matching WirteJdToFile, which writes the whole object
            // as one line.
            string strContent = stream.ReadLine();
            if (null != strContent)
                Jd = JsonConvert.DeserializeObject(strContent) as JObject;
            stream.Close();
        }

        // If RoleIndex is absent, CurRoleIndex keeps its current value.
        GetValueFromJd(Jd, "RoleIndex", ref LoginManager.Instance.CurRoleIndex);
        // Always adds exactly three strings, one per slot 1 to 3, using an empty string when a
        // slot key is missing.
        for (int i = 1; i < 4; i++)
        {
            string strRoleInfo = string.Empty;
            GetValueFromJd(Jd, "RoleInfo_" + LoginManager.Instance.refUserName + "_" + i.ToString(), ref strRoleInfo);
            roleInfoList.Add(strRoleInfo);
        }
    }

    public void UpdateCurRoleInfo()
    {
        // CurRoleIndex is 1-based, so index 1 reads element 0. An empty slot leaves CurRoleJd
        // unchanged, keeping the previous role's data.
        if (string.Empty == roleInfoList[LoginManager.Instance.CurRoleIndex - 1])
            return;

        CurRoleJd = JsonConvert.DeserializeObject(roleInfoList[LoginManager.Instance.CurRoleIndex - 1]) as JObject;
    }

    public void DeleteCurInfo(int index)
    {
        // Blanks the slot in Jd and in the file; roleInfoList and CurRoleJd keep their old
        // contents until the next load.
        WriteToLocalFile("RoleInfo_" + LoginManager.Instance.refUserName + "_" + index.ToString(), "");
    }

    private void GetValueFromJd(JObject mjd, string indexName, ref string strValue)
    {
        // An absent key leaves the ref argument untouched, so callers preset their default.
        if (null != mjd.Property(indexName))
            strValue = (string)mjd[indexName];
    }

    private void GetValueFromJd(JObject mjd, string indexName, ref int value)
    {
        if (null != mjd.Property(indexName))
            value = (int)mjd[indexName];
    }

    /// <summary>
    /// global info string must end string with "_", then add username.
    /// </summary>
    public void WriteToLocalFile(string indexName, string strValue, bool bRoleJd = false)
    {
        // The value goes into CurRoleJd first. The whole CurRoleJd is then serialized and stored
        // in Jd under RoleInfo_<user>_<CurRoleIndex> through the non-role branch, which writes the
        // file only if that string changed. roleInfoList is not refreshed here.
        if (bRoleJd)
        {
            if (null == CurRoleJd.Property(indexName))
            {
                CurRoleJd[indexName] = strValue;
            }
            else
            {
                if ((string)CurRoleJd.Property(indexName) != strValue)
                    CurRoleJd[indexName] = strValue;
            }

            string RoleInfoName = "RoleInfo_" + LoginManager.Instance.refUserName + "_" + LoginManager.Instance.CurRoleIndex;
            WriteToLocalFile(RoleInfoName, JsonConvert.SerializeObject(CurRoleJd), false);
        }
        else
        {
            // The file is rewritten only when the key is new or its value differs, so writing an
            // unchanged value costs no disk write.
            if (null == Jd.Property(indexName))
            {
                Jd[indexName] = strValue;
                WirteJdToFile();
            }
            else
            {
                if ((string)Jd.Property(indexName) != strValue)
                {
                    Jd[indexName] = strValue;
                    WirteJdToFile();
                }
            }
        }
    }

    public void WriteToLocalFile(string indexName, int intValue, bool bRoleJd = false)
    {
        // Same flow as the string overload; the resulting role JSON string is still saved through
        // the string overload.
        if (bRoleJd)
        {
            if (null == CurRoleJd.Property(indexName))
            {
                CurRoleJd[indexName] = intValue;
            }
            else
            {
                if ((int)CurRoleJd.Property(indexName) != intValue)
                    CurRoleJd[indexName] = intValue;
            }

            string RoleInfoName = "RoleInfo_" + LoginManager.Instance.refUserName + "_" + LoginManager.Instance.CurRoleIndex;
            WriteToLocalFile(RoleInfoName, JsonConvert.SerializeObject(CurRoleJd), false);
        }
        else
        {
            if (null == Jd.Property(indexName))
            {
                Jd[indexName] = intValue;
                WirteJdToFile();
            }
            else
            {
                if ((int)Jd.Property(indexName) != intValue)
                {
                    Jd[indexName] = intValue;
                    WirteJdToFile();
                }
            }
        }
    }

    public void WirteJdToFile()
    {
        System.IO.FileInfo file = new System.IO.FileInfo(GameDefines.LocalFileName);
        // CreateText creates or truncates the file, so earlier content is always replaced; if Jd
        // is null the file is left empty.
        System.IO.StreamWriter stream = file.CreateText();
        if (null != Jd)
        {
            string strContent = JsonConvert.SerializeObject(Jd);
            stream.WriteLine(strContent);
        }
        stream.Close();
    }

    #region ServerList

    public struct Serverlist_T
    {
        public int areaId;
        public int id;
        public string name;
        public string describe;
        public int status;
        public int type;
        public string ip;
        public int port;
        public int worldId;
        public int sort;
        public long openTime;

        /// <summary>
        /// Required fields go through int.Parse, so a missing or non-numeric value throws. Both id
        /// and worldId are read from "worldId".
        /// </summary>
        public Serverlist_T(string key, JToken token)
        {
            this.id = int.Parse(token["worldId"].ToString());
            this.areaId = int.Parse(token["areaId"].ToString());
            this.describe = token["serverDesc"].ToString();
            this.ip = token["serverIp"].ToString();
            this.name = token["serverName"].ToString();
            this.port = int.Parse(token["serverPort"].ToString());
            this.status = int.Parse(token["state"].ToString());
            this.type = int.Parse(token["type"].ToString());
            this.worldId = int.Parse(token["worldId"].ToString());
            // sort and openTime succeed or fail together. If either fails to parse, both become 0;
            // for example, a valid sort with no openTime still yields sort 0.
            try
            {
                this.sort = int.Parse(token["sort"].ToString());
                this.openTime = long.Parse(token["openTime"].ToString());
            }
            catch (System.Exception)
            {
                this.sort = 0;
                this.openTime = 0;
            }
        }
    }

    /// <summary>
    /// Null until assigned through Serverlist.
    /// </summary>
    private Serverlist_T[] _serverlist = null;

    /// <summary>
    /// 服务列表.
    /// </summary>
    public Serverlist_T[] Serverlist { set { _serverlist = value; } get { return _serverlist; } }

    #endregion ServerList

    public string resourceURL { get; set; }

    public int resourceVer { get; set; }

    #region Notice

    /// <summary>
    /// 系统通知列表.
    /// </summary>
    public struct Noticelist_T
    {
        public int id;
        public string title;
        public string tag;
        public string content;

        public override string ToString()
        {
            // Produces, for example, "id: 3, title: A, tag: B, content: C.".
            return "id: " + id.ToString() + ", title: " + title + ", tag: " + tag + ", content: " + content + ".";
        }
    }

    /// <summary>
    /// Both stay null until set through the properties below.
    /// </summary>
    private Noticelist_T[] _systemNoticeList = null;
    private Noticelist_T[] _gameNoticeList = null;

    /// <summary>
    /// 系统通知列表.
    /// </summary>
    public Noticelist_T[] SystemNoticeList { set { _systemNoticeList = value; } get { return _systemNoticeList; } }

    /// <summary>
    /// 游戏公告列表.
    /// </summary>
    public Noticelist_T[] GameNoticeList { set { _gameNoticeList = value; } get { return _gameNoticeList; } }

    #endregion Notice
}
