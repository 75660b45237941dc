/*
 * A Unity panel that shows either a minimap of the current scene or a world map, keeps markers on
 * the minimap in step with the scene, and turns a touch on the minimap into a walk order for the
 * local player. Show loads the scene's radar texture and the scale between world and minimap, then
 * a coroutine places the scene's configured markers and fills the list. SelfUpdate then moves the
 * player arrow, team, gang and manor-flag markers each frame and handles the touch. The static
 * gangMemberDic and the static wrappers let other code register gang markers while the panel is
 * closed; they are drawn on the next Show.
 */
using SHJXCORE;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class WorldMapPanel : PanelBase
{
    /// <summary>
    /// Paths of child objects under the panel root, registered by Init and looked up later with
    /// FindSubObject. The button that switches to the world view lives in the current-map group and
    /// the one that switches back lives in the world group.
    /// </summary>
    private const string mTitle = "1_Title";
    private const string mCLoseBtn = "2_BtnClose";
    private const string mCurrentBtn = "6_World/BtnCurrent";
    private const string mWorldBtn = "5_Current/5_BtnWorld";
    private const string mCurrentMap = "5_Current";
    private const string mWorldMap = "6_World";
    private const string mChangeLineBtn = "5_Current/1_BtnChangeLine";
    private const string mCurrentMapTexture = "5_Current/2_Map/Texture";
    private const string mTouchPoint = "5_Current/2_Map/Texture/1_TouchPoint";
    private const string mArrow = "5_Current/2_Map/Texture/2_Arrow";
    private const string mTeam1 = "5_Current/2_Map/Texture/3_Team";
    private const string mTeam2 = "5_Current/2_Map/Texture/4_Team";
    private const string mTeam3 = "5_Current/2_Map/Texture/5_Team";
    private const string mScrollView = "5_Current/3_ScrollView";
    private const string mGrid = "5_Current/3_ScrollView/Grid";
    private const string mMapNameLabel = "5_Current/4_Label/0_NameLabel";
    private const string mMapPositionLabel = "5_Current/4_Label/1_PosLabel/1_Label";
    private const string mWorldMapTexture = "6_World/Texture";
    private const string mWorldTimeLabel = "6_World/TimeLabel";
    private const string tipLabelPath = "6_World/TipLabel";

    /// <summary>
    /// Sprite names swapped into the title sprite by OnCurrentBtnClick and OnWorldBtnClick.
    /// </summary>
    private const string curTitleName = "dituUI03_zi_02";
    private const string worldTitleName = "dituUI03_zi02_02";

    public enum OpenPanelType
    {
        Current,
        World
    }
    /// <summary>
    /// Static, so it outlives each panel load; only Reset clears it. In gang PK scenes it is keyed
    /// by the player's m_nOid and in manor scenes by modelId. PutTargetOnCurrentMap draws every
    /// entry again on each Show.
    /// </summary>
    public static Dictionary<int, GangMember> gangMemberDic = new Dictionary<int, GangMember>();   //幫派成員列表(PlayerId — GangMember)

    private UILabel tipLabel;
    private SceneBase _scene;
    private Transform CurrentMap;
    private Transform WorldMap;
    private Transform littleArrow;
    private Transform mTouchTrans;
    /// <summary>
    /// Reused for every minimap touch; its corners are cleared before each CalculatePath.
    /// </summary>
    private NavMeshPath path = new NavMeshPath();
    /// <summary>
    /// The default 108 is only a start value; InitCurrentMap overwrites both real sizes from the
    /// scene config.
    /// </summary>
    private float realXSize = 108;  //实际场景的x轴长度
    private float realYSize = 108;  //实际场景的y轴长度
    /// <summary>
    /// Side length of the minimap texture in local UI units, centred on its origin, so markers
    /// range from -195 to 195 on each axis.
    /// </summary>
    private float maxSize = 390f;   //地图的最大尺度
    /// <summary>
    /// One slot per team sprite (mTeam1 to mTeam3); slots are rebuilt by InitTeamMemberInfo and
    /// filled by SetTeamMemberInfo.
    /// </summary>
    private MapManager.TargetInMap[] teamMemberList = new MapManager.TargetInMap[3];
    /// <summary>
    /// Static and read only in Start, so it must be set before the panel is created to choose which
    /// group is first visible.
    /// </summary>
    public static OpenPanelType currentShowType = OpenPanelType.Current;
    /// <summary>
    /// Last integer position written to the position label, so the text is rebuilt only when it
    /// changes; both start at 0.
    /// </summary>
    private int _LastPosX;
    private int _LastPosY;

    /// <summary>
    /// Gang PK markers of this panel instance, keyed by m_nOid; cleared on UnLoad.
    /// </summary>
    private Dictionary<int, MapManager.TargetInMap> gangMemberList = new Dictionary<int, MapManager.TargetInMap>();

    /// <summary>
    /// Static single truck marker; a second put is ignored while it exists.
    /// </summary>
    private static GameObject gangTruckWorld;

    private StringBuilder _SB = new StringBuilder();
    /// <summary>
    /// Manor flag markers kept at the same index as GangManager.Instance.manorFlagArr; slots not
    /// yet built hold null.
    /// </summary>
    private List<MapManager.TargetInMap> gangManorFlagList = new List<MapManager.TargetInMap>();

    /// <summary>
    /// What PutTargetOnCurrentMap needs to rebuild a gang marker after the panel reloads.
    /// </summary>
    public class GangMember
    { 
        public SpritePlayer bcc;        //角色对象
        public MapManager.Enum_TargetType targetType;
        public MapManager.GangFlagType flagType;
    }

    /// <summary>
    /// World x and z of the minimap's lower-left corner, taken from the scene's raderStartPos;
    /// every conversion between world and minimap subtracts or adds them.
    /// </summary>
    static float _XSize = 0, _YSize = 0;

    /// <summary>
    /// Registers each child by path so FindSubObject can return it later; only the groups, arrow,
    /// touch point and tip label are also cached in fields.
    /// </summary>
    public override void Init()
    {
        base.Init();
        AddSubObject<UISprite>(mTitle);
        AddSubObject<UIButton>(mCLoseBtn);
        AddSubObject<UIImageButton>(mCurrentBtn);
        AddSubObject<UIImageButton>(mWorldBtn);
        CurrentMap = AddSubObject<Transform>(mCurrentMap);
        WorldMap = AddSubObject<Transform>(mWorldMap);
        AddSubObject<UIImageButton>(mChangeLineBtn);
        AddSubObject<Transform>(mCurrentMapTexture);
        mTouchTrans = AddSubObject<Transform>(mTouchPoint);
        littleArrow = AddSubObject<Transform>(mArrow);
        AddSubObject<UISprite>(mTeam1);
        AddSubObject<UISprite>(mTeam2);
        AddSubObject<UISprite>(mTeam3);
        AddSubObject<UIScrollView>(mScrollView);
        AddSubObject<UIGrid>(mGrid);
        AddSubObject<UILabel>(mMapNameLabel);
        AddSubObject<UILabel>(mMapPositionLabel);
        AddSubObject<Transform>(mWorldMapTexture);

        AddSubObject<UILabel>(mWorldTimeLabel);
        tipLabel = AddSubObject<UILabel>(tipLabelPath);
    }

    /// <summary>
    /// Empties only the static gang table; the per-instance marker lists are untouched.
    /// </summary>
    public static void Reset()
    {
        gangMemberDic.Clear();
    }

    public override void Show(bool enable)
    {
        // Shown once a load (LoadPanel and OpenWorldMapPanel both show it; closing unloads it): a
        // second Show would put the map's marks and the NPC list on it again.
        if (enable && IsShown)
            return;
        // SwitchUI(false) here is paired with SwitchUI(true) in UnLoad. Team slots must exist
        // before SetTeamMemberInfo fills them, and InitCurrentMap must set the scale fields before
        // the coroutine places markers with them.
        base.Show(enable);
        ShowTweenScale(false);
        UIUtility.SwitchUI(false);
        InitTeamMemberInfo();
        InitCurrentMap();
        StartCoroutine(PutTargetOnCurrentMap());
        SetTeamMemberInfo();
    }

    /// <summary>
    /// Drops the tracked PK markers of this instance but keeps the static gangMemberDic, so the
    /// next Show can draw them again.
    /// </summary>
    public override void UnLoad(string panelName)
    {
        gangMemberList.Clear();
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true);
    }

    /// <summary>
    /// Caches the config of the scene current when the panel is created; CheckVaild later compares
    /// it with the loaded level.
    /// </summary>
    private void Awake()
    {
        _scene = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
    }

    /// <summary>
    /// Button handlers are attached only when CheckVaild passes. The NavMeshAgent is enabled here
    /// so that CalculatePath works for minimap touches.
    /// </summary>
    private void Start()
    {
        if (CheckVaild())
        {
            UIButton close = FindSubObject<UIButton>(mCLoseBtn);
            if (null != close)
            {
                UIEventListener.Get(close.gameObject).onClick += OnCLoseBtnClick;
            }
            UIImageButton worldBtn = FindSubObject<UIImageButton>(mWorldBtn);
            if (null != worldBtn)
            {
                UIEventListener.Get(worldBtn.gameObject).onClick += OnWorldBtnClick;
            }
            UIImageButton currentBtn = FindSubObject<UIImageButton>(mCurrentBtn);
            if (null != currentBtn)
            {
                UIEventListener.Get(currentBtn.gameObject).onClick += OnCurrentBtnClick;
            }
            UIImageButton changeLineBtn = FindSubObject<UIImageButton>(mChangeLineBtn);
            if (null != changeLineBtn)
            {
                UIEventListener.Get(changeLineBtn.gameObject).onClick += OnChangeLineBtnClick;
            }
        }

        switch (currentShowType)
        {
            case OpenPanelType.Current:
                NGUITools.SetActive(WorldMap.gameObject, false);
                NGUITools.SetActive(CurrentMap.gameObject, true);
                break;
            case OpenPanelType.World:
                NGUITools.SetActive(WorldMap.gameObject, true);
                NGUITools.SetActive(CurrentMap.gameObject, false);
                break;
            default:
                break;
        }

        NavMeshAgent nma = PersonControl.Instance.GetComponent<NavMeshAgent>();
        if (!nma.enabled)
        {
            nma.enabled = true;
        }
    }

    /// <summary>
    /// Refreshes all moving markers and labels every frame while the panel belongs to the loaded
    /// scene, then handles a single touch that starts on the visible minimap.
    /// </summary>
    protected override void SelfUpdate()
    {
        base.SelfUpdate();
        if (CheckVaild())
        {
            RefeshSelfArrow();
            RefeshPosLabel();
            RefeshTeamMember();
            RefeshTimeLabel();
            RefreshGangMember();
            RefreshGangManorFlagList();

            if (CurrentMap.gameObject.activeSelf
                && MapManager.Instance.bActiveTouch
                && Input.touchCount == 1
                )
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // The screen point becomes a world point through the UI camera and is written
                    // to the touch-point child, so its localPosition gives the touch in the map
                    // texture's own units.
                    Vector3 point = UICamera.mainCamera.ScreenToWorldPoint(Input.GetTouch(0).position);

                    if(null != mTouchTrans)
                    {
                        mTouchTrans.position = point;
                        // With maxSize 390, a local x of 200 exceeds 195 and the touch is ignored
                        // as outside the map.
                        if (Mathf.Abs(mTouchTrans.localPosition.x) > maxSize / 2 ||
                            Mathf.Abs(mTouchTrans.localPosition.y) > maxSize / 2)
                        {
                            return;        //过滤压到地图外部的触屏操作
                        }

                        // Inverse conversion to world coordinates; with realXSize 108 and _XSize
                        // 0, a local x of 0 gives (0 + 195) * 108 / 390 = 54, the middle of the
                        // scene.
                        float x = GetPlayerXPos(mTouchTrans.localPosition.x, realXSize, maxSize);
                        float y = GetPlayerYPos(mTouchTrans.localPosition.y, realYSize, maxSize);
                        float height = AutoCalHeight(x, y);
                        //小地图上点击地图时，角色行走

                        PersonControl.Instance.TargetObject = null;
                        if (!PersonControl.Instance.mAgent.enabled)
                        {
                            PersonControl.Instance.mAgent.enabled = true;
                        }
                        path.ClearCorners();
                        // The minimap's y axis is the world z axis; the height comes from the
                        // terrain raycast.
                        PersonControl.Instance.mAgent.CalculatePath(new Vector3(x, height, y), path);
                        if (path.status == NavMeshPathStatus.PathInvalid) { return; }

                        // Skills, auto attack and the main panel's auto status are stopped only
                        // once a valid path exists, then the player runs with the map run type.
                        HeroSkillManager.Instance.StopTrySkill();
                        HeroSkillManager.Instance.EndAutoAttack();
                        MainPanel panel = UIControl.GetPanel(Panels.MainPanel) as MainPanel;
                        if (null != panel)
                        {
                            panel.StopAutoStatus();
                        }
                        PersonControl.Instance.MoveTo(new Vector3(x, height, y), GameDefines.RunType.Map);
                    }
                }
            }
        }
    }

    /// <summary>
    /// False when there is no local player, no scene config, or the cached scene config's id
    /// differs from GameUtility.CachedLoadedLevelName.
    /// </summary>
    private bool CheckVaild()
    {
        if (null == PersonControl.Instance)
        {
            return false;
        }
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
    /// Loads the scene's radar texture, releasing the old one before assigning it, or clears the
    /// texture when loading fails. radarSize is the far corner and raderStartPos the near corner;
    /// for "120,120" and "12,12" the real size is 108 on each axis and the origin is 12.
    /// </summary>
    private void InitCurrentMap()
    {
        Transform mMap = FindSubObject<Transform>(mCurrentMapTexture);
        if (null != mMap)
        {
            UITexture Tex = mMap.GetComponent<UITexture>();
            if (null != Tex)
            {
                Texture mTexture = ResourceManager.Instance.LoadResourceSync<Texture>(_scene.radarImageResID);

				if (null != mTexture)
                {
                    UIUtility.ReleaseUIresource(ref Tex);
                    Tex.mainTexture = mTexture;
                }
                else
                {
                    Tex.mainTexture = null;
                }
            }
        }

        int[] collection = DConfig.GetIntArray(_scene.radarSize);
        int[] startCollection = DConfig.GetIntArray(_scene.raderStartPos);

        realXSize = collection[0] - startCollection[0];
        realYSize = collection[1] - startCollection[1];

        _XSize = startCollection[0];
        _YSize = startCollection[1];

        UILabel mMapName = FindSubObject<UILabel>(mMapNameLabel);
        if (null != mMapName)
        {
            mMapName.text = _scene.mapName;
        }
    }

    /// <summary>
    /// Same texture swap as InitCurrentMap but with the fixed resource ID 20000 and without
    /// changing the scale fields.
    /// </summary>
    private void InitWorldMap()
    {
        Transform mMap = FindSubObject<Transform>(mWorldMapTexture);
        if (null != mMap)
        {
            UITexture Tex = mMap.GetComponent<UITexture>();
            if (null != Tex)
            {
                Texture mTexture = ResourceManager.Instance.LoadResourceSync<Texture>(20000);
                if (null != mTexture)
                {
                    UIUtility.ReleaseUIresource(ref Tex);
                    Tex.mainTexture = mTexture;
                }
                else
                {
                    Tex.mainTexture = null;
                }
            }
        }
    }

    /// <summary>
    /// Moves each visible team icon to its member's world x and z; an icon whose member is gone is
    /// hidden, and hidden slots are skipped.
    /// </summary>
    private void RefeshTeamMember()
    {
        for (int i = 0; i < teamMemberList.Length; ++i)
        {
            if (null != teamMemberList[i] && teamMemberList[i].icon.gameObject.activeSelf)
            {
                if (null != teamMemberList[i].bcc)
                {
                    teamMemberList[i].icon.transform.localPosition = new Vector3(GetPosXOnMiniMap(teamMemberList[i].bcc.GetPosition().x, realXSize, maxSize), GetPosYOnMiniMap(teamMemberList[i].bcc.GetPosition().z, realYSize, maxSize), 0);
                }
                else
                {
                    NGUITools.SetActive(teamMemberList[i].icon.gameObject, false);
                }
            }
            else
            {
                continue;
            }
        }
    }

    /// <summary>
    /// Gives each slot a fresh record with no player and its sprite, hidden until SetTeamMemberInfo
    /// shows it.
    /// </summary>
    private void InitTeamMemberInfo()
    {
        for (int i = 0; i < teamMemberList.Length; ++i)
        {
            MapManager.TargetInMap temp = new MapManager.TargetInMap();
            temp.bcc = null;
            temp.icon = getTeamSprite(i);
            teamMemberList[i] = temp;
            NGUITools.SetActive(teamMemberList[i].icon.gameObject, false);
        }
    }

    /// <summary>
    /// Maps slot 0 to 2 onto the three team sprites; any other index gives null.
    /// </summary>
    private UISprite getTeamSprite(int index)
    {
        switch (index)
        {
            case 0:
                return FindSubObject<UISprite>(mTeam1);
            case 1:
                return FindSubObject<UISprite>(mTeam2);
            case 2:
                return FindSubObject<UISprite>(mTeam3);
            default:
                return null;
        }
    }

    /// <summary>
    /// Not used in manor scenes; with no team, all slots stay hidden from InitTeamMemberInfo. The
    /// local player is skipped and only members whose SpritePlayer is loaded are placed, packed
    /// from slot 0; the leader gets a different flag sprite. In a team of three where both others
    /// are loaded, slots 0 and 1 are filled and slot 2 is cleared by the second loop.
    /// </summary>
    public void SetTeamMemberInfo()
    {
        if (CopySceneManager.Instance.IsGangManorScene())
        {
            return;
        }

        if (null == TeamModel.Instance.TeamInfo)
        {
            return;
        }
        int index = 0;
        for (int i = 0; i < TeamModel.Instance.TeamInfo.teamMemberListCount; ++i)
        {
            if (TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId == PersonControl.Instance.playerId)
            {
                continue;
            }
            SpritePlayer bcc = SpriteManager.Instance.GetOtherPlayer(TeamModel.Instance.TeamInfo.GetTeamMemberList(i).PlayerId);
            if (null != bcc)
            {
                teamMemberList[index].bcc = bcc;
                NGUITools.SetActive(teamMemberList[index].icon.gameObject, true);
                teamMemberList[index].icon.spriteName = TeamModel.Instance.IsPlayerLeader(bcc.m_nOid) ? "qi_02_03" : "qi_01_03";
                index++;
            }
        }

        for (int i = index; i < teamMemberList.Length; ++i)
        {
            //将队伍成员的信息清空，防止残留显示
            teamMemberList[i].bcc = null;
            NGUITools.SetActive(teamMemberList[i].icon.gameObject, false);
        }
    }

    /// <summary>
    /// Turns the player's direction into a UI rotation: direction 90 gives (-90 - 15) % 360 = -105
    /// degrees; C# % keeps the sign of the left side. The arrow is placed with the same conversion
    /// as every marker.
    /// </summary>
    private void RefeshSelfArrow()
    {
        if (null != littleArrow)
        {
            littleArrow.rotation = Quaternion.Euler(0f, 0f, (-PersonControl.Instance.GetDirection() - 15) % 360);
            littleArrow.localPosition = new Vector3(GetPosXOnMiniMap(PersonControl.Instance.GetPosition().x, realXSize, maxSize), GetPosYOnMiniMap(PersonControl.Instance.GetPosition().z, realYSize, maxSize), 0);
        }
    }

    /// <summary>
    /// Position is truncated toward zero to integers; the label reads "x, z" and is rebuilt only
    /// when either value changes.
    /// </summary>
    private void RefeshPosLabel()
    {
        UILabel temp = FindSubObject<UILabel>(mMapPositionLabel);
        if (null != temp)
        {
            int x = (int)PersonControl.Instance.GetPosition().x;
            int y = (int)PersonControl.Instance.GetPosition().z;
            if (x != _LastPosX || y != _LastPosY)
            {
                _SB.Length = 0;
                _SB.Append(x).Append(", ").Append(y);

                temp.text = _SB.ToString();

                _LastPosX = x;
                _LastPosY = y;
            }
        }
    }

    /// <summary>
    /// Only in gang PK scenes; a marker whose player is null keeps its last position.
    /// </summary>
    private void RefreshGangMember()
    {
        if (CopySceneManager.Instance.IsGangPKScene())
        {
            foreach (KeyValuePair<int, MapManager.TargetInMap> temp in gangMemberList)
            {
                if (null == temp.Value)
                {
                    continue;
                }
                if (null != temp.Value.bcc)
                {
                    temp.Value.icon.transform.localPosition = new Vector3(GetPosXOnMiniMap(temp.Value.bcc.GetPosition().x, realXSize, maxSize), GetPosYOnMiniMap(temp.Value.bcc.GetPosition().z, realYSize, maxSize), 0);
                }
            }
        }
    }

    /// <summary>
    /// Only in manor scenes. An existing marker is shown only when the flag's new owner is not the
    /// local player, takes the flag's name as label, and is placed from the flag's scaled X and Z.
    /// </summary>
    private void RefreshGangManorFlagList()
    {
        if (CopySceneManager.Instance.IsGangManorScene())
        {
            for (int i = 0; i < GangManager.Instance.manorFlagArr.Length; ++i)
            {
                if (null != GangManager.Instance.manorFlagArr[i])
                {
                    // Manor markers are matched to manorFlagArr by index. A missing slot creates
                    // one marker, which is stored at the flag's index in the list. Flag coordinates are
                    // stored at 100 times world units, so they are scaled by 0.01.
                    if (gangManorFlagList.Count > i && null != gangManorFlagList[i])
                    {
                        if (null != gangManorFlagList[i])
                        {
                            if (null != PersonControl.Instance)
                            {
                                NGUITools.SetActive(gangManorFlagList[i].icon.gameObject, (GangManager.Instance.manorFlagArr[i].Newownerid != PersonControl.Instance.playerId));
                            }
                            if (null != gangManorFlagList[i].label)
                            {
                                gangManorFlagList[i].label.text = GangManager.Instance.manorFlagArr[i].Name;
                            }
                            gangManorFlagList[i].icon.transform.localPosition = new Vector3(GetPosXOnMiniMap(
                                GangManager.Instance.manorFlagArr[i].X * 0.01f, realXSize, maxSize), GetPosYOnMiniMap(GangManager.Instance.manorFlagArr[i].Z * 0.01f, realYSize, maxSize), 0);
                        }
                    }
                    else
                    {
                        // Example: for flag index 2 with an empty list, padding gives three nulls,
                        // last is 3, the new marker is appended at 3, copied to slot 2 and removed
                        // from 3. If no marker was appended the slot stays null and the next frame
                        // tries again.
                        while (gangManorFlagList.Count <= i)
                        {
                            gangManorFlagList.Add(null);
                        }
                        int last = gangManorFlagList.Count;
                        putGangMemberOnCurrentMap(null, MapManager.Enum_TargetType.GangManorFlag, GangManager.Instance.getManorFlagType(GangManager.Instance.manorFlagArr[i].GangId));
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
    /// Compares MapManager.Instance.lastChangeSceneCD with the player's VIP privilege value. When
    /// it is at or below that value, the label shows text 8510 in red for levels below 20 or 8503
    /// in green otherwise. Above it, the difference is formatted into text 8504; for example, a CD
    /// of 300 and a privilege of 60 show 240 through TimeStamp.GetFormatStrTime.
    /// </summary>
    private void RefeshTimeLabel()
    {
        UILabel temp = FindSubObject<UILabel>(mWorldTimeLabel);
        if (null != temp)
        {
            if (MapManager.Instance.lastChangeSceneCD <= VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILECE_WORLD_MAP_CD))
            {
                if (PersonControl.Instance.level < 20)
                {
                    temp.text = Config.GetDictionary(8510)._CN;
                    temp.color = Color.red;
                }
                else
                {
                    temp.text = Config.GetDictionary(8503)._CN;
                    temp.color = Color.green;
                }
                tipLabel.text = Config.GetDictionary(7062)._CN;
            }
            else
            {
                temp.text = string.Format(Config.GetDictionary(8504)._CN, TimeStamp.GetFormatStrTime(MapManager.Instance.lastChangeSceneCD - VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILECE_WORLD_MAP_CD)));
                temp.color = Color.red;
                tipLabel.text = Config.GetDictionary(7063)._CN;

            }
        }
    }

#region 对外同一构建同一处理的接口
    /// <summary>
    /// 在小地图上放置新的PK成员（敌我）
    /// </summary>
    /// <param name="bcc"></param>
    public static void PutGangMemberOnCurrentMap(SpritePlayer bcc, MapManager.GangFlagType flagType = MapManager.GangFlagType.Invaild)
    {
        // Nothing is stored or drawn unless flagType is valid and the scene is a gang PK or manor
        // scene; bcc must then be non-null. PK markers are keyed by m_nOid and manor markers by
        // modelId.
        int key = 0;
        MapManager.Enum_TargetType targetType = MapManager.Enum_TargetType.Invaild;
        if (flagType != MapManager.GangFlagType.Invaild && CopySceneManager.Instance.IsGangPKScene())
        {
            key = bcc.m_nOid;
            targetType = MapManager.Enum_TargetType.GangFlag;
        }
        else if (flagType != MapManager.GangFlagType.Invaild && CopySceneManager.Instance.IsGangManorScene())
        {
            key = bcc.modelId;
            targetType = MapManager.Enum_TargetType.GangManorFlag;
        }
        if (targetType != MapManager.Enum_TargetType.Invaild)
        {
            GangMember gangMember = new GangMember();
            gangMember.bcc = bcc;
            gangMember.targetType = targetType;
            gangMember.flagType = flagType;
            
            // A repeated key replaces the stored entry, so the table holds the latest registration
            // per key.
            if (gangMemberDic.ContainsKey(key))
            {
                gangMemberDic[key] = gangMember;
            }
            else
            {
                gangMemberDic.Add(key, gangMember);
            }

            // The open panel, if any, draws the marker at once; otherwise it appears on the next
            // Show.
            WorldMapPanel worldMapPanel = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
            if (null != worldMapPanel)
            {
                worldMapPanel.putGangMemberOnCurrentMap(bcc, targetType, flagType);
            }
        }
    }

    /// <summary>
    /// An unknown id is a no-op. The open panel's removal looks only in gangMemberList, the PK
    /// marker table.
    /// </summary>
    public static void DeleteGangMemberOnCurrentMap(int playerId)
    {
        if (gangMemberDic.ContainsKey(playerId))
        {
            gangMemberDic.Remove(playerId);
        }   //检查字典中是否有目标对象，若无则不作任何操作（此处的操作与上述的操作不相等）

        WorldMapPanel worldMapPanel = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
        if (null != worldMapPanel)
        {
            worldMapPanel.deleteGangMemberOnCurrentMap(playerId);
        }
    }

#endregion

    /// <summary>
    /// Uses the gang flag prefab for a valid flag type in a PK or manor scene, otherwise the plain
    /// map icon with the friend-player icon. Nothing happens outside those two scenes, or when bcc
    /// is null outside a manor flag. The icon is not positioned here; the per-frame refresh methods
    /// place it.
    /// </summary>
    private void putGangMemberOnCurrentMap(SpritePlayer bcc, MapManager.Enum_TargetType targetType, MapManager.GangFlagType flagType)
    {
        Transform map = FindSubObject<Transform>(mCurrentMapTexture);
        bool flag = false;
        bool flag1 = false;
        string pName = Panels.MapIcon;
        if (flagType != MapManager.GangFlagType.Invaild && CopySceneManager.Instance.IsGangPKScene())
        {
            flag = true;
            pName = Panels.MapGangFlag;
        }
        else if (flagType != MapManager.GangFlagType.Invaild && CopySceneManager.Instance.IsGangManorScene())
        {
            flag1 = true;
            pName = Panels.MapGangFlag;
        }
        if (CopySceneManager.Instance.IsGangPKScene()
            || CopySceneManager.Instance.IsGangManorScene())
        {
            if (null != bcc || flag1)
            {
                GameObject t1 = Resources.Load(pName) as GameObject;
                GameObject t = NGUITools.AddChild(map.gameObject, t1);
                if (null != t)
                {
                    MiniMapTarget target = t.GetComponent<MiniMapTarget>();
                    if (null != target)
                    {
                        if (flag)
                        {
                            target.SetIcon(flagType);
                        }
                        else if (flag1)
                        {
                            target.SetIcon(flagType);
                        }
                        else
                        {
                            target.SetIcon(GameDefines.CharType.FriendPlayer);
                        }

                        MapManager.TargetInMap temp = new MapManager.TargetInMap();
                        temp.bcc = bcc;
                        temp.icon = t.GetComponent<UISprite>();
                        temp.label = target.GetLabel();

                        // PK markers are tracked by m_nOid only if that key is new. Manor markers
                        // are appended to gangManorFlagList only when bcc is null, the case
                        // RefreshGangManorFlagList relies on.
                        switch (targetType)
                        {
                            case MapManager.Enum_TargetType.GangFlag:
                                if (!gangMemberList.ContainsKey(bcc.m_nOid))
                                {
                                    gangMemberList.Add(bcc.m_nOid, temp);
                                }
                                break;
                            case MapManager.Enum_TargetType.GangManorFlag:
                                if (null == bcc)
                                {
                                    gangManorFlagList.Add(temp);
                                }
                                break;
                            default :
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Destroys the marker's GameObject immediately and stops tracking it.
    /// </summary>
    private void deleteGangMemberOnCurrentMap(int playerId)
    {
        if (gangMemberList.ContainsKey(playerId))
        {
            if (null != gangMemberList[playerId].icon.gameObject)
            {
                DestroyImmediate(gangMemberList[playerId].icon.gameObject);
            }
            gangMemberList[playerId].bcc = null;
            gangMemberList.Remove(playerId);
        }
    }

    /// <summary>
    /// Runs after a 0.15 second wait, then walks plat ids 1 to Count, so ids past Count are never
    /// read and missing ids are skipped. Rows of other scenes are skipped. For the remaining rows,
    /// mapMark 1 gives both a map icon and a list entry, 2 only the icon, 3 only the entry, and
    /// values of 0 or less give nothing.
    /// </summary>
    private IEnumerator PutTargetOnCurrentMap()
    {
        yield return new WaitForSeconds(0.15f);
        UIGrid grid = FindSubObject<UIGrid>(mGrid);
        Transform currentMapTrans = FindSubObject<Transform>(mCurrentMapTexture);
        Dictionary<int, Plat> allPlat = DConfig.GetPlat();
        for (int i = 1; i <= allPlat.Count; ++i)
        {
            Plat plat_tbl = Config.GetPlat(i);
            if (null == plat_tbl)
            {
                continue;
            }
            if (plat_tbl.scenceId != SceneManager.Instance.CurrentSceneID)
            {
                continue;
            }
            if (plat_tbl.mapMark <= 0)
            {
                continue;
            }
            if (plat_tbl.mapMark == 1 || plat_tbl.mapMark == 2)
            {
                // pos is the text "x,y,z" in centimetres.
                int[] pos = DConfig.GetIntArray(plat_tbl.pos);
                // Only x and z are used; "1250,0,-300" gives world 12.5 and -3.
                PutOnMap(pos[0] * 0.01f, pos[2] * 0.01f, plat_tbl.iconName, currentMapTrans);

            }
            if (plat_tbl.mapMark == 1 || plat_tbl.mapMark == 3)
            {
                PutOnList(grid, plat_tbl);
            }
        }

        //在切换场景回来以后，将帮派成员标识在小地图上显示
        foreach (KeyValuePair<int, GangMember> dic in gangMemberDic)
        {
            putGangMemberOnCurrentMap(dic.Value.bcc, dic.Value.targetType, dic.Value.flagType);
        }

        // The grid is repositioned and the scroll view reset only after all list items and gang
        // markers have been added.
        grid.repositionNow = true;
        UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// The icon is positioned and given its sprite only when the prefab has a MiniMapTarget;
    /// otherwise it stays at its default position.
    /// </summary>
    private void PutOnMap(float posX, float posZ, string iconName, Transform parent)
    {
        GameObject prefab = Resources.Load(Panels.MapIcon) as GameObject;
        GameObject newIcon = NGUITools.AddChild(parent.gameObject, prefab);
        MiniMapTarget miniMapTarget = newIcon.GetComponent<MiniMapTarget>();
        if (null != miniMapTarget)
        {
            newIcon.transform.localPosition = new Vector3(GetPosXOnMiniMap(posX, realXSize, maxSize), GetPosYOnMiniMap(posZ, realYSize, maxSize), 0);
            miniMapTarget.SetIcon(iconName);
        }
    }

    /// <summary>
    /// Adds one list item per plat row; the item fills its own text from the row.
    /// </summary>
    private void PutOnList(UIGrid grid, Plat plat_tbl)
    {
        GameObject prefab = Resources.Load(Panels.WorldMapItem) as GameObject;
        GameObject newIcon = NGUITools.AddChild(grid.gameObject, prefab);
        MapNpcItem mapItem = newIcon.GetComponent<MapNpcItem>();
        if (null != mapItem)
        {
            mapItem.SetDiscribeInfo(plat_tbl);
        }
    }

    /// <summary>
    /// World to minimap: with realXSize 108, _XSize 12 and maxSize 390, world x 12 gives -195, 66
    /// gives 0 and 120 gives 195.
    /// </summary>
    private float GetPosXOnMiniMap(float pos, float realXSize, float maxSize)
    {
        return (-maxSize / 2) + (pos - _XSize) * maxSize / realXSize;
    }

    private float GetPosYOnMiniMap(float pos, float realYSize, float maxSize)
    {
        return (-maxSize / 2) + (pos - _YSize) * maxSize / realYSize;
    }

    /// <summary>
    /// Minimap to world, the inverse of GetPosXOnMiniMap: with the same numbers, local 0 gives 195
    /// * 108 / 390 + 12 = 66.
    /// </summary>
    private float GetPlayerXPos(float pos, float realXSize, float maxSize)
    {
        return (pos + maxSize / 2) * realXSize / maxSize + _XSize;
    }

    private float GetPlayerYPos(float pos, float realYSize, float maxSize)
    {
        return (pos + maxSize / 2) * realYSize / maxSize + _YSize;
    }

    /// <summary>
    /// Casts down from y 100 for at most 100 units against the terrain layer, so only ground
    /// between heights 0 and 100 is found; a hit is raised by 0.1.
    /// </summary>
    private float AutoCalHeight(float posx, float posz)
    {//射线检测计算角色放置在地面的高度
        Ray detectRay = new Ray(new Vector3(posx, 100, posz), Vector3.down);
        RaycastHit hit;
        if (Physics.Raycast(detectRay, out hit, 100, 1 << LayerMask.NameToLayer(GameDefines.LayerTerrain)))
        {
            return (hit.point + Vector3.up * 0.1f).y;
        }
        return PersonControl.Instance.GetDirection();
    }

    /// <summary>
    /// Closing unloads the panel, which runs UnLoad's cleanup.
    /// </summary>
    private void OnCLoseBtnClick(GameObject button)
    {
        UnLoad(Panels.WorldMapPanel);
    }

    /// <summary>
    /// Switches groups and title without changing currentShowType.
    /// </summary>
    private void OnCurrentBtnClick(GameObject button)
    {
        NGUITools.SetActive(WorldMap.gameObject, false);
        NGUITools.SetActive(CurrentMap.gameObject, true);
        FindSubObject<UISprite>(mTitle).spriteName = curTitleName;
    }

    private void OnWorldBtnClick(GameObject button)
    {
        NGUITools.SetActive(WorldMap.gameObject, true);
        NGUITools.SetActive(CurrentMap.gameObject, false);
        FindSubObject<UISprite>(mTitle).spriteName = worldTitleName;
    }

    /// <summary>
    /// Opens the change-line panel only when a line id is set and that panel is not already
    /// present; otherwise shows tip 8512 in red.
    /// </summary>
    private void OnChangeLineBtnClick(GameObject button)
    {
        if (SceneManager.Instance.CurrentLineId > 0)
        {
            if (UIControl.GetPanel(Panels.ChangeLinePanel) == null)
            {
                UIControl.Instance.Init(UIControl.SecendLevelUIType.ChangeLinePanel);
                UIControl.Instance.PanelManager.GetPanel(Panels.ChangeLinePanel).Show();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8512)._CN, Color.red);
        }
    }

    /// <summary>
    /// 本地同一份资源，对外提供同一处理的接口，GangtruckWorld是UI资源，Panels.MapIcon是UI资源
    /// 开/关帮战/守卫帮战镖车UI都调用此接口，
    /// </summary>
    private void putGangTruckTargetOnMap()
    {
        // At most one truck marker exists, and only while this panel is open. It is created under
        // the map texture and stays at its default position until refeshGangTruckPos moves it.
        if (null != gangTruckWorld)
        {
            return;
        }
        if (null == UIControl.GetPanel(Panels.WorldMapPanel))
        {
            return;
        }

        GameObject prefab = Resources.Load(Panels.MapIcon) as GameObject;
        Transform currentMapTrans = FindSubObject<Transform>(mCurrentMapTexture);

        gangTruckWorld = NGUITools.AddChild(currentMapTrans.gameObject, prefab);
        if(null != gangTruckWorld)
        {
            MiniMapTarget target = gangTruckWorld.GetComponent<MiniMapTarget>();
            if (null != target)
            {
                target.SetGangTruckIcon();
            }
        }

    }

    /// <summary>
    /// After DestroyImmediate, Unity's overloaded null comparison treats the field as null, so a
    /// later put creates a new marker.
    /// </summary>
    private void deleteGangTruckTargetOnMap()
    {
        DestroyImmediate(gangTruckWorld);
    }

    /// <summary>
    /// Converts the truck's world x and z with the same scale as every other marker; ignored when
    /// no truck marker exists.
    /// </summary>
    private void refeshGangTruckPos(float PosX, float PosZ)
    {
        if (null == gangTruckWorld)
        {
            return;
        }
        
        gangTruckWorld.transform.localPosition = new Vector3(GetPosXOnMiniMap(PosX, realXSize, maxSize), GetPosYOnMiniMap(PosZ, realYSize, maxSize), 0);
    }

    /// <summary>
    /// The static wrappers act only when the panel is open; they do nothing otherwise.
    /// </summary>
    public static void PutGangTruckTargetOnMap()
    {
        WorldMapPanel worldMapPanel = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
        if (null != worldMapPanel)
        {
            worldMapPanel.putGangTruckTargetOnMap();
        }
    }

    public static void DeleteGangTruckTargetOnMap()
    {
        WorldMapPanel worldMapPanel = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
        if (null != worldMapPanel)
        {
            worldMapPanel.deleteGangTruckTargetOnMap();
        }
    }

    public static void RefeshGangTruckPos(float PosX, float PosZ)
    {
        WorldMapPanel worldMapPanel = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
        if (null != worldMapPanel)
        {
            worldMapPanel.refeshGangTruckPos(PosX, PosZ);
        }
    }
}
