/*
 * Stores one spawn record on a scene object. Its fields are serialized but hidden in the inspector
 * and exposed through properties, and the id and npcId can be filled from a list of NpcBaseData.
 */
using System.Collections.Generic;
using SqlConfig;
using UnityEngine;

/// <summary>
/// npc数据(实际上是刷怪设计), 有通用的, 在scenenpcdata表里. 和地图有关的, 在scenenpcdata3表里. 
/// </summary>
public class SceneNpcData : MonoBehaviour
{
    /// <summary>
    /// Backed by _title, whose default is a string of two quote characters rather than an empty
    /// string.
    /// </summary>
    public string title
    {
        get { return this._title; }
        set { this._title = value; }
    }

    /// <summary>
    /// _id has no SerializeField, so Unity does not save it with the object.
    /// </summary>
    private int _id;
    public int id
    {
        get { return this._id; }
        set { this._id = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _npcId;
    public int npcId
    {
        get { return this._npcId; }
        set { this._npcId = value; }
    }

    [HideInInspector]
    [SerializeField]
    private string _npcName = string.Empty;
    public string npcName
    {
        get { return this._npcName; }
        set { this._npcName = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _npcType = 0;
    public int npcType
    {
        get { return this._npcType; }
        set { this._npcType = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _sceneId = 0;
    public int sceneId
    {
        get { return this._sceneId; }
        set { this._sceneId = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _birthType = 0;
    public int birthType
    {
        get { return this._birthType; }
        set { this._birthType = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _brushType = 0;
    public int brushType
    {
        get { return this._brushType; }
        set { this._brushType = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _brushTime = 0;
    public int brushTime
    {
        get { return this._brushTime; }
        set { this._brushTime = value; }
    }

    /// <summary>
    /// Spawn defaults: one NPC, with a distance value of 100.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    private int _brushNum = 1;
    public int brushNum
    {
        get { return this._brushNum; }
        set { this._brushNum = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _brushDistance = 100;
    public int brushDistance
    {
        get { return this._brushDistance; }
        set { this._brushDistance = value; }
    }

    [HideInInspector]
    [SerializeField]
    private int _npcOri = 0;
    public int npcOri
    {
        get { return this._npcOri; }
        set { this._npcOri = value; }
    }

    [HideInInspector]
    [SerializeField]
    private Vector3 _para1 = Vector3.zero;
    public Vector3 para1
    {
        get { return this._para1; }
        set { this._para1 = value; }
    }


    [HideInInspector]
    [SerializeField]
    private Vector3 _para2 = Vector3.zero;
    public Vector3 para2
    {
        get { return this._para2; }
        set { this._para2 = value; }
    }

    [HideInInspector]
    [SerializeField]
    private string _title = "\"\"";

    public void InitDataIfNotExistNpcId(List<NpcBaseData> npcBaseDataList)
    {
        // Fills the id and name only when the list is not empty and npcId is still 0, so an id
        // that was already set is kept.
        if (npcBaseDataList.Count > 0 && this.npcId == 0)
        {
            this.npcId = npcBaseDataList[0].id;
            this.npcName = npcBaseDataList[0].npcName;
        }
    }
}
