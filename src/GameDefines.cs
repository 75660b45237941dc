/*
 * Holds the client's shared constants: Animator parameter hashes, text length limits, scene and
 * layer names, string keys, per-profession and per-sex resource tables, label colour sets, status
 * bit flags, config key strings and ids, and the nested enums and constant classes that other code
 * switches on. The file has no methods. The static fields get their values when the class is first
 * used, so the hashes are computed and `LocalFileName` is built from
 * `Application.persistentDataPath` at that moment. Most static fields are public and not readonly,
 * so any code can reassign them. The [profession, sex] tables leave row 0 empty, so a
 * `ProfessionType` value from 1 to 4 picks a row directly and a `SexType` value (Male 0, Female 1)
 * picks the column.
 */
using System;
using UnityEngine;

public class GameDefines
{
    /// <summary>
    /// `Animator.StringToHash` runs once per name here, and callers pass the resulting int ids to
    /// the Animator in place of strings. Renaming a parameter or state in an animator controller
    /// needs the matching string changed here. Otherwise the hash matches nothing.
    /// </summary>
    public static int HASH_FIGHT = Animator.StringToHash("fight");
    public static int HASH_IDLE = Animator.StringToHash("idle");
    public static int HASH_RUN = Animator.StringToHash("run");
    public static int HASH_RIDE = Animator.StringToHash("ride");
    public static int HASH_DEAD = Animator.StringToHash("dead");
    public static int HASH_DIZZ = Animator.StringToHash("dizz");
    public static int HASH_SKILL = Animator.StringToHash("skill");
    public static int HASH_SHOW = Animator.StringToHash("show");
    public static int HASH_RELAX = Animator.StringToHash("relax");
    public static int HASH_HIT = Animator.StringToHash("hit");
    public static int HASH_MUSIC = Animator.StringToHash("music");
    public static int HASH_DAZUO = Animator.StringToHash("dazuo");
    public static int HASH_SATANG = Animator.StringToHash("satang");
    public static int HASH_ZUOYI = Animator.StringToHash("zuoyi");
    public static int HASH_DRINK = Animator.StringToHash("drink");
    /// <summary>
    /// These dotted names (`"skill.skillNN"`) are full state paths. Their hashes are the form
    /// compared with a state's full path hash, not its short name hash, which is what the short
    /// `HASH_*` names above give.
    /// </summary>
    public static int HASH_SKILL_01_FULL = Animator.StringToHash("skill.skill01");
    public static int HASH_SKILL_02_FULL = Animator.StringToHash("skill.skill02");
    public static int HASH_SKILL_03_FULL = Animator.StringToHash("skill.skill03");
    public static int HASH_SKILL_04_FULL = Animator.StringToHash("skill.skill04");
    public static int HASH_SKILL_05_FULL = Animator.StringToHash("skill.skill05");
    public const int MAX_CHAR = 3;
    /// <summary>
    /// The length bounds are uint. Comparing one with an int such as `string.Length` promotes both
    /// to long, so the comparison stays correct without a cast.
    /// </summary>
    public const uint ACCOUNT_LEN_MAX = 20;
    public const uint ACCOUNT_LEN_MIN = 6;
    public const uint GAMENAME_LEN_MAX = 12;
    public const uint GAMENAME_LEN_MIN = 4;
    public const uint CHAT_LEN_MAX = 200;
    public const uint MAIL_LEN_MAX = 500;
    public const int AUTO_SKILL_OPEN_LEVEL = 2;
    public const int AUTO_DRUG_OPEN_LEVEL = 5;
    public const string LaunchSceneName = "LaunchScene";
    public const string LoadingSceneName = "LoadingScene";
    public const string LoginSceneName = "GJ_Scene_login";
    /// <summary>
    /// These ids repeat `DefaultMeshResIDArr` row by row. QingMing gives 1/5, YuMo 6/2, PoJun 3/7
    /// and XuanJi 8/4, so a change here must be made there too.
    /// </summary>
    public const int QingMingResID_Male = 1;
    public const int YuMoResID_Male = 6;
    public const int PoJunResID_Male = 3;
    public const int XuanJiResID_Male = 8;
    public const int QingMingResID_Female = 5;
    public const int YuMoResID_Female = 2;
    public const int PoJunResID_Female = 7;
    public const int XuanJiResID_Female = 4;
    /// <summary>
    /// Each login id is the matching in-game id plus 90 (0x5a). For example, QingMing male 1
    /// becomes 0x5b (91) and YuMo female 2 becomes 0x5c (92). The eight values 91 to 98 are each
    /// used once.
    /// </summary>
    public const int QingMingResID_Login_Male = 0x5b;
    public const int YuMoResID_Login_Male = 0x60;
    public const int PoJunResID_Login_Male = 0x5d;
    public const int XuanJiResID_Login_Male = 0x62;
    public const int QingMingResID_Login_Female = 0x5f;
    public const int YuMoResID_Login_Female = 0x5c;
    public const int PoJunResID_Login_Female = 0x61;
    public const int XuanJiResID_Login_Female = 0x5e;
    /// <summary>
    /// These layer names and the numeric `LAYER` enum below describe some of the same layers
    /// (Terrain, NGUI, AirBall, NPC, UIModel). Both must agree with the project's layer settings.
    /// </summary>
    public static string LayerDefault = "Default";
    public static string LayerTerrain = "Terrain";
    public static string LayerNGUI = "NGUI";
    public static string LayerAirBall = "AirBall";
    public static string LayerNPC = "NPC";
    public static string LayerNoSupportTouch = "NoSupportTouch";
    public static string LayerEnemy = "Enemy";
    public static string LayerModel = "Model";
    public static string LayerUIModel = "UIModel";
    public static string LayerEffect = "Effect";
    public static string LayerHigherUI = "HigherUI";
    public static string UserName = "username";
    public static string Password = "password";
    /// <summary>
    /// Unlike the neighbouring key strings, these two are static readonly, so they cannot be
    /// reassigned after the class is initialised.
    /// </summary>
    public static readonly string QuickAccount = "QuickAccount";
    public static readonly string QuickPasswd = "QuickPasswd";
    public static string ServerId = "serverId";
    public static string ServerIdEx = "serverIdEx";
    public static string HisServerId = "HisServerId";
    public static string IsSavePswd = "IsSavePswd";
    public static string SavedRoleInde = "RoleIndex";
    public static string SavePKMode = "PlayerPKMode";
    public static string CampNameIndex = "camp_name";
    public static string NoticeFlag = "NoticeFlag";
    public static string NoticeVersion = "NoticeVersion";
    public static string EnterGameFlag = "EnterGameFlag";
    public static string SavedTipUnLockWing = "UnLockWing";
    public static string OpenSevenDayActTime = "OpenSevenDayActTime";
    /// <summary>
    /// The array has five entries with null at index 0, so `ProfessionName[(int)profession]` works
    /// for values 1 to 4. `ProfessionType.Default` (0) yields null, which callers must handle.
    /// </summary>
    public static string[] ProfessionName = new string[5] { null, "弈剑", "翎羽", "虎豹骑", "云麓" };
    /// <summary>
    /// Array bounds for [profession, sex] tables: ProfessionType.Total and SexType.Total.
    /// </summary>
    public const int MaxProfessionNum = (int)ProfessionType.Total;
    public const int MaxSexNum = (int)SexType.Total;
    /// <summary>
    /// This is a 5 x 2 table matching `MaxProfessionNum` x `MaxSexNum`, and row 0 is null. For
    /// example, `ProfessionHeadIcon[2, 1]` is `"yumoGirl_icon"`. The row order QingMing, YuMo,
    /// PoJun, XuanJi is the same in every [profession, sex] table here.
    /// </summary>
    public static string[,] ProfessionHeadIcon = new string[,] { { null, null }, { "qingmingBoy_icon", "qingmingGirl_icon" }, { "yumoBoy_icon", "yumoGirl_icon" }, { "pojunBoy_icon", "pojunGirl_icon" }, { "xuanjiBoy_icon", "xuanjiGirl_icon" } };
    /// <summary>
    /// Both columns of each row hold the same item id, so each profession's default weapon does not
    /// depend on sex. Row 0 is all zeros.
    /// </summary>
    public static int[,] DefaultWeaponItemIDArr = new int[,] { { 0, 0 }, { 210000, 210000 }, { 220000, 220000 }, { 230000, 230000 }, { 240000, 240000 } };
    public static int[,] DefaultClothResIDArr = new int[,] { { 0, 0 }, { 45100, 45500 }, { 45600, 45200 }, { 45300, 45700 }, { 45800, 45400 } };
    /// <summary>
    /// Each cell equals the matching `*ResID_Male`/`*ResID_Female` constant above. For example,
    /// `DefaultMeshResIDArr[2, 0]` is 6, which is `YuMoResID_Male`.
    /// </summary>
    public static int[,] DefaultMeshResIDArr = new int[,] { { 0, 0 }, { 1, 5 }, { 6, 2 }, { 3, 7 }, { 8, 4 } };
    /// <summary>
    /// The array holds thirteen entries, and the first is 0.
    /// </summary>
    public static int[] WeaponEffectResId = new int[] { 0, 1375, 1381, 1382, 1394, 1376, 1390, 1392, 1395, 1377, 1391, 1393, 1380 };
    /// <summary>
    /// The array holds nine entries. The colours are 0 to 1 fractions written as byte/255 values;
    /// for example, 0.1254902 is 32/255. Entries 2, 5 and 7 have equal arguments, as do entries 4
    /// and 6 and entries 3 and 8. Each is still a separate object, so editing one entry leaves its
    /// twins unchanged.
    /// </summary>
    public static LabelData[] NameLabelArr = new LabelData[] { new LabelData(false, true, new Color(0.003921569f, 0.1254902f, 0.59607846f, 1f), UnityEngine.Color.white, UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(0.09411765f, 0.67058825f, 0.79607844f, 1f), new Color(0.03529412f, 0.20392157f, 0.33333334f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(1f, 0f, 0f, 1f), new Color(0.33333334f, 0.09803922f, 0.0627451f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(0.684f, 0.87058824f, 0.02745098f, 1f), new Color(0.076f, 0.2784314f, 0.105882354f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(0.952f, 0.8666667f, 0.16470589f, 1f), new Color(0.828f, 0.49803922f, 0.07450981f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(1f, 0f, 0f, 1f), new Color(0.33333334f, 0.09803922f, 0.0627451f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(0.952f, 0.8666667f, 0.16470589f, 1f), new Color(0.828f, 0.49803922f, 0.07450981f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(1f, 0f, 0f, 1f), new Color(0.33333334f, 0.09803922f, 0.0627451f, 1f), UnityEngine.Color.white, UnityEngine.Color.white), new LabelData(false, true, new Color(0.684f, 0.87058824f, 0.02745098f, 1f), new Color(0.076f, 0.2784314f, 0.105882354f, 1f), UnityEngine.Color.white, UnityEngine.Color.white) };
    /// <summary>
    /// The array holds five entries. The first four differ only in the last colour. The last entry
    /// has a yellow first colour (1, 1, 0) and red as its last.
    /// </summary>
    public static LabelData[] TitleLabelArr = new LabelData[] { new LabelData(true, true, Color.white, Color.black, UnityEngine.Color.white, new Color(0.81960785f, 0.972549f, 0.83137256f, 1f)), new LabelData(true, true, Color.white, Color.black, UnityEngine.Color.white, new Color(0f, 0.70980394f, 1f, 1f)), new LabelData(true, true, Color.white, Color.black, UnityEngine.Color.white, new Color(0.81960785f, 0f, 1f, 1f)), new LabelData(true, true, Color.white, Color.black, UnityEngine.Color.white, new Color(1f, 0.83137256f, 0.1254902f, 1f)), new LabelData(true, true, new Color(1f, 1f, 0f, 1f), Color.black, UnityEngine.Color.white, new Color(1f, 0f, 0f, 1f)) };
    /// <summary>
    /// The six world positions all have y = 11. The first three lie near z = 72, with x rising from
    /// 39 to 77. The last three lie near z = 188, with x falling from 76 to 38.
    /// </summary>
    public static Vector3[] GangDoorPosArr = new Vector3[] { new Vector3(39.16f, 11f, 71.93f), new Vector3(58.35f, 11f, 71.77f), new Vector3(77.14f, 11f, 71.61f), new Vector3(75.98f, 11f, 188.47f), new Vector3(57.61f, 11f, 188.11f), new Vector3(38.52f, 11f, 188f) };
    /// <summary>
    /// `MinMoveDisSqr` (0.36) is this value squared (0.6 x 0.6). A `sqrMagnitude` below 0.36 is the
    /// same test as a distance below 0.6, without a square root.
    /// </summary>
    public const float AllowPositonDis = 0.6f;
    public const float AllowDirDis = 15f;
    public const float JoyStickMovePerTIck = 0.5f;
    public const float MinMoveDisSqr = 0.36f;
    public const float NormalMonsterDeadRemoveDelay = 1.5f;
    public const float BossMonsterDeadRemoveDelay = 0.4f;
    public const float BossDeadSlowTimeRate = 0.2f;
    public const int HitDemageTimeOutStamp = 10;
    public const float MaxClientPositionDis = 100f;
    public const float SkillNullUseDis = 9f;
    public const float MaxSoundPlayerInAE_Sound = 10f;
    public const string default_beast_show = "default_beast_show";
    public const string skill_open_level = "skill_open_level";
    /// <summary>
    /// This is the nearest float to one third.
    /// </summary>
    public const float BMGvolumnUpRate = 0.33333334f;
    public const int PlayerGuideSceneID = 1;
    /// <summary>
    /// Every icon path except `NpcIconPath` ends in '/'. Joining a file name onto `NpcIconPath`
    /// needs a separator added.
    /// </summary>
    public const string ItemIconPath = "Textures/ItemIcon/";
    public const string TreasureIconPath = "Textures/ItemIcon/Treasure/";
    public const string GemIconPath = "Textures/ItemIcon/Gem/";
    public const string CardIconPath = "Textures/ItemIcon/Card/";
    public const string TitleIconPath = "Textures/TitleIcon/";
    public const string NpcIconPath = "Textures/NpcIcon";
    public const string FashionIconPath = "Textures/FashionIcon/";
    public const string RmbBagIconPath = "Textures/RmbBag/";
    public const int SOUL_MAX_NUMBER = 15;
    public const int SOUL_MAX_SKILLNUM = 6;
    /// <summary>
    /// The soul attribute ids run from 1 to 5, and `SOUL_ATTR_NUM` is 5. An array of
    /// `SOUL_ATTR_NUM` slots is therefore indexed by id - 1.
    /// </summary>
    public const int SOUL_ATTR_HP = 1;
    public const int SOUL_ATTR_MP = 2;
    public const int SOUL_ATTR_ATTACK = 3;
    public const int SOUL_ATTR_PHYDEF = 4;
    public const int SOUL_ATTR_MAPDEF = 5;
    public const int SOUL_DEF_NUMBER = 0x20;
    public const int SOUL_ATTR_NUM = 5;
    public const int SOUL_POS_FIGHT = 100;
    public const int SOUL_POS_REST = 0;
    public const float SOUL_FIGHT_RATE = 1f;
    public const float SOUL_DEFENCE_RATE = 1f;
    public const int SOUL_DEFENCE_PANEL_LEVEL = 30;
    public const int SOUL_SHOP_PANEL_LEVEL = 30;
    public const float SOUL_LEVELUP_ATTR_FACTOR = 0.05f;
    public const float SOUL_GRADE_FACTOR = 1f;
    public const int SOUL_DEFPOS_ACTIVE_YB_FIRE = 800;
    /// <summary>
    /// 0x12c0 is 4800, six times the 800 of the fire position.
    /// </summary>
    public const int SOUL_DEFPOS_ACTIVE_YB_EARTH = 0x12c0;
    public const int GCCommonDataType_SoulPower = 1;
    public const int GCCommonDataType_ResetCD = 2;
    public const float CHANGE_SOUL_CD0_CLIENT = 1f;
    public const float CHANGE_SOUL_CD1_CLIENT = 20f;
    public const int FIGHT_CAMP_SHUSHAN = 1;
    public const int FIGHT_CAMP_KUNLUN = 2;
    public const int FIGHT_CAMP_DEFAULT = 3;
    public const int FIGHT_CAMP_ROBOT = 5;
    /// <summary>
    /// Values of a sprite's RoleType, which follow the server object types (Enum_ObjType): 4 NPC or
    /// monster, 6 player. The hero's own RoleType is 6 as well (SequenceManager tells it apart by
    /// playerId), so RoleType_SelfPlayer equals RoleType_Player.
    /// </summary>
    public const int RoleType_Enemy = 4;
    public const int RoleType_Player = 6;
    public const int RoleType_SelfPlayer = 6;
    /// <summary>
    /// The three camp values are signed, so the sign alone tells the attitude: above 0 is friendly,
    /// 0 is neutral and below 0 is hostile.
    /// </summary>
    public const int CAMP_FRIENDLY = 1;
    public const int CAMP_NEUTRAL = 0;
    public const int CAMP_HOSTILE = -1;
    /// <summary>
    /// `UI_COLOR_TAIL` is 9000. The colour ids `0x2332` to `0x2337` are the consecutive values 9010
    /// to 9015.
    /// </summary>
    public const int UI_COLOR_TAIL = 0x2328;
    public const int UI_COLOR_RED = 0x2332;
    public const int UI_COLOR_GREEN = 0x2333;
    public const int UI_COLOR_YELLOW = 0x2334;
    public const int UI_COLOR_WHITE = 0x2335;
    public const int UI_COLOR_BLACK = 0x2336;
    public const int UI_COLOR_GRAY = 0x2337;
    public static string GM = "@@GM";
    public static string GMBackToBirth = "@@GMBackToBirth";
    public static string GMMoveTo = "@@GMMoveTo";
    /// <summary>
    /// The path is built once, when the class is first touched, from Unity's per-app writable data
    /// folder.
    /// </summary>
    public static string LocalFileName = (Application.persistentDataPath + "/PlayerInfo.txt");
    /// <summary>
    /// The array holds fourteen bone names. Indexes 2 and 3 hold the same name, so a lookup by name
    /// such as `Array.IndexOf` returns 2.
    /// </summary>
    public static readonly string[] BoneNameDef = new string[] { "bone_Root", "jiaoxiaguangquandian", "shentishoujidian", "shentishoujidian", "toudingzhuangtaidian", "zuoshouwuqiguadian", "youshouwuqiguadian", "youshouwuqidian", "wuqitexiaodian", "beibuchibangguadian001", "zhuangtaitiaoguadian", "youyantexiaodian", "zuoyantexiaodian", "toubutexiaodian" };
    public static int effectOnFootResID = 1259;
    /// <summary>
    /// These are root object names in the scene hierarchy, prefixed 0 to 7 and 9. The
    /// `DynamicObj_*` names below use the prefixes _0 to _4 and _6 to _9.
    /// </summary>
    public static string CameraRoot = "0_CameraRoot";
    public static string UIRoot = "1_UI Root";
    public static string Environment = "2_Environment";
    public static string Terrain = "3_Terrain";
    public static string NPC = "4_NPC";
    public static string Effects = "5_Effects";
    public static string Gizmos = "6_Gizmos";
    public static string Misc = "7_Misc";
    public static string Test = "9_Test";
    public static string DynamicObj_Player = "_0_Player";
    public static string DynamicObj_RealTime = "_1_RealTime";
    public static string DynamicObj_NetWork = "_2_NetWork";
    public static string DynamicObj_GameTimer = "_3_GameTimer";
    public static string DynamicObj_SceneManager = "_4_SceneManager";
    public static string DynamicObj_NPC = "_6_NPC";
    public static string DynamicObj_Effects = "_7_Effects";
    public static string DynamicObj_Gizmos = "_8_Gizmos";
    public static string DynamicObj_Misc = "_9_Misc";
    public static string DynamicObj_NPC_Friend = "NPC_Friend";
    public static string DynamicObj_NPC_Enemy = "NPC_Enemy";
    public static string DynamicObj_NPC_Dummy = "NPC_Dummy";
    public const int CollectionDuringTime = 2;
    public const int CollectionDragonTime = 5;
    public const int CollectTreasureDuringTime = 3;
    public const int CollectGangBoxTime = 20;
    public const string MISSION_INIT_ID = "init_mission";
    /// <summary>
    /// Each value is one bit, from 1 &lt;&lt; 0 up to 1 &lt;&lt; 16, so statuses are combined with
    /// | and tested with &amp;. For example, dead and riding is 0x4 | 0x10 = 0x14, and `(status
    /// &amp; ROLE_STATUS_POS_RIDE) != 0` is true for it. `HeroStatus.INVISIBLE` takes 1 &lt;&lt;
    /// 17.
    /// </summary>
    public const int ROLE_STATUS_POS_NORMAL = 1;
    public const int ROLE_STATUS_POS_SKILL = 2;
    public const int ROLE_STATUS_POS_DEAD = 4;
    public const int ROLE_STATUS_POS_DIZZ = 8;
    public const int ROLE_STATUS_POS_RIDE = 0x10;
    public const int ROLE_STATUS_POS_SOUL = 0x20;
    public const int ROLE_STATUS_POS_MISSION = 0x40;
    public const int ROLE_STATUS_POS_GOD = 0x80;
    public const int ROLE_STATUS_POS_OPERA = 0x100;
    public const int ROLE_STATUS_POS_FIGHT = 0x200;
    public const int ROLE_STATUS_POS_SKILL_CACHE = 0x400;
    public const int ROLE_STATUS_POS_STONE = 0x800;
    public const int ROLE_STATUS_POS_MUSIC = 0x1000;
    public const int ROLE_STATUS_POS_DAZUO = 0x2000;
    public const int ROLE_STATUS_POS_DRINK = 0x4000;
    public const int ROLE_STATUS_POS_SATANG = 0x8000;
    public const int ROLE_STATUS_POS_ZUOYI = 0x10000;
    /// <summary>
    /// Unlike the `ROLE_STATUS_POS_*` bits, these are plain indexes 0 to 3. `OBJ_STATUS_NUM` (4) is
    /// their count, sized for an array indexed by them.
    /// </summary>
    public const int OBJ_STATUS_COMBAT = 0;
    public const int OBJ_STATUS_DIZZ = 1;
    public const int OBJ_STATUS_RIDE = 2;
    public const int OBJ_STATUS_SOUL = 3;
    public const int OBJ_STATUS_NUM = 4;
    public const int KILLER_KILLPOINT_NUM = 1;
    public const int HITBACK_MAX_COUNT = 10;
    public const int HITBACK_TIME = 120;
    public const int NAMELABEL_EFFECT_TIME = 20;
    public const string ELEMENT_ATTR_OPEN_LEVEL = "element_attr_open_level";
    /// <summary>
    /// 0x3e8 is 1000, the same value as `BaseHurtValue`.
    /// </summary>
    public const int CHAR_MAX_RAGE = 0x3e8;
    public const int BaseHurtValue = 0x3e8;
    public const int AddFriendSuccessSoundID = 30210;
    public const int ChangeWeaponSoundID = 30211;
    public const int ChangeEquipSoundID = 30238;
    public const int UseItemSoundID = 30242;
    public const int UseDrugSoundID = 30239;
    public const int EnterGameSoundID = 30212;
    public const string BindBankMoney = "[sys绑定元宝sys]";
    public const string BankMoney = "[sys元宝sys]";
    public const string ChoseInheritPath = "Textures/Equip/choseInherit";
    public const string JianDanQinXin_Const = "jian_dan_qin_xin";
    public const int JianDanQinXin_CountDownSecond = 10;
    public const int JianDanQinXin_SceneNpcID = 11011014;
    public const int JianDanQinXin_TeammateIdIndex = 3;
    public const int UseItemFailedCode_Slient = 300643;
    public const string JieYiJinLan_Const = "jie_yi";
    public const int jieYiCountDownSeconds = 20;
    public const int JieYiName1Length = 2;
    public const int JieYiName2Length = 1;
    public const int JieYiName3Length = 2;
    public const int JieYiSubNameLength = 2;
    public const string Marriage_Const = "marriage";
    public const string Wedding_Order_Const = "wedding_order";
    public const string Wedding_Time_Const = "wedding_step_time";
    public const string Wedding_Couple_Firework_Const = "wedding_couple_firework";
    public const string Wedding_Cost_Guest_Const = "wedding_cost_guest";
    public const string Wedding_Couple_Firework_Effect_Const = "wedding_couple_firework_effect";
    public const string Wedding_Couple_Candy_Money = "wedding_couple_candy";
    public const string Wedding_Couple_Vote_Const = "wedding_vote";
    public const string Wedding_Couple_Movies_Const = "wedding_movies";
    /// <summary>
    /// 0xd5 is 213.
    /// </summary>
    public const int weddingCopySceneID = 0xd5;
    public const string Mission_Collect_Better = "mission_collect_better";
    public const string ChaoDu_Const = "chao_du";
    public const string ChaoDu_Const_2 = "chao_du_2";
    public const int Max_Strength_Level = 30;
    public const int Max_Star_Level = 20;
    public const int MaxRandAttrCount = 6;
    public const int EquipAuthenItemID = 702004;
    public const int EquipWashItemID = 702005;
    public const int EquipWashItemCount = 1;
    public const int EquipWashLockItemID = 702006;
    public const string EquipWash_Const = "equip_wash";
    public const float Change_Page_Value = 0.03f;
    public const int TrackingEnemyItemID = 710005;
    public const string DailyMissionFinishQualityConst = "daily_mission_finish_quality_ratio";
    public const string DailyMissionFinishSubTypeConst = "daily_mission_finish_subtype_ratio";
    public const string DailyMissionBaseCfg = "daily_mission_base";
    public const string DailyMissionQualityRatio = "daily_mission_quality_ratio";
    public const string DailyMissionSubtypeRatio = "daily_mission_subtype_ratio";
    public const int XingWenId = 906001;
    public const int dianJingId = 906002;
    public const int liaoZhaiId = 906003;
    public const string ExamInfo = "ExamInfo";
    public const string BonfireParty = "BonfireParty";
    public const string Drink = "Drinks";
    public const string Load_Exp_Daily = "load_exp_daily";
    public const int RewardRatioBase = 100;
    public const int GoldID = 100001;
    /// <summary>
    /// 0x186a5 is 100005, four above `GoldID` (100001).
    /// </summary>
    public const int ExpID = 0x186a5;
    public const string worldboss = "worldboss";
    public const string relive_worldboss = "relive_worldboss";
    public const string world_boss_time = "world_boss_time";
    /// <summary>
    /// `Audio_GetNormalSkill` has the same id as `Audio_NewPlayer_AttackSkill` (38003), so both
    /// play the same sound.
    /// </summary>
    public const int Audio_NewPlayer_AttackNormal = 38002;
    public const int Audio_NewPlayer_AttackSkill = 38003;
    public const int Audio_NewPlayer_SoulSkill = 38004;
    public const int Audio_CommitMission = 38006;
    public const int Audio_NewEquip = 38007;
    public const int Audio_MissionItem = 38008;
    public const int Audio_GetNormalSkill = 38003;
    public const int Audio_AutoMode = 38010;
    /// <summary>
    /// The array holds seven entries, with 0 at index 0.
    /// </summary>
    public static int[] TitleTypeName = new int[] { 0, 302309, 302310, 302311, 302312, 302313, 302321 };
    /// <summary>
    /// The three values are 8400, 8401 and 8402.
    /// </summary>
    public static int[] campTypeArray = new int[] { 0x20d0, 0x20d1, 0x20d2 };
    public const string Reward_Open_Level_Const = "reward_open_level";
    /// <summary>
    /// The four ids are 44 to 47. `activity_category_daily` holds 44 as a separate field, so
    /// changing the array's first element does not change it.
    /// </summary>
    public static int[] activity_category_ids = new int[] { 0x2c, 0x2d, 0x2e, 0x2f };
    public const string Gem_Const = "gem";
    public static int activity_category_daily = 0x2c;
    public const int team_auto_fight_copy_id = -1;
    public const int dragn_id = 40;
    /// <summary>
    /// 0x33 is 51, one below `SceneId.SCENE_GANGMANOR` (52).
    /// </summary>
    public const int gang_boss_scene_id = 0x33;
    public static int[] copy_category_ids = new int[] { 11, 13 };
    public const string weekly_mission = "weekly_mission";
    public static string FashionConst = "fashion";
    
    /// <summary>
    /// The ids run from 50041 in male/female pairs, in the order QingMing, YuMo, PoJun, XuanJi. For
    /// a row r from 1 to 4 in that order and sex s (0 or 1), the id is 50041 + 2 * (r - 1) + s. For
    /// example, PoJun female gives 50041 + 4 + 1 = 50046.
    /// </summary>
    public class PlayerHalfPhotoResID
    {
        public const int QingMing_Male = 50041;
        public const int QingMing_Female = 50042;
        public const int YuMo_Male = 50043;
        public const int YuMo_Female = 50044;
        public const int PoJun_Male = 50045;
        public const int PoJun_Female = 50046;
        public const int XuanJi_Male = 50047;
        public const int XuanJi_Female = 50048;
    }

    /// <summary>
    /// This uses the same pair layout as `PlayerHalfPhotoResID`, from 0x5b7 (1463) to 0x5be (1470).
    /// </summary>
    public class PlayerHalfPhotoEffectResID
    {
        public const int QingMing_Male = 0x5b7;
        public const int QingMing_Female = 0x5b8;
        public const int YuMo_Male = 0x5b9;
        public const int YuMo_Female = 0x5ba;
        public const int PoJun_Male = 0x5bb;
        public const int PoJun_Female = 0x5bc;
        public const int XuanJi_Male = 0x5bd;
        public const int XuanJi_Female = 0x5be;
    }

    /// <summary>
    /// The values are implicit: 0 to 2 for the three entries, and `Act_Num` (3) is their count.
    /// </summary>
    public enum ActTextIndex
    {
        Act_Self,
        Act_Condition,
        Act_Picture,
        Act_Num
    }

    /// <summary>
    /// `AS_INVALID` is -1, so a default(`AiStatus`) of 0 reads as `AS_IDLE`, not invalid.
    /// </summary>
    public enum AiStatus
    {
        AS_INVALID = -1,
        AS_IDLE = 0,
        AS_ATTACK = 1
    }

    /// <summary>
    /// The values are implicit, running 0 to 11 in declaration order. Inserting or reordering
    /// members shifts every later value.
    /// </summary>
    public enum AllActivityType
    {
        Deafult,
        playerLevel,
        battleFight,
        faBaoFitgh,
        yuanHunFight,
        ZuoQiFitgh,
        GemInset,
        Treasure,
        GetItem,
        UseItem,
        ChallengeLimit,
        Stand
    }

    public enum BattleState
    {
        IsBattleState,
        IsAllowAttack
    }

    /// <summary>
    /// Every value is explicit, so the out-of-order declaration does not change the numbers. No
    /// member is 0.
    /// </summary>
    public enum CHARACTER
    {
        Char_Timid = 3,
        Char_Passive = 1,
        Char_Aggressive = 2,
        Char_Standing = 4,
        Char_Pitfall = 5
    }

    /// <summary>
    /// The values are implicit, running 0 (`PlayerSelf`) to 8 (`RobotNpc`). Reordering members
    /// changes them.
    /// </summary>
    public enum CharType
    {
        PlayerSelf,
        FriendPlayer,
        EnemyPlayer,
        FriendNpc,
        PassiveEnemyNpc,
        ActiveEnemyNpc,
        PassiveEnemyBoss,
        ActiveEnemyBoss,
        RobotNpc
    }

    /// <summary>
    /// No member has the value 1.
    /// </summary>
    public enum GangTruckStatus
    {
        GANGTRUCK_ALIVE,
        GANGTRUCK_DIE = 2
    }

    /// <summary>
    /// Counting from the explicit 1, the members are 1 to 4.
    /// </summary>
    public enum GatherType
    {
        GOUHUO_LOGIC = 1,
        DAZUO_LOGIC,
        GLASS_LOGIC,
        DAILY_FIGHT_LOGIC
    }

    /// <summary>
    /// The members run from 1 (`Hit_Default`) to 4 (`Hit_Combo`), so 0 matches no member.
    /// </summary>
    public enum HitType
    {
        Hit_Default = 1,
        Hit_Hard,
        Hit_Back,
        Hit_Combo
    }

    /// <summary>
    /// The members run from `WHITE` 1 to `ORANGE` 5, in rising order.
    /// </summary>
    public enum ItemQuality
    {
        WHITE = 1,
        BLUE,
        PURPLE,
        YELLOW,
        ORANGE
    }

    /// <summary>
    /// Counting from 8, `Layer_NGUI` is 9, `Layer_AirBall` 10 and `Layer_NPC` 11. Layer 12 has no
    /// member, and `Layer_UIModel` is set to 13. A layer mask for one of these is 1 &lt;&lt; value;
    /// for example, NPC gives 1 &lt;&lt; 11 = 2048.
    /// </summary>
    public enum LAYER
    {
        Layer_Terrain = 8,
        Layer_NGUI,
        Layer_AirBall,
        Layer_NPC,
        Layer_UIModel = 13
    }

    /// <summary>
    /// The members run from `Wild_Soldier` 1 to `World_Boss` 7.
    /// </summary>
    public enum MonsterType
    {
        Wild_Soldier = 1,
        FB_Soldier,
        Wild_Elite,
        FB_Elite,
        Wild_Boss,
        FB_Boss,
        World_Boss
    }

    public enum NPC_DIALOG_TYPE
    {
        MULTI_COPYSCENE = 1,
        ACTIVITY_MIJING
    }

    /// <summary>
    /// The values are implicit, running 0 (`Player`) to 4 (`God`) in declaration order.
    /// </summary>
    public enum PermissionLevel
    {
        Player,
        Oridinary,
        Test,
        Data,
        God
    }

    public enum PLAYER_SCENE_STATUS
    {
        NORMAL = 1,
        CHANGE_SERVER = 2
    }

    /// <summary>
    /// `Begin` and `Warrior` share the value 1, and `Total` (5) is one past `Mage`, so a loop from
    /// `Begin` while below `Total` visits 1 to 4. Because values are shared, ToString on 1 may give
    /// either name.
    /// </summary>
    public enum ProfessionType
    {
        Default = 0,
        Total = 5,
        Begin = 1,
        Warrior = 1,
        Archer = 2,
        PoJun = 3,
        Mage = 4,
        /// <summary>
        /// The number of professions, Warrior to Mage: per-profession reward arrays hold MAX
        /// entries indexed by profession - 1.
        /// </summary>
        MAX = 4
    }

    public enum PureClientType
    {
        NONE,
        PATROL = 1
    }

    public enum RefixType
    {
        VT_PERCENT,
        VT_VALUE
    }

    public enum RMBRechargeType
    {
        NORMAL = 1,
        RMBBAG = 2
    }

    /// <summary>
    /// `AI` and `AutoMove` share 3, `Mission` and `NoMove` share 4, and `Map` and `JumpTo` share 5.
    /// A RunType of 3 therefore matches both names, and one switch cannot list both as cases, since
    /// C# rejects duplicate case values.
    /// </summary>
    public enum RunType
    {
        Invalid,
        NavAgent = 1,
        JoyStick = 2,
        AI = 3,
        Mission = 4,
        Map = 5,
        CNpc = 6,
        NpcCollection = 7,
        /// <summary>
        /// No value implied by the code; numbered after the last.
        /// </summary>
        Touch = 8,
        /// <summary>
        /// Compared with the server's move type (GCSyncPositionRet.MoveType, an Enum_MoveType):
        /// MST_SYNC 3, MST_STOP 4 and MST_FORCE 5 are the moves that place the char at the server
        /// position.
        /// </summary>
        AutoMove = 3,
        NoMove = 4,
        JumpTo = 5
    }

    public enum SceneType
    {
        ST_DEFAULT,
        ST_MAIN = 1,
        ST_WILD = 2,
        ST_COPY = 3,
        ST_OFFLINEARENA = 4,
        ST_PVPFIELD = 5,
        ST_ONLINEARENA = 6,
        ST_PRISON = 7,
        ST_LOGIN = 8,
        ST_LOADING = 9,
        /// <summary>
        /// No value implied by the code; numbered after the last.
        /// </summary>
        ST_BOSSPK = 10
    }

    /// <summary>
    /// `Begin` and `Male` are both 0, and `Total` (2) is the count used for `MaxSexNum`.
    /// </summary>
    public enum SexType
    {
        Begin,
        Total = 2,
        Male = 0,
        Female = 1
    }

    public enum SIDE
    {
        Side_Friend,
        Side_Enemy,
        Side_Default,
        Side_Gang_blue,
        Side_Gang_red
    }

    /// <summary>
    /// From `SKILL_CRITIHIT` on, the values are the powers of two 1, 2, 4, 8 and 16, so several
    /// flags can be combined in one int and tested with &amp;. `SKILL_NOMAL` (0) means no flag is
    /// set. The enum has no `[Flags]` attribute, so ToString on a combined value prints the number.
    /// </summary>
    public enum SkillFlag
    {
        SKILL_NOMAL,
        SKILL_CRITIHIT,
        SKILL_CRITICAL,
        SKILL_MISS = 4,
        SKILL_PARRY = 8,
        SKILL_INVINCIBLE = 0x10
    }

    public enum SkillFromIdentifier
    {
        Unknowe,
        Touch,
        Cache
    }

    /// <summary>
    /// `None` is -1, so default(`SkillType`) (0) is `Self`, not `None`.
    /// </summary>
    public enum SkillType
    {
        None = -1,
        Self = 0,
        Single = 1,
        AOE = 2,
        /// <summary>
        /// No value implied by the code; numbered after the last.
        /// </summary>
        GangSkillType = 3
    }

    /// <summary>
    /// A sprite's RoleType for the hero, the player object type (Enum_ObjType.OBT_PLAYER).
    /// </summary>
    public enum Category
    {
        CAT_ROLE = 6
    }

    /// <summary>
    /// Value 0 is male, as in SexType.
    /// </summary>
    public enum CharSex
    {
        CharSex_Male = 0
    }

    /// <summary>
    /// Activity table ids (Config.GetActivity): the rows of the hero tournament's and the melee's
    /// times (CopySceneManager.GetWukuiOpenTimeStatus, GetPVPActivityTimeStatus).
    /// </summary>
    public enum CommonActivityType
    {
        CAT_BOSS = 5,
        CAT_PVP
    }

    /// <summary>
    /// Copy activity ids (CommonActivityReference ids), compared with copyActivityBaseId. CAT_MONEY,
    /// CAT_SOUL and CAT_PVP are the money copy's, the soul copy's and the arena's (CopyItemType.Money,
    /// Soul and Pk; ArenaPanel sets it for its fight); the others, with no value implied by the code, are numbered
    /// from 1 in the order of first use.
    /// </summary>
    public enum CopyActivityType
    {
        CAT_DRAW_AWARD = 1,
        CAT_MONEY = 3,
        CAT_SOUL = 19,
        CAT_PVE = 4,
        CAT_PVP = 8,
        CAT_COMMON = 6
    }

    /// <summary>
    /// Skill button slots of the equipped skills, the same indexes as SkillDef.SkillSlotIndex:
    /// SkillAndXp2 to SkillAndXp4 are Skill01 to Skill03, and the last button (MaxSkillIconCount -
    /// 1) holds the XP skill.
    /// </summary>
    public enum EquipSkillType
    {
        SkillAndXp2 = 2,
        SkillAndXp4 = 4,
        MaxSkillIconCount = 7
    }

    /// <summary>
    /// Item table types (Item.type); IT_EQUIP is ItemDef.ItemType.EQUIP. IT_EXP has no value
    /// implied by the code; numbered after the ItemDef.ItemType values.
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// The cast makes `IT_EQUIP` a compile-time copy of `ItemDef.ItemType.EQUIP`. It follows
        /// any change to that value when the code is rebuilt.
        /// </summary>
        IT_EQUIP = (int)ItemDef.ItemType.EQUIP,
        IT_EXP = 11
    }

    /// <summary>
    /// Server attribute types of GCFightCampSync.Type. No value implied by the code; numbered
    /// from 1.
    /// </summary>
    public enum PlayerStateAttrType
    {
        eAttFightCamp = 1
    }

    /// <summary>
    /// A sprite's RoleType for partners (Enum_ObjType.OBT_FELLOW) and for robots shown as NPCs
    /// (Enum_ObjType.OBT_ROBOT).
    /// </summary>
    public enum RoleType
    {
        Partner = 5,
        GhostNpc = 7
    }

    /// <summary>
    /// Scene rule ids (SceneBase.ruleId), the numbering of SceneType. No value implied by the code;
    /// numbered after SceneType and SceneTypeEnum.
    /// </summary>
    public enum RULE_AREA
    {
        FREEPK_AREA = 15
    }

    /// <summary>
    /// Scene ids: the gang manor is GangManager.GANG_MANOR_SCENE_ID.
    /// </summary>
    public enum SceneId
    {
        SCENE_GANGMANOR = 52
    }

    /// <summary>
    /// Skill target kinds (SkillBase.target). No value implied by the code; numbered from 0.
    /// </summary>
    public enum SkillTargetType
    {
        Unit
    }

    /// <summary>
    /// The dummy's skill state while it uses a skill, which PersonControl and AE_Host test.
    /// </summary>
    public enum BasicState
    {
        UseSkill = 10
    }

    /// <summary>
    /// Status bits of IsOnStatus (the ROLE_STATUS_POS_* bits): an invisible (hiding) sprite, which
    /// gets no head bar and which the AI does not target. It has no bit among the ROLE_STATUS_POS_*
    /// bits; it takes the next free bit.
    /// </summary>
    public static class HeroStatus
    {
        public const int INVISIBLE = 0x20000;
    }

    /// <summary>
    /// Status bits of IsOnStatus: ProgressBar names bit 32 "無法攻擊" (cannot attack).
    /// </summary>
    public static class SpriteStatus
    {
        public const int SS_UNABLE_ATTACK = 0x20;
    }

    /// <summary>
    /// Its name differs from the outer `GameDefines` class only in letter case.
    /// </summary>
    public class gameDefine
    {
        /// <summary>
        /// Mission table ids. No value implied by the code; numbered from 1.
        /// </summary>
        public enum missionID
        {
            MONEYMAKER = 1
        }
    }
}
