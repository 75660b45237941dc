/*
 * Draws a scrolling radar mini map for the current scene and keeps it in step with the world. Init
 * builds the map panel from a prefab under the map button, loads the scene's radar texture and
 * world region, and places transfer point icons. SetRefreshState then runs UpdateMiniMap every
 * half second, which recenters the texture on the local player, moves the arrow, rewrites the
 * coordinate label and moves the team, NPC, robot, gang member, manor flag and truck icons. Static
 * Put/Delete methods find the MainPanel's instance and forward to it, so other systems can add or
 * remove icons without holding a reference. World-to-map conversion uses the static origin
 * _XSize/_YSize, which InitMiniMap sets and the static converters read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using SHJXCORE;

public class MiniMapInMain : MonoBehaviour
{
    /// <summary>
    /// Paths are relative to this transform. Every path except the name label and the button points
    /// inside the MapPanel prefab that Init instantiates, so those paths resolve only after Init
    /// has run.
    /// </summary>
    private const string mMapPanel = "MapBtn/MapPanel";
    private const string mMapBtn = "MapBtn";
    private const string mSceneNameLabel = "NameLabel";
    private const string mScenePosLabel = "MapBtn/MapPanel/PosBg/PosLabel";
    private const string mlittleArrow = "MapBtn/MapPanel/Arrow";
    private const string mMapPath = "MapBtn/MapPanel/Texture";
    private const string mTeamIcon1 = "MapBtn/MapPanel/Texture/Team1";
    private const string mTeamIcon2 = "MapBtn/MapPanel/Texture/Team2";
    private const string mTeamIcon3 = "MapBtn/MapPanel/Texture/Team3";
    GameObject mapPanelObj;
    UILabel sceneNameLabel;
    UILabel scenePosLabel;
    Transform littleArrow;
    UIButton mapBtn;
    GameObject miniMap;
    /// <summary>
    /// Reused by RefeshPosLabel: its length is reset to 0 before each label rebuild instead of
    /// allocating a new builder every tick.
    /// </summary>
    StringBuilder _SB = new System.Text.StringBuilder();
    UISprite teamIcon1;
    UISprite teamIcon2;
    UISprite teamIcon3;
    SceneBase _scene;
    /// <summary>
    /// Tolerance in the edge tests of _refeshSelfArrow, which decide when the map has reached its
    /// clamp limit.
    /// </summary>
    float allowDeviation = 0.1f;

    /// <summary>
    /// Three fixed slots bound to the Team1–Team3 sprites by InitTeamMemberInfo; a slot is hidden
    /// when it has no character.
    /// </summary>
    MapManager.TargetInMap[] teamMemberList;
    /// <summary>
    /// Holds NPC icons, gang PK flags, and manor flags that come with a character;
    /// deleteTargetOnMap searches it by object id.
    /// </summary>
    List<MapManager.TargetInMap> npcList;
    /// <summary>
    /// Keyed by the member's playerId, so a member appears at most once.
    /// </summary>
    Dictionary<int, MapManager.TargetInMap> gangMemberList;
    /// <summary>
    /// Index-aligned with GangManager.manorFlagArr; slots can be null until an icon is created for
    /// that index.
    /// </summary>
    List<MapManager.TargetInMap> gangManorFlagList;
    /// <summary>
    /// False until InitSelfArrow has centred the map once after Init.
    /// </summary>
    bool bInitSelfArrow;

    /// <summary>
    /// World-space width and depth of the radar region. InitMiniMap replaces these defaults, so the
    /// 64s only apply if the scene check fails.
    /// </summary>
    float realXSize = 64;
    float realYSize = 64;
    /// <summary>
    /// Map texture size in UI units. Offsets are clamped to (maxSize - uiSize) / 2 = (512 - 145) /
    /// 2 = 183.5.
    /// </summary>
    float maxSize = 512;
    float uiSize = 145;
    void Awake()
    {
        // Awake only wires the name label and button. The other children come from the panel Init
        // adds under mapBtn, so Init must follow Awake.
        sceneNameLabel = transform.FindChild(mSceneNameLabel).GetComponent<UILabel>();
        mapBtn = transform.FindChild(mMapBtn).GetComponent<UIButton>();
        // Clicking the map button opens the world map through OnMapBtnClick.
        UIEventListener.Get(mapBtn.gameObject).onClick += OnMapBtnClick;
    }
    public void Init()
    {        
        // Init can be called again for a new scene. The old panel is destroyed immediately, not at
        // frame end, so the FindChild calls below cannot pick up its same-named children.
        if (null != mapPanelObj)
        {
            DestroyImmediate(mapPanelObj);
            mapPanelObj = null;
        }
        
        GameObject MapPanel = Resources.Load(Panels.MapPanel) as GameObject;        
        mapPanelObj = NGUITools.AddChild(mapBtn.gameObject, MapPanel);
        mapPanelObj.name = "MapPanel";

        // The whole widget is reparented under the UI camera before its children are looked up.
        transform.parent = UIControl.CameraUI.transform;

        scenePosLabel = transform.FindChild(mScenePosLabel).GetComponent<UILabel>();
        littleArrow = transform.FindChild(mlittleArrow);
        miniMap = transform.FindChild(mMapPath).gameObject;
        teamIcon1 = transform.FindChild(mTeamIcon1).GetComponent<UISprite>();
        teamIcon2 = transform.FindChild(mTeamIcon2).GetComponent<UISprite>();
        teamIcon3 = transform.FindChild(mTeamIcon3).GetComponent<UISprite>();

        npcList = new List<MapManager.TargetInMap>();
        npcList.Clear();
        gangMemberList = new Dictionary<int, MapManager.TargetInMap>();
        gangMemberList.Clear();

        // Exactly three slots, matching the cases 0–2 in getTeamSprite.
        teamMemberList = new MapManager.TargetInMap[3];
        gangManorFlagList = new List<MapManager.TargetInMap>();
        gangManorFlagList.Clear();
        InitTeamMemberInfo();

        // InitMiniMap needs miniMap to be resolved above, because it writes the texture and
        // parents transfer point icons to it.
        InitMiniMap();
        // Cleared so that the next UpdateMiniMap recentres the map on the player.
        bInitSelfArrow = false;
    }

    public void SetScale(float fixedScale)
    {
        // Each call multiplies the current scale and anchor offsets, so calling it twice compounds
        // the factor.
        gameObject.transform.localScale = fixedScale * Vector3.one;
        UIWidget widgetMain = gameObject.GetComponent<UIWidget>();
        // Mathf.CeilToInt rounds up. With scale 1.5, an offset of 15 becomes 23 and an offset of
        // -15 becomes -22.
        widgetMain.leftAnchor.absolute = Mathf.CeilToInt(fixedScale * widgetMain.leftAnchor.absolute);
        widgetMain.rightAnchor.absolute = Mathf.CeilToInt(fixedScale * widgetMain.rightAnchor.absolute);
        widgetMain.topAnchor.absolute = Mathf.CeilToInt(fixedScale * widgetMain.topAnchor.absolute);
        widgetMain.bottomAnchor.absolute = Mathf.CeilToInt(fixedScale * widgetMain.bottomAnchor.absolute);
    }

    public void SetRefreshState(bool bRefresh)
    {        
        // Cancelling first means repeated true calls never stack two repeating invokes. A false
        // call only stops the updates.
        CancelInvoke("UpdateMiniMap");
        if (bRefresh)
        {
            InvokeRepeating("UpdateMiniMap", 0.0f, 0.5f);
        }
    }

    void UpdateMiniMap()
    {
        // Every icon update is skipped while the configured scene does not match the loaded level.
        if (CheckVaild())
        {
            // Team slots are rebuilt only when MapManager reports a change. The flag is then
            // cleared so the rebuild happens once per change.
            if (MapManager.Instance.GetTeamMemberModify())
            {
                SetTeamMemberInfo();
                MapManager.Instance.SetTeamMemberModify(false);
            }

            // InitSelfArrow runs before RefeshSelfArrow so the first tick starts from a map
            // already centred on the player.
            InitSelfArrow();
            RefeshSelfArrow();
            RefeshPosLabel();
            RefeshTeamMember();
            RefeshNpc();
            RefeshRobot();
            RefreshGangMemberList();
            RefreshGangManorFlagList();
        }
    }

    void InitMiniMap()
    {         
        // If no SceneBase is found, _scene is null, CheckVaild fails, and nothing below or in
        // later updates is drawn.
        _scene = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if(CheckVaild())
        {                                    
            Texture2D texture = ResourceManager.Instance.LoadResourceSync<Texture2D>(_scene.radarImageResID);
            if (texture != null)
            {
                Texture2D tempTexture = texture;
                   
                UITexture mptTexture = miniMap.GetComponent<UITexture>();
                // The radar texture replaces the UITexture's main texture only when the load
                // returned one; otherwise the prefab's texture stays.
                if (null != miniMap)
                {                        
                    mptTexture.mainTexture = tempTexture;
                }
            }

            InitSceneNameLabel();

            // Example: a size entry of 300 with a start entry of 100 gives realXSize 200 and
            // origin 100, so world x 200 maps to the map centre.
            int[] regionSize = DConfig.GetIntArray(_scene.radarSize);
            int[] regionStartPos = DConfig.GetIntArray(_scene.raderStartPos);
            realXSize = regionSize[0] - regionStartPos[0];
            realYSize = regionSize[1] - regionStartPos[1];
            // These are static, so they move the origin used by every instance and by the static
            // GetXPosOnMap/GetYPosOnMap.
            _XSize  = regionStartPos[0];
            _YSize  = regionStartPos[1];

            // Transfer points are placed after the region is set, because their positions depend
            // on it.
            putTransferPointOnMap();
        }
    }

    public void InitSceneNameLabel()
    {
        if (null != sceneNameLabel)
        {
            // Checks run in order: PVP activity, gang home, copy scenes with ruleId 3 or 8, then
            // the normal map name.
            if (GameUtility.IsPVPActivityScene(SceneManager.Instance.CurrentSceneID))
            {
                sceneNameLabel.text = GameUtility.GetPVPActivitySceneName(SceneManager.Instance.CurrentSceneID);
            }
            else if (CopySceneManager.Instance.IsGangHomeScene())
            {
                // Shows one of two dictionary strings, depending on whether the scene's ExtParam
                // equals the player's gang id.
                if (PersonControl.Instance.gangId == SceneManager.Instance.ExtParam)
                    sceneNameLabel.text = Config.GetDictionary(8514)._CN;
                else
                    sceneNameLabel.text = Config.GetDictionary(8515)._CN;
            }
            else if (3 == _scene.ruleId || 8 == _scene.ruleId)
            {
                CopyScene info = Config.GetCopyScene(CopySceneManager.Instance.mInstanceId);
                if (null == info)
                {
                    // With no copy scene entry, the label keeps its previous text.
                    return;
                }
                sceneNameLabel.text = info.name;
            }
            else
            {
                sceneNameLabel.text = _scene.mapName;
                if (SceneManager.Instance.CurrentLineId > 0)
                {
                    // When a line number is positive, the text becomes the map name, then the line
                    // number, then a dictionary suffix.
                    sceneNameLabel.text = _scene.mapName + SceneManager.Instance.CurrentLineId.ToString() + Config.GetDictionary(8513)._CN;
                }
            }
        }
    }

    /// <summary>
    /// Valid only when a SceneBase is loaded and its sceneId equals the cached loaded level name.
    /// This guards every icon add and delete against a stale scene.
    /// </summary>
    bool CheckVaild()
    {
        if (null == _scene)
        {
            return false;
        }
        if (!_scene.sceneId.Equals(GameUtility.CachedLoadedLevelName))
        {            
            return false;
        }

        return true;
    }

    /// <summary>
    /// Static map origin, shared with the static position converters.
    /// </summary>
    static float _XSize = 0;
    static float _YSize;
    /// <summary>
    /// Example: with origin 0, realXSize 64 and player x = 0, the offset is 256 - 0 = 256. That
    /// exceeds 183.5, so the map is set to x = 183.5.
    /// </summary>
    void InitSelfArrow()
    {
        if (!bInitSelfArrow && null != PersonControl.Instance)
        {
            int flag = 1;

            float xSize = GetMapXOffsetOnMap(PersonControl.Instance.GetPosition().x, realXSize, maxSize);
            float zSize = GetMapYOffsetOnMap(PersonControl.Instance.GetPosition().z, realYSize, maxSize);
            // The map is clamped so the visible 145-unit square never leaves the 512-unit texture.
            // The variable flag here only carries the sign.
            if ((maxSize - uiSize) / 2 < Mathf.Abs(xSize))
            {
                flag = xSize > 0 ? 1 : -1;
                xSize = flag * (maxSize - uiSize) / 2;
            }

            if ((maxSize - uiSize) / 2 < Mathf.Abs(zSize))
            {
                flag = zSize > 0 ? 1 : -1;
                zSize = flag * (maxSize - uiSize) / 2;
            }
            miniMap.transform.localPosition = new Vector3(xSize, zSize, 0);
          
            bInitSelfArrow = true;
        }
    }

    void RefeshSelfArrow()
    {
        if (null != littleArrow && null != PersonControl.Instance)
        {
            // The arrow is rotated by the negated player direction around z.
            littleArrow.rotation = Quaternion.Euler(0, 0, -PersonControl.Instance.GetDirection());
            float xOffset = GetMapXOffsetOnMap(PersonControl.Instance.GetPosition().x, realXSize, maxSize);
            float zOffset = GetMapYOffsetOnMap(PersonControl.Instance.GetPosition().z, realYSize, maxSize);
            _refeshSelfArrow(xOffset, zOffset);
        }
    }

    /// <summary>
    /// -1 means the last tick was inside the free area on that axis; 0 means the map was pinned at
    /// the edge.
    /// </summary>
    int bRefreshX = -1;
    int bRefreshY = -1;
    /// <summary>
    /// In the free area the map moves by the player offset and the arrow stays at the centre (ax/ay
    /// = 0). Near the edge the map stops and the arrow moves by the difference between map position
    /// and offset.
    /// </summary>
    void _refeshSelfArrow(float xOffset, float zOffset)
    {
        float ax = 0;
        float ay = 0;
        float cx = 0;
        float cy = 0;
        bool flag = false;
        // With maxSize 512 and uiSize 145, this holds when |xOffset| > 183.5 - 10 - 0.1 = 173.4.
        if ((maxSize - uiSize) / 2 - Mathf.Abs(xOffset) - 10 < allowDeviation)
        {
            if (bRefreshX == 0)
            {
                // Example: map pinned at 181 and xOffset 200 gives an arrow x of -200 + 181 = -19.
                ax = -xOffset + miniMap.transform.localPosition.x;
            }
            if (bRefreshX == -1)
            {
                cx = xOffset;
                // The first tick at the edge caps the map at 181, but only on the positive side;
                // negative offsets pass unchanged.
                cx = cx >(181) ? (181) : cx;
                bRefreshX = 0;
                flag = true;
            }
        }
        else
        {
            // Leaving the edge resets the state, so the next edge entry pins the map again.
            cx = xOffset;
            bRefreshX = -1;
        }


        if ((maxSize - uiSize) / 2 - Mathf.Abs(zOffset) - 10 < allowDeviation)
        {
            if (bRefreshY == 0)
            {
                ay = -zOffset + miniMap.transform.localPosition.y;
            }
            if (bRefreshY == -1)
            {
                cy = zOffset;
                cy = cy >(181) ? (181) : cy;
                bRefreshY = 0;
                flag = true;
            }
        }
        else
        {
            cy = zOffset;
            bRefreshY = -1;
        }
        littleArrow.localPosition = new Vector3(ax, ay, 0);
        // A zero means this axis did not choose a map position, so the current one is kept. An
        // offset of exactly 0 is treated the same way.
        if (cx == 0)
        {
            cx = miniMap.transform.localPosition.x;
        }
        if (cy == 0)
        {
            cy = miniMap.transform.localPosition.y;
        }
        miniMap.transform.localPosition = new Vector3(cx, cy, 0);


        // The repeat call happens only after an axis moved from -1 to 0. On that call the axes are
        // 0 or reset to -1, so flag stays false and the recursion stops after one level.
        if (flag)
        {
            _refeshSelfArrow(xOffset, zOffset);
        }
    }

    int _LastPosX = 0;
    int _LastPosY = 0;
    void RefeshPosLabel()
    {
        if (null != scenePosLabel && null != PersonControl.Instance)
        {
            // The cast truncates toward zero, so 12.9 and -0.5 show as 12 and 0.
            int xPos = (int)PersonControl.Instance.GetPosition().x;
            int yPos = (int)PersonControl.Instance.GetPosition().z;

            // The label is rebuilt only when an integer coordinate changes.
            if (xPos != _LastPosX ||
                yPos != _LastPosY)
            {
                _SB.Length = 0;
                _SB.Append(xPos).Append(", ").Append(yPos);
                scenePosLabel.text = _SB.ToString();

                _LastPosX = xPos;
                _LastPosY = yPos;
            }
        }
    }

    void RefeshTeamMember()
    {
        for (int i = 0; i < teamMemberList.Length; i++)
        {
            // Only visible slots are updated. A visible slot whose character is gone is hidden
            // instead.
            if (null != teamMemberList[i] && teamMemberList[i].icon.gameObject.activeSelf)
            {
                if (null != teamMemberList[i].bcc)
                {
                    teamMemberList[i].icon.transform.localPosition = new Vector3(GetXPosOnMap(teamMemberList[i].bcc.GetPosition().x, realXSize, maxSize), GetYPosOnMap(teamMemberList[i].bcc.GetPosition().z, realYSize, maxSize), 0);
                }
                else
                {
                    NGUITools.SetActive(teamMemberList[i].icon.gameObject, false);
                }
            }
        }
    }

    void RefeshNpc()
    {
        for (int i = 0; i < npcList.Count; i++)
        {
            // Entries with a null character are skipped rather than removed.
            if (null != npcList[i] && null != npcList[i].bcc)
            {
                npcList[i].icon.transform.localPosition = new Vector3(GetXPosOnMap(npcList[i].bcc.GetPosition().x, realXSize, maxSize), GetYPosOnMap(npcList[i].bcc.GetPosition().z, realYSize, maxSize), 0);
            }
        }
    }

    void RefeshRobot()
    {
        // After deleteRobotTargetOnMap, mTarget remains but its character is null, so this does
        // nothing.
        if (null != mTarget && null != mTarget.bcc)
        {
            mTarget.icon.transform.localPosition = new Vector3(GetXPosOnMap(mTarget.bcc.GetPosition().x, realXSize, maxSize), GetYPosOnMap(mTarget.bcc.GetPosition().z, realYSize, maxSize), 0);
        }
    }

    void RefreshGangMemberList()
    {
        // Gang member icons move only in the gang PK scene. They are kept, not cleared, in other
        // scenes.
        if (CopySceneManager.Instance.IsGangPKScene())
        {
            foreach (KeyValuePair<int, MapManager.TargetInMap> t in gangMemberList)
            {
                if (null != t.Value && null != t.Value.bcc)
                {
                    t.Value.icon.transform.localPosition = new Vector3(GetXPosOnMap(t.Value.bcc.GetPosition().x, realXSize, maxSize), GetYPosOnMap(t.Value.bcc.GetPosition().z, realYSize, maxSize), 0);
                }
            }
        }
    }

    void RefreshGangManorFlagList()
    {
        if (CopySceneManager.Instance.IsGangManorScene())
        {
            // Flags are matched to icons by index. When an icon is missing for an index, one is
            // created at that index, and it is positioned on a later refresh. Flags owned by the
            // local player are hidden.
            for (int i = 0; i < GangManager.Instance.manorFlagArr.Length; i++)
            {
                if (GangManager.Instance.manorFlagArr[i] != null)
                {
                    if (gangManorFlagList.Count > i && gangManorFlagList[i] != null)
                    {
                        if (gangManorFlagList[i] != null)
                        {
                            if (null != PersonControl.Instance)
                            {
                                // Visibility is refreshed only when a local player exists; the
                                // icon position is updated regardless.
                                NGUITools.SetActive(gangManorFlagList[i].icon.gameObject, GangManager.Instance.manorFlagArr[i].Newownerid != PersonControl.Instance.playerId);
                            }


                            // Flag coordinates are multiplied by 0.01 before mapping, the same
                            // scaling used for transfer points.
                            gangManorFlagList[i].icon.transform.localPosition = new Vector3(
                                GetXPosOnMap(GangManager.Instance.manorFlagArr[i].X * 0.01f, realXSize, maxSize),
                                GetYPosOnMap(GangManager.Instance.manorFlagArr[i].Z * 0.01f, realYSize, maxSize),
                                0);
                        }
                    }
                    else
                    {
                        // Pads with nulls so index i exists before the new icon is moved into it.
                        while (gangManorFlagList.Count <= i)
                        {
                            gangManorFlagList.Add(null);
                        }
                        // putTargetOnMap appends a manor flag icon with no character to
                        // gangManorFlagList, so a new item lands at index last.
                        int last = gangManorFlagList.Count;
                        putTargetOnMap(null, MapManager.Enum_TargetType.GangManorFlag, GangManager.Instance.getManorFlagType(GangManager.Instance.manorFlagArr[i].GangId));
                        // If no icon was added, for example because CheckVaild failed, slot i
                        // stays null and creation is retried next refresh.
                        if (gangManorFlagList.Count > last)
                        {
                            gangManorFlagList[i] = gangManorFlagList[last];
                            gangManorFlagList.RemoveAt(last);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Creates one entry per slot with no character and hides its sprite until SetTeamMemberInfo
    /// fills it.
    /// </summary>
    void InitTeamMemberInfo()
    {
        for (int i = 0; i < teamMemberList.Length; i++)
        {
            MapManager.TargetInMap _target = new MapManager.TargetInMap();
            _target.bcc = null;
            _target.icon = getTeamSprite(i);
            teamMemberList[i] = _target;
            NGUITools.SetActive(teamMemberList[i].icon.gameObject, false);
        }
    }

    /// <summary>
    /// Indexes outside 0–2 get null.
    /// </summary>
    UISprite getTeamSprite(int index)
    {
        switch (index)
        {
            case 0:
                return teamIcon1;
            case 1:
                return teamIcon2;
            case 2:
                return teamIcon3;
            default:
                break;
        }
        return null;
    }

    void SetTeamMemberInfo()
    {
        // num counts the filled slots. Members are packed from slot 0 in team order.
        int num = 0;
        if (null != TeamModel.Instance.TeamInfo && TeamModel.Instance.IsInTeam)
        {
            for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; i++)
            {
                // The local player is skipped. Members not loaded in SpriteManager get no slot.
                if (TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId == PersonControl.Instance.playerId)
                {
                    continue;
                }

                SpritePlayer player = SpriteManager.Instance.GetOtherPlayer(TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId);
                if (null != player)
                {
                    teamMemberList[num].bcc = player;
                    NGUITools.SetActive(teamMemberList[num].icon.gameObject, true);
                    // The leader and the other members get different sprite names.
                    teamMemberList[num].icon.spriteName = TeamModel.Instance.IsPlayerLeader(player.m_nOid) ? ("qi_02_03") : ("qi_01_03");
                    num++;
                }
            }
        }

        // Slots after the last member found are cleared and hidden, so members who left disappear.
        for (int i = num; i < teamMemberList.Length; i++)
        {
            teamMemberList[i].bcc = null;
            NGUITools.SetActive(teamMemberList[i].icon.gameObject, false);
        }
    }
     
    public static void PutTargetOnMap(SpritePlayer bcc, int modelId, MapManager.GangFlagType flagType)
    {
        //NPC怪物ID范围  30000000 -- 40000000
		if(modelId > 30000000 && modelId < 40000000)
		{
            return;
		}

        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            // Defaults to Npc. A valid flag type becomes GangFlag in the PK scene or GangManorFlag
            // in the manor scene; elsewhere it stays Npc.
            MapManager.Enum_TargetType targetType = MapManager.Enum_TargetType.Npc;
            if (flagType != MapManager.GangFlagType.Invaild)
            {
                if (CopySceneManager.Instance.IsGangPKScene())
                {
                    targetType = MapManager.Enum_TargetType.GangFlag;
                }
                else if (CopySceneManager.Instance.IsGangManorScene())
                {
                    targetType = MapManager.Enum_TargetType.GangManorFlag;
                }
            }
            mainPanel.GetMiniMapInMain().putTargetOnMap(bcc, targetType, flagType);
        }
    }

    /// <summary>
    /// Forwards to deleteTargetOnMap, which searches only npcList.
    /// </summary>
    public static void DeleteTargetOnMap(int charID)
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            mainPanel.GetMiniMapInMain().deleteTargetOnMap(charID);
        }
    }

    public static void PutGangMemberOnMap(SpritePlayer bcc)
    {
        if (CopySceneManager.Instance.IsGangPKScene())
        {
            // Only members of the local player's own gang are shown.
            if (null != bcc && bcc.gangId == PersonControl.Instance.gangId)
            {
                MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
                // The ContainsKey check stops Dictionary.Add in putTargetOnMap from throwing on a
                // duplicate playerId.
                if (null != mainPanel && null != mainPanel.GetMiniMapInMain() && !mainPanel.GetMiniMapInMain().gangMemberList.ContainsKey(bcc.playerId))
                {
                    mainPanel.GetMiniMapInMain().putTargetOnMap(bcc, MapManager.Enum_TargetType.GangMember, MapManager.GangFlagType.Invaild);
                }
            }
        }
    }

    public static void DeleteGangMemberOnMap(int charID)
    {
        if (CopySceneManager.Instance.IsGangPKScene())
        {
            MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
            if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
            {
                mainPanel.GetMiniMapInMain().deleteGangMemberOnMap(charID);
            }
        }
    }

    void deleteGangMemberOnMap(int charID)
    {
        // The member's icon is destroyed and the entry is removed, so a later PutGangMemberOnMap
        // can add it again.
        if (CheckVaild() && gangMemberList.ContainsKey(charID))
        {
            if (null != gangMemberList[charID].icon.gameObject)
            {
                DestroyImmediate(gangMemberList[charID].icon.gameObject);
            }
            gangMemberList[charID].bcc = null;
            gangMemberList.Remove(charID);
        }
    }

    void putTargetOnMap(SpritePlayer bcc, MapManager.Enum_TargetType targetType, MapManager.GangFlagType flagType)
    {
        if (CheckVaild())
        {
            bool bCreateIcon = false; //创建帮旗
            if (flagType != MapManager.GangFlagType.Invaild)
            {
                // The flag prefab is used only when the flag type is valid and the target type
                // matches the current gang scene.
                if ((CopySceneManager.Instance.IsGangPKScene() && targetType == MapManager.Enum_TargetType.GangFlag) ||
                    (CopySceneManager.Instance.IsGangManorScene() && targetType == MapManager.Enum_TargetType.GangManorFlag))
                {
                    bCreateIcon = true;
                }
            }
           
            GameObject targetIcon = Resources.Load((bCreateIcon)?(Panels.MapGangFlag):(Panels.MapIcon)) as GameObject;            
            GameObject icon = NGUITools.AddChild(miniMap.gameObject, targetIcon);           
            if (null != icon)
            {
                MiniMapTarget miniMapTarget = icon.GetComponent<MiniMapTarget>();
                if (null != miniMapTarget)
                {
                    if (bCreateIcon)
                    {
                        // A flag icon is styled by flag type; any other icon is styled by the
                        // character's type.
                        miniMapTarget.SetIcon(flagType);
                    }
                    else
                    {
                        miniMapTarget.SetIcon(bcc.CharacterType);
                    }

                    MapManager.TargetInMap targtInMap = new MapManager.TargetInMap();
                    targtInMap.bcc = bcc;                   
                    targtInMap.icon = icon.GetComponent<UISprite>();

                    // Npc and GangFlag go to npcList. GangMember is keyed by playerId. A manor
                    // flag goes to gangManorFlagList only when it has no character, matching the
                    // index logic in RefreshGangManorFlagList.
                    switch (targetType)
                    {
                        case MapManager.Enum_TargetType.Npc:
                        case MapManager.Enum_TargetType.GangFlag:
                            {
                                npcList.Add(targtInMap);  
                            }
                            break;
                        case MapManager.Enum_TargetType.GangMember:
                            {
                                gangMemberList.Add(bcc.playerId, targtInMap);
                            }
                            break;
                        case MapManager.Enum_TargetType.GangManorFlag:
                            {
                                if (null == bcc)
                                {
                                    gangManorFlagList.Add(targtInMap);
                                }
                                else
                                {
                                    npcList.Add(targtInMap);
                                }
                            }
                            break;
                    }
                }
            }
        }
    }

    void deleteTargetOnMap(int charID)
    {
        if (CheckVaild())
        {
            // Only the first entry with a matching object id is removed. Breaking right after
            // RemoveAt also avoids walking past the shifted index.
            for (int i = 0; i < npcList.Count; i++)
            {
                if (null != npcList[i] && npcList[i].bcc.m_nOid == charID)
                {
                    if (null != npcList[i].icon.gameObject)
                    {
                        DestroyImmediate(npcList[i].icon.gameObject);
                    }
                    npcList[i].bcc = null;                    
                    npcList.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Transfer point icons are positioned once and not tracked. They go away with the panel when
    /// Init destroys it.
    /// </summary>
    void putTransferPointOnMap()
    {
        if (CheckVaild())
        {
            GameObject targetIcon = Resources.Load(Panels.MapIcon) as GameObject;
            foreach(var item in TransferPoint.m_dicValues)
            {
                if(item.Value.sceneId == SceneManager.Instance.CurrentSceneID)
                {
                    GameObject icon = NGUITools.AddChild(miniMap.gameObject, targetIcon);
                    if (null != icon)
                    {
                        MiniMapTarget miniMapTarget = icon.GetComponent<MiniMapTarget>();
                        if (null != miniMapTarget)
                        {
                            miniMapTarget.transform.localPosition = new Vector3(GetXPosOnMap(item.Value.posX * 0.01f, realXSize, maxSize), GetYPosOnMap(item.Value.posZ * 0.01f, realYSize, maxSize), 0);
                            miniMapTarget.SetTransferPointIcon();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A single robot slot; each putRobotTargetOnMap overwrites it.
    /// </summary>
    MapManager.TargetInMap mTarget;
    public static void PutRobotTargetOnMap(SpritePlayer bcc)
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            mainPanel.GetMiniMapInMain().putRobotTargetOnMap(bcc);
        }
    }

    public static void DeleteRobotTargetOnMap(int charID)
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            mainPanel.GetMiniMapInMain().deleteRobotTargetOnMap(charID);
        }
    }

    void putRobotTargetOnMap(SpritePlayer bcc)
    {
        if (CheckVaild())
        {
            GameObject targetIcon = Resources.Load(Panels.MapIcon) as GameObject;
            GameObject icon = NGUITools.AddChild(miniMap.gameObject, targetIcon);
            if (null != icon)
            {
                MiniMapTarget miniMapTarget = icon.GetComponent<MiniMapTarget>();
                if (null != miniMapTarget)
                {
                    // A robot is always drawn with the enemy player icon.
                    miniMapTarget.SetIcon(GameDefines.CharType.EnemyPlayer);
                    MapManager.TargetInMap targtInMap = new MapManager.TargetInMap();
                    targtInMap.bcc = bcc;                    
                    targtInMap.icon = icon.GetComponent<UISprite>();
                    mTarget = targtInMap;
                }
            }
        }
    }

    void deleteRobotTargetOnMap(int charID)
    {
        if (CheckVaild() && null != mTarget && null != mTarget.bcc)
        {
            // The icon is destroyed but mTarget itself is kept, with its character cleared.
            DestroyImmediate(mTarget.icon.gameObject);                                            
            mTarget.bcc = null;
        }
    }

    /// <summary>
    /// Static, so the truck is shared across instances and survives a rebuilt map.
    /// </summary>
    static GameObject gangTruck;

    //创建帮派物资运输队的小车
    public static void PutGangTruckTargetOnMap()
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            mainPanel.GetMiniMapInMain().putGangTruckTargetOnMap();
        }
    }

    //删除帮派物资运输队
    public static void DeleteGangTruckTargetOnMap()
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            mainPanel.GetMiniMapInMain().deleteGangTruckTargetOnMap();
        }
    }

    //刷新帮派物资运输队小车所在的位置
    public static void RefeshGangTruckPos(float PosX, float PosZ)
    {
        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != mainPanel && null != mainPanel.GetMiniMapInMain())
        {
            mainPanel.GetMiniMapInMain().refeshGangTruckPos(PosX,PosZ);
        }
    }

    public void putGangTruckTargetOnMap()
    {
        // Only one truck icon exists at a time; later calls return early.
        if (null != gangTruck)
            return;

        GameObject targetIcon = Resources.Load(Panels.MapIcon) as GameObject;
        gangTruck = NGUITools.AddChild(miniMap.gameObject, targetIcon);

        if (null != gangTruck)
        {
            MiniMapTarget miniMapTarget = gangTruck.GetComponent<MiniMapTarget>();

            if (null != miniMapTarget)
            {
                miniMapTarget.SetGangTruckIcon();
            }
        }
    }

    public void deleteGangTruckTargetOnMap()
    {
        // A destroyed Unity object compares equal to null, so putGangTruckTargetOnMap can create
        // the truck again afterwards.
        DestroyImmediate(gangTruck);
    }

    public void refeshGangTruckPos(float PosX, float PosZ)
    {
        if (null == gangTruck)
            return;

        // Positions arrive as world coordinates and are not scaled by 0.01.
        gangTruck.transform.localPosition =
            new Vector3(
                GetXPosOnMap(PosX, realXSize, maxSize), 
                GetYPosOnMap(PosZ, realYSize, maxSize), 
                0);
    }

    /// <summary>
    /// Returns the negative of the map position used for icons. Example: maxSize 512, realXSize 64,
    /// origin 0, pos 16 gives 256 - 128 = 128. Moving the texture by this amount puts the player at
    /// the panel centre.
    /// </summary>
    float GetMapXOffsetOnMap(float pos, float realXSize, float maxSize = 512)
    {
        float offset = maxSize / 2 - (pos - _XSize) * maxSize / realXSize; 
        return offset;
    }

    float GetMapYOffsetOnMap(float pos, float realYSize, float maxSize = 512)
    {
        float offset = maxSize / 2 - (pos - _YSize) * maxSize / realYSize;
        return offset;
    }

    /// <summary>
    /// Same scale as the offset with the sign flipped. Example: pos 16 gives -256 + 128 = -128.
    /// Results beyond ±maxSize are returned as 0, which places the icon at the map centre.
    /// </summary>
    static float GetXPosOnMap(float pos, float realXSize, float maxSize = 512)
    {
        float offset = -maxSize / 2 + (pos - _XSize) * maxSize / realXSize;
        if (Mathf.Abs(offset) > maxSize)
        {
            return 0;
        }
        return offset;
    }

    static float GetYPosOnMap(float pos, float realYSize, float maxSize = 512)
    {
        float offset = -maxSize / 2 + (pos - _YSize) * maxSize / realYSize;
        if (Mathf.Abs(offset) > maxSize)
        {
            return 0;
        }
        return offset;
    }

    void OnMapBtnClick(GameObject button)
    {
        // The world map opens only when NewPlayerGuideControl.Instance is null.
        if(NewPlayerGuideControl.Instance == null)
        {
            OpenUIFuncUtil.Instance.OpenWorldMapPanel(WorldMapPanel.OpenPanelType.Current);
        }
    }
}
