/*
 * Keeps the game's client-side options as one int array indexed by SettingID, and persists it as a
 * JSON array in a text file under Application.persistentDataPath. Load fills the array from the
 * file, or on first run from the GOL_Custom defaults. Read-only properties turn slots into flags
 * or clamped numbers, and most flags read a stored 0 as "on". Every write goes through
 * ModifySingleSetting. It stores the value, rewrites the file, and then runs the handler that
 * GetSettingValues maps to that SettingID, which pushes the change into scene, camera, character
 * and wing objects.
 */
using UnityEngine;
using Newtonsoft.Json;
using SHJXCORE;
using System.IO;
using System.Collections.Generic;
public static class RuntimeSettings  
{
    /// <summary>
    /// Holds the two lookup tables as indexers: a quality level gives a full settings array, and a
    /// SettingID gives the handler that applies it. It has no state of its own; the level indexer
    /// reads the outer static _SettingInfo.
    /// </summary>
    internal class GetSettingValues
    {
        /// <summary>
        /// For GOL_Custom, builds a new array of Seeting_count slots holding the first-run
        /// defaults. For every other level it hands back the live _SettingInfo array itself, not a
        /// copy, so callers that write into the result change the current settings directly.
        /// </summary>
        public int[] this[GlobalQualityLevel GQL]
        {
            get
            {
                int[] settings = new int[(int)SettingID.Seeting_count];
                // Only GOL_Custom falls through to the defaults below. GOL_Full, GQL_Middle,
                // GQL_Low, GQL_Lower and GQL_Update all take the default branch and return the
                // current array unchanged.
                switch (GQL)
                {
                    case GlobalQualityLevel.GOL_Custom:
                        break;
                    default:
                        return _SettingInfo;
                }

                // The default record is tagged as GQL_Middle, not GOL_Custom, so
                // GetGlobalQualityLevel reports Middle after a first run. The visual switches that
                // follow match the values MiddleQuality writes. Any slot not assigned here stays
                // 0, which the flag properties read as enabled.
                settings[(int)SettingID.Setting_GlobalQualityLevel] = (int)GlobalQualityLevel.GQL_Middle;
                settings[(int)SettingID.Setting_SceneEffect] = 1;
                settings[(int)SettingID.Setting_SelfSkillEffect] = 0;
                settings[(int)SettingID.Setting_OtherSkillEffect] = 0;
                settings[(int)SettingID.Setting_SelfEffectOnFaBao] = 0;
                settings[(int)SettingID.Setting_OtherEffectOnFaBao] = 1;
                settings[(int)SettingID.Setting_SelfEffectOnSoul] = 0;
                settings[(int)SettingID.Setting_OtherEffectOnSoul] = 1;
                settings[(int)SettingID.Setting_SelfWingEffect] = 0;
                settings[(int)SettingID.Setting_OtherWingEffect] = 1;
                settings[(int)SettingID.Setting_SelfRideEffect] = 0;
                settings[(int)SettingID.Setting_OtherRideEffect] = 1;
                settings[(int) SettingID.Setting_SelfWeaponEffect] = 0;
                settings[(int)SettingID.Setting_OtherWeaponEffect] = 1;

                settings[(int)SettingID.Setting_AutoApplyTeam] = 0;
                settings[(int)SettingID.Setting_AutoInviteTeam] = 0;
                settings[(int)SettingID.Setting_AutoSoul] = 0;
                settings[(int)SettingID.Setting_AutoDismissWhite] = 1;
                settings[(int)SettingID.Setting_AutoDismissBlue] = 1;
                settings[(int)SettingID.Setting_AutoDismissPurple] = 1;
                // 70 is a percentage here. AutoRedPrecent and AutoBluePrecent return it as is,
                // since it lies inside 1..99.
                settings[(int)SettingID.Setting_AutoUseRedDrug] = 70;
                settings[(int)SettingID.Setting_AutoUseBlueDrug] = 70;
                settings[(int)SettingID.Setting_AutoSoulPrecent] = 3;
                settings[(int)SettingID.Setting_SoulExp] = 1;
                // Defaults to a cap of 20 other players on screen. Any positive value here makes
                // LimitOtherPlayerDisplay true.
                settings[(int)SettingID.Setting_OtherPlayer] = PlayerInScreenHighLevel;

                settings[(int)SettingID.Setting_Skill01] = 0;
                settings[(int)SettingID.Setting_Skill02] = 0;
                settings[(int)SettingID.Setting_Skill03] = 0;
                settings[(int)SettingID.Setting_SkillXP] = 1;
                settings[(int)SettingID.Setting_WorldBoss] = 1;
                settings[(int)SettingID.Setting_Rammbock] = 1;
                settings[(int)SettingID.Setting_GangFight] = 1;
                settings[(int)SettingID.Setting_GangManorPk] = 1;
                return settings;
            }
        }
        /// <summary>
        /// Maps a SettingID to the static method that applies a new value to the running game. IDs
        /// not listed, such as the auto-drug or auto-record slots, return null, so changing them
        /// only stores the value.
        /// </summary>
        public ModifySetting this[SettingID SID]
        {
            get
            {
                switch (SID)
                {
                    case SettingID.Setting_SceneEffect:
                        return new ModifySetting(_ModifySceneEffect);
                    case SettingID.Setting_SceneBGM:
                        return new ModifySetting(_ModifySceneBGM);
                    case SettingID.Setting_RoleShadow:
                        return new ModifySetting(_ModifyRoleShadow);
                    case SettingID.Setting_RoleDirt:
                        return new ModifySetting(_ModifyRoleDirt);
                    case SettingID.Setting_HUDtext:
                        return new ModifySetting(_ModifyHUDtext);
                    case SettingID.Setting_CameraDeep:
                        return new ModifySetting(_ModifyCameraDeep);
                    case SettingID.Setting_SelfEffectOnFaBao:
                        return new ModifySetting(_ModifySelfFaBaoEffect);
                    case SettingID.Setting_SelfWingEffect:
                        return new ModifySetting(_ModifySelfWingEffect);
                    case SettingID.Setting_SelfEffectOnSoul:
                        return new ModifySetting(_ModifySelfSoulEffect);
                    case SettingID.Setting_SelfRideEffect:
                        return new ModifySetting(_ModifySelfRideEffect);
                    case SettingID.Setting_SelfWeaponEffect:
                        return new ModifySetting(_ModifySelfWeaponEffect);
                    case SettingID.Setting_OtherPlayer:
                        return new ModifySetting(_ModifyOtherPlayer);
                    case SettingID.Setting_Lighting:
                        return new ModifySetting(_ModifyShowLightingSetting);
                    case SettingID.Setting_Caustics:
                        return new ModifySetting(_ModifyCausticsSetting);
                    case SettingID.Setting_ShowWing:
                        return new ModifySetting(_ModifyShowWing);
                    default: break;
                }
                // A null here tells ModifySingleSetting and ModifySingleSettingFunc to skip the
                // apply step without error.
                return null;
            }
        }
    }
    /// <summary>
    /// Signature every apply handler shares: it receives the raw stored int, where 0 usually means
    /// on or shown.
    /// </summary>
    internal delegate void ModifySetting(int nValue);
    /// <summary>
    /// Stored as an int in slot Setting_GlobalQualityLevel. The quality preset methods write
    /// GOL_Full, GQL_Middle, GQL_Low and GQL_Lower. GOL_Custom selects the default array in
    /// GetSettingValues.
    /// </summary>
    public enum GlobalQualityLevel
    {
        GOL_Full = 0,
        GQL_Middle = 1,
        GQL_Low = 2,
        GQL_Lower = 3,
        GOL_Custom = 4,
        GQL_Update = 5
    };
    public enum SettingID
    {
        /// <summary>
        /// Slot 0 holds the GlobalQualityLevel value rather than an on/off flag.
        /// </summary>
        Setting_GlobalQualityLevel,
        Setting_CameraDeep,             // 镜头深度级别
        Setting_SceneEffect,            // 场景特效
        Setting_SceneBGM,               // 场景音乐
        Setting_SceneSound,             // 场景音效
        Setting_SceneDecorate,          // 场景装饰效果
        Setting_SelfSkillEffect,        // 自己特效
        Setting_OtherSkillEffect,       // 他人特效
        Setting_SkillSound,             // 技能音效
        Setting_AutoRecord,             // 自动战报开关
        Setting_SkillCamera,              // 技能相机开关
        Setting_RoleShadow,             // 角色阴影
        Setting_RoleTransparent,        // 角色透明
        Setting_RoleDirt,               // 角色泥土效果
        Setting_HUDtext,                // 头顶文字
        Setting_OtherPlayer,            //限制显示其他玩家数量
        Setting_Projector,              //投影开关
        Setting_EffectOnCamera,         //相机上的特效开关
        Setting_SelfEffectOnFaBao,      //自己的法宝特效上/下开关
        Setting_OtherEffectOnFaBao,     //他人法宝特效上/下开关
        Setting_SelfEffectOnSoul,       //自己的光灵特效开关
        Setting_OtherEffectOnSoul,      //他人光灵特效开关
        Setting_NavMeshMove,            //允许自动寻路开关
        Setting_RefuseFriend,           //拒绝好友的申请
        Setting_PlayerExp,              //人物经验条显示
        Setting_SoulExp,                //光灵经验条显示
        Setting_AutoInviteTeam,         //自动组队开关
        Setting_AutoApplyTeam,          //自动同意组队邀请
        Setting_AutoSoul,               //自动光灵
        Setting_AutoUseRedDrug,         //自动使用红药水
        Setting_AutoUseBlueDrug,        //自动使用蓝药水
        Setting_AutoSoulPrecent,        //自动光灵  百分比
        Setting_AutoDismissWhite,       //自动遣离白品阶
        Setting_AutoDismissBlue,        //自动遣离蓝品阶
        Setting_AutoDismissPurple,      //自动遣离紫品阶
		Setting_GangNameBoard, //头顶帮会名
		Setting_Opera,          //战役动画
		Setting_Guide,          //引导动画
		Setting_Notice,         //公告信息
		Setting_ShowSelf,        //自己显示
		Setting_ShowTeamer,     //队友显示
		Setting_ShowEnemy,      //敌人显示
		Setting_ShowMonster,    //怪物显示
		Setting_Transparent,//遮挡透明
		Setting_Lighting,   //屏幕特效
		Setting_Caustics,   //焦散效果设置
		Setting_RoleEffect,     //人物特效
		Setting_SkillEffect,    //技能特效
		Setting_XpPanel,        //仙脉面板
		Setting_DamageInfo,     //伤害信息
		Setting_TruckNpc,       //押镖NPC是否显示
        Setting_Skill01,        //技能1辅助选项
        Setting_Skill02,       //技能2辅助选项
        Setting_Skill03,       //技能3辅助选项
        Setting_SkillXP,      //仙脉辅助
        Setting_SelfWingEffect,    //自己的羽翼特效开关  
        Setting_OtherWingEffect,   //他人的羽翼特效开关  
        Setting_SelfRideEffect,    //自己的坐骑特效开关
        Setting_OtherRideEffect,   //他人的坐骑特效开关
        Setting_SelfWeaponEffect,    //自己的神兵特效开关
        Setting_OtherWeaponEffect,   //他人的神兵特效开关
        Setting_WorldRecordAutoPlay,//战报自动播放世界
        Setting_GangRecordAutoPlay, //战报自动播放帮派
        Setting_TeamRecordAutoPlay, //战报自动播放队伍
        Setting_PersonalRecordAutoPlay,//战报自动播放个人
        Setting_WifiRecordAutoPlay, //战报自动播放WIFI
        Setting_WorldBoss,  //半天妖攻击弹窗
        Setting_Rammbock, //冲车淘汰弹窗
        Setting_GangDefendBase,             //帮会保卫基地
	    Setting_GangFight,    //帮会火拼弹窗
	    Setting_GangManorPk,//帮会跨服PK
        Setting_ShowWing,//羽翼显示
        /// <summary>
        /// Sentinel giving the array length. The saved file is a positional JSON array, so a new ID
        /// must go right before this member. Inserting one earlier would shift every later stored
        /// value onto the wrong setting, while appending is covered by Load, which sets slots
        /// missing from an older, shorter file to 0.
        /// </summary>
        Seeting_count,
    }

    /// <summary>
    /// Used by Load both as player-display caps and as drug thresholds. A stored drug percentage
    /// below 10 (the middle level) is reset to 10 + 20 = 30.
    /// </summary>
    public const int PlayerInScreenHighLevel = 20;
    public const int PlayerInScreenMiddleLevel = 10;
    public const int PlayerInScreenLowLevel = 5;

//	open r/w the system-setting file
    private static string _SettingSaveFileName = "systemSetting.txt";
    /// <summary>
    /// Rebuilt on every access from persistentDataPath plus the fixed file name.
    /// </summary>
    static string SettingSaveFilePath 
	{
		get {
			return Application.persistentDataPath + "/" + _SettingSaveFileName;
		}
	}
	
	//current using setting;
	private static int[] _SettingInfo = new int [(int)SettingID.Seeting_count];
	/// <summary>
	/// Single shared instance; its indexers are stateless, so one is enough for all lookups.
	/// </summary>
	private static GetSettingValues GQLvalues = new GetSettingValues();
    #region global settings respond
    /// <summary>
    /// Returns the raw stored level as an int, not as a GlobalQualityLevel.
    /// </summary>
    public static int GetGlobalQualityLevel{ get { return _SettingInfo[(int)SettingID.Setting_GlobalQualityLevel]; } }
    #endregion

    #region Graphics Level Settings
    /// <summary>
    /// Like most flags below, a stored 0 means show or enabled, and any other value means off. The
    /// array starts all zero, so before Load runs every such flag reads as enabled.
    /// </summary>
    public static bool ShowSceneEffect { get { return _SettingInfo[(int)SettingID.Setting_SceneEffect] == 0; } }
    public static bool ShowSceneBGM { get { return _SettingInfo[(int)SettingID.Setting_SceneBGM] == 0; } }
    public static bool ShowSceneSound { get { return _SettingInfo[(int)SettingID.Setting_SceneSound] == 0; } }
    public static bool ShowSceneDecorate { get { return _SettingInfo[(int)SettingID.Setting_SceneDecorate] == 0; } }
    public static bool ShowSelfSkillEffect { get { return _SettingInfo[(int)SettingID.Setting_SelfSkillEffect] == 0; } }
    public static bool ShowOtherSkillEffect { get { return _SettingInfo[(int)SettingID.Setting_OtherSkillEffect] == 0; } }
    public static bool ShowSkillSound { get { return _SettingInfo[(int)SettingID.Setting_SkillSound] == 0; } }
    public static bool AutoRecord { get { return _SettingInfo[(int)SettingID.Setting_AutoRecord] == 0; } }
    //when CameraDeep is 0, deep eqals 50
    public static bool ShowSkillCamera { get { return _SettingInfo[(int)SettingID.Setting_SkillCamera] == 0; } }
    public static bool ShowRoleShadow { get { return _SettingInfo[(int)SettingID.Setting_RoleShadow] == 0; } }
    public static bool ShowRoleTransparent { get { return _SettingInfo[(int)SettingID.Setting_RoleTransparent] == 0; } }
    public static bool ShowRoleDirt { get { return _SettingInfo[(int)SettingID.Setting_RoleDirt] == 0; } }
    public static bool ShowHUDtext { get { return _SettingInfo[(int)SettingID.Setting_HUDtext] == 0; } }
	// 帮会职位
	public static bool ShowGangNameBoard { get { return _SettingInfo[(int)SettingID.Setting_GangNameBoard] == 0; } }
    /// <summary>
    /// This one is a count, not a flag: a positive value means the display is capped, and 0 or a
    /// negative value means it is not.
    /// </summary>
    public static bool LimitOtherPlayerDisplay { get { return _SettingInfo[(int)SettingID.Setting_OtherPlayer] > 0; } }
    /// <summary>
    /// OtherPlayerInScreenLimitNum
    /// </summary>
    public static int LimitOhterPlayerDisplayNum
    {
        get
        {
            // Example: a stored 20 gives a cap of 20. A stored 0 or -3 gives 0, which means no
            // cap.
            if (LimitOtherPlayerDisplay)
                return _SettingInfo[(int)SettingID.Setting_OtherPlayer];
            return 0;
        }
    }
    public static bool ShowProjector { get { return _SettingInfo[(int)SettingID.Setting_Projector] == 0; } }
    public static bool ShowEffectOnCamera { get { return _SettingInfo[(int)SettingID.Setting_EffectOnCamera] == 0; } }
    /// <summary>
    /// A positive stored value is returned as the depth directly. 0 or a negative value falls back
    /// to 50, the same value _ModifyCameraDeep puts on the far clip plane for 0.
    /// </summary>
    public static float CameraDeep { 
		get { 
			int _nDepth = _SettingInfo[(int)SettingID.Setting_CameraDeep];
			if( _nDepth > 0 )
				return _nDepth;
			return 50;
		}
	}
    public static bool ShowSelfFaBaoEffect { get { return _SettingInfo[(int)SettingID.Setting_SelfEffectOnFaBao] == 0; } }
    public static bool ShowOtherFaBaoEffect { get { return _SettingInfo[(int)SettingID.Setting_OtherEffectOnFaBao] == 0; } }
    public static bool ShowSelfSoulEffect { get { return _SettingInfo[(int)SettingID.Setting_SelfEffectOnSoul] == 0; } }
    public static bool ShowOtherSoulEffect { get { return _SettingInfo[(int)SettingID.Setting_OtherEffectOnSoul] == 0; } }
	public static bool ShowSelfWingEffect { get { return _SettingInfo[(int)SettingID.Setting_SelfWingEffect ] == 0; } }
    public static bool ShowOtherWingEffect { get { return _SettingInfo[(int)SettingID.Setting_OtherWingEffect] == 0; } }
    public static bool ShowSelfRideEffect { get { return _SettingInfo[(int)SettingID.Setting_SelfRideEffect] == 0; } }
    public static bool ShowOtherRideEffect { get { return _SettingInfo[(int)SettingID.Setting_OtherRideEffect] == 0; } }
    public static bool ShowSelfWeaponEffect { get { return _SettingInfo[(int)SettingID.Setting_SelfWeaponEffect] == 0; } }
    public static bool ShowOtherWeaponEffect { get { return _SettingInfo[(int)SettingID.Setting_OtherWeaponEffect] == 0; } }
	/// <summary>
	/// The slot is named for refusing friend requests, so 0 means requests are allowed. Load puts
	/// this slot back to 0 on every start.
	/// </summary>
	public static bool AllowFriendApply { get { return _SettingInfo [(int)SettingID.Setting_RefuseFriend] == 0;} }

	public static bool AllowNavMeshMove{ get{ return _SettingInfo [(int)SettingID.Setting_NavMeshMove] == 0;} }
    public static bool ShowPlayerExp { get { return _SettingInfo[(int)SettingID.Setting_PlayerExp] == 0; } }
    public static bool ShowSoulExp { get { return _SettingInfo[(int)SettingID.Setting_SoulExp] == 0; } }
	public static bool AutoIviteTeam { get { return _SettingInfo[(int)SettingID.Setting_AutoInviteTeam] == 0; } }
	public static bool AutoApplyTeam { get { return _SettingInfo[ (int)SettingID.Setting_AutoApplyTeam ] == 0; }}
	public static bool AutoSoul { get { return _SettingInfo[(int)SettingID.Setting_AutoSoul] == 0; } }
    /// <summary>
    /// Keeps the threshold strictly between 0 and 100. Examples: stored 100 gives 99, stored 0
    /// gives 1, stored 45 gives 45, and stored 150 or -5 gives the default 70.
    /// </summary>
    public static int AutoRedPrecent 
    {
		get {
			int _AutoRed = _SettingInfo[(int)SettingID.Setting_AutoUseRedDrug];
			if( _AutoRed >= 0 && _AutoRed <= 100)
            {
                if (_AutoRed == 100)
                    return _AutoRed - 1;
                else if (_AutoRed == 0)
                    return 1;
				return _AutoRed;
            }
			return 70;
		}
	}
	/// <summary>
	/// Same clamping as AutoRedPrecent, applied to the blue-drug slot: 100 becomes 99, 0 becomes 1,
	/// and anything outside 0..100 becomes 70.
	/// </summary>
	public static int AutoBluePrecent
    {
		get {
			int _AutoBlue = _SettingInfo[(int)SettingID.Setting_AutoUseBlueDrug];
			if( _AutoBlue >= 0 && _AutoBlue <= 100)
            {
                if (_AutoBlue == 100)
                    return _AutoBlue - 1;
                else if (_AutoBlue == 0)
                    return 1;
                return _AutoBlue;
            }
            return 70;
        }
    }
	/// <summary>
	/// Only 1, 2 or 3 are accepted. Any other stored value, including 0 or 4, gives 3.
	/// </summary>
	public static int AutoSoulPrecent 
    {
		get {
			int _AutoSoulPrecent = _SettingInfo[(int)SettingID.Setting_AutoSoulPrecent];
			if(_AutoSoulPrecent > 0 && _AutoSoulPrecent < 4)
				return _AutoSoulPrecent;
			return 3;
		}
	}
	public static bool AutoDismissWhite { get { return _SettingInfo[(int)SettingID.Setting_AutoDismissWhite] == 0; } }
	public static bool AutoDismissBlue { get { return _SettingInfo[(int)SettingID.Setting_AutoDismissBlue] == 0; } }
	public static bool AutoDismissPurple { get { return _SettingInfo[(int)SettingID.Setting_AutoDismissPurple] == 0; } }
	public static bool PlayOpera { get { return _SettingInfo[(int)SettingID.Setting_Opera] == 0;} }
	public static bool PlayGuide { get { return _SettingInfo[(int)SettingID.Setting_Guide] == 0;} }
	public static bool PlayNotice { get { return _SettingInfo[(int)SettingID.Setting_Notice] == 0;} }
    public static bool ShowSelf { get { return _SettingInfo[(int)SettingID.Setting_ShowSelf] == 0; } }
    public static bool ShowTeamer { get { return _SettingInfo[(int)SettingID.Setting_ShowTeamer] == 0; } }
    public static bool ShowEnemy { get { return _SettingInfo[(int)SettingID.Setting_ShowEnemy] == 0; } }
    public static bool ShowMonster { get { return _SettingInfo[(int)SettingID.Setting_ShowMonster] == 0; } }
    public static bool ShowLighting { get { return _SettingInfo[(int)SettingID.Setting_Lighting] == 0; } }
    public static bool ShowTransprent { get { return _SettingInfo[(int)SettingID.Setting_Transparent] == 0; } }
    public static bool ShowCaustics { get { return _SettingInfo[(int)SettingID.Setting_Caustics] == 0; } }
    public static bool ShowRoleEffect { get { return _SettingInfo[(int)SettingID.Setting_RoleEffect] == 0; } }
    public static bool ShowSkillEffect { get { return _SettingInfo[(int)SettingID.Setting_SkillEffect] == 0; } }
    public static bool ShowXpPanel { get { return _SettingInfo[(int)SettingID.Setting_XpPanel] == 0; } }
    public static bool ShowDamageInfo { get { return _SettingInfo[(int)SettingID.Setting_DamageInfo] == 0; } }
    /// <summary>
    /// Index 2, 3 and 4 select skill slots 1, 2 and 3, with stored 0 meaning allowed. Any other
    /// index, such as 1 or 5, is reported as allowed without checking the array.
    /// </summary>
    public static bool CheckAutoSkillSetting(int index)
    {
        switch (index)
        {
            case 2: return _SettingInfo[(int)SettingID.Setting_Skill01] == 0;
            case 3: return _SettingInfo[(int)SettingID.Setting_Skill02] == 0;
            case 4: return _SettingInfo[(int)SettingID.Setting_Skill03] == 0;
        }
        return true;
    }
    public static bool AutoUseXpSkill { get { return _SettingInfo[(int)SettingID.Setting_SkillXP] == 0; } }
    public static bool WorldAutoRecord { get { return _SettingInfo[(int)SettingID.Setting_WorldRecordAutoPlay] == 0; } }
    public static bool GangAutoRecord { get { return _SettingInfo[(int)SettingID.Setting_GangRecordAutoPlay] == 0; } }
    public static bool TeamAutoRecord { get { return _SettingInfo[(int)SettingID.Setting_TeamRecordAutoPlay] == 0; } }
    public static bool PersonalAutoRecord { get { return _SettingInfo[(int)SettingID.Setting_PersonalRecordAutoPlay] == 0; } }
    public static bool WifiAutoRecord { get { return _SettingInfo[(int)SettingID.Setting_WifiRecordAutoPlay] == 0; } }
    public static bool WorldBoss { get { return _SettingInfo[(int)SettingID.Setting_WorldBoss] == 0; } }
    public static bool Rammbock { get { return _SettingInfo[(int)SettingID.Setting_Rammbock] == 0; } }
    public static bool GangDefendBase { get { return _SettingInfo[(int)SettingID.Setting_GangDefendBase] == 0; } }
	public static bool GangFight { get { return _SettingInfo[(int)SettingID.Setting_GangFight] == 0; } }  
	public static bool GangManorPk { get { return _SettingInfo[(int)SettingID.Setting_GangManorPk] == 0; } }
    public static bool ShowWing { get { return _SettingInfo[(int)SettingID.Setting_ShowWing] == 0; } }
    #endregion

    /// <summary>
    /// Writes the whole array as a JSON array of ints, overwriting the file. Each
    /// ModifySingleSetting call triggers this, so a preset of 14 changes rewrites the file 14
    /// times. I/O or serialization failures are logged and swallowed, which leaves the in-memory
    /// values in place.
    /// </summary>
    public static void Save()
    {
        try
        {
			// The JSON has no keys; each entry's position is its SettingID, which is why the enum
			// order must stay stable.
			string _fileData = JsonConvert.SerializeObject(_SettingInfo);
            File.WriteAllText(SettingSaveFilePath, _fileData);
        }
        catch (System.Exception e)
        {
            LogManager.Log("got Exception in RuntimeSettings.Save() : " + e.Message, LogType.Error);
        }
    }
    /// <summary>
    /// Set by Load: true when the settings file was missing and the defaults were just created,
    /// false when an existing file was read.
    /// </summary>
    public static bool bCreateFile = false;
	/// <summary>
	/// Call before reading any setting, so the properties see persisted values instead of the
	/// all-zero initial array. Any exception, from I/O, bad JSON or a handler run by
	/// ModifySingleSetting, is logged, and whatever the array held at that moment stays in use.
	/// </summary>
	public static void Load()
	{
		try
		{
			// On first run, the array is replaced with the fresh GOL_Custom defaults. The apply
			// handlers are not run on this path.
			if( !File.Exists(SettingSaveFilePath) )
			{//第一次玩，使用默认设置
				bCreateFile = true;
				_SettingInfo = GQLvalues[GlobalQualityLevel.GOL_Custom];
				// Writes the defaults straight away, so the next Load takes the file branch.
				Save();
			}
			else
			{
				bCreateFile = false;
				string _fileData = File.ReadAllText(SettingSaveFilePath);
				int[] newSettings = JsonConvert.DeserializeObject<int[]>(_fileData);
				// A file from an older, shorter enum is copied slot by slot, and the newer slots
				// are set to 0, which means enabled for the flag properties. Example: 60 stored
				// values in a 72-slot enum fill slots 0..59 and zero slots 60..71.
				if( newSettings.Length < (int)SettingID.Seeting_count )
				{
					for (int i = 0; i < newSettings.Length; i++)
						_SettingInfo[i] = newSettings[i];
					for (int i = newSettings.Length; i < (int)SettingID.Seeting_count; i++)
						_SettingInfo[i] = 0;
				}
				else
					newSettings.CopyTo( _SettingInfo, 0 );
				// Saves the merged array before the resets below, so those resets alone are not
				// written to disk. They reach the file only if a later ModifySingleSetting call
				// saves again.
				Save();
                //reset something
				_SettingInfo[(int)SettingID.Setting_HUDtext] = 0;//头顶文字
				_SettingInfo[(int)SettingID.Setting_RefuseFriend] = 0;//拒绝好友
				_SettingInfo[(int)SettingID.Setting_GangNameBoard] = 0;//帮会名
                // A stored red-drug percentage under 10 is raised to 30. This goes through
                // ModifySingleSetting, so it is saved along with the in-memory resets above it.
                if (_SettingInfo[(int)SettingID.Setting_AutoUseRedDrug] < PlayerInScreenMiddleLevel)
                    ModifySingleSetting(SettingID.Setting_AutoUseRedDrug, PlayerInScreenMiddleLevel + 20);
                if (_SettingInfo[(int)SettingID.Setting_AutoUseBlueDrug] < PlayerInScreenMiddleLevel)
                    ModifySingleSetting(SettingID.Setting_AutoUseBlueDrug, PlayerInScreenMiddleLevel + 20);
                // If no positive cap is stored, the cap is restored to 20 and the other-player
                // handler is invoked.
                if (!LimitOtherPlayerDisplay)
					ModifySingleSetting(SettingID.Setting_OtherPlayer, PlayerInScreenHighLevel);
			}
		}
		catch (System.Exception e)
		{
			LogManager.Log("got Exception in RuntimeSettings.Load() : " + e.Message + e.ToString(), LogType.Error);
		}
	}
	
	/// <summary>
	/// For GOL_Custom, replays every default through ModifySingleSetting in SettingID order, so
	/// each value is stored, saved and applied, and then adopts the defaults array as the live one.
	/// For any other level, the looked-up array is _SettingInfo itself, so the loop re-applies the
	/// current values to their handlers and saves once per slot.
	/// </summary>
	public static void ModifyGlobalSetting( GlobalQualityLevel GQL )
	{
        // Must be read before the loop: for non-custom levels this is the live array that
        // ModifySingleSetting writes into while the loop runs.
        int[] newSetting = GQLvalues[GQL];
        for (int i = 0; i < newSetting.Length; i++)
        {
            ModifySingleSetting((SettingID)i, newSetting[i]);//其他的设置在这个函数里面再执行
        }
        // For GOL_Custom this swaps in the defaults array, which already equals what the loop
        // wrote. For other levels it assigns the array to itself.
        _SettingInfo = newSetting;
	}
	/// <summary>
	/// Main write path: store, persist, then apply. An out-of-range ID is neither stored nor saved,
	/// and the table then returns no handler for it.
	/// </summary>
	public static void ModifySingleSetting(SettingID SID, int nValue)
	{
		// Bounds check on the enum value, so a cast int such as -1 or Seeting_count cannot index
		// past the array.
		if( (int)SID >= 0 && (int)SID < (int)SettingID.Seeting_count )
		{
			_SettingInfo[(int)SID] = nValue;
			Save();
		}
		// The handler runs after the value is stored and saved, so a failing handler is logged
		// without undoing the stored value.
		ModifySetting setting = GQLvalues[SID];
		if( setting != null )
		{
			try
			{
				setting(nValue);
			}
			catch (System.Exception e)
			{
				LogManager.Log("got Exception in ModifySingleSetting : " + e.Message, LogType.Error);
			}
		}
	}
	//不更改具体的设置,只是调用设置的对应的函数,用于切场景
	public static void ModifySingleSettingFunc(SettingID SID, int nValue)
	{
		// Runs only the apply handler with the given value; the array and the file stay untouched.
		// This lets the stored values be re-pushed onto objects that a scene change has just
		// created.
		ModifySetting setting = GQLvalues[SID];
		if( setting != null )
		{
			try
			{
				setting(nValue);
			}
			catch (System.Exception e)
			{
				LogManager.Log("got Exception in ModifySingleSettingFunc : " + e.Message, LogType.Error);
			}
		}
	}
	
	/// <summary>
	/// Passes true to the scene manager's music loader when the value is 0, and false for any other
	/// value.
	/// </summary>
	private static void _ModifySceneBGM(int nValue)
	{
		//背景声音 0为开启。1为关闭
		SceneManager.Instance.LoadScnMusic( nValue == 0 );
	}
	/// <summary>
	/// Passes the on/off state to the scene manager's effect display: 0 shows effects, any other
	/// value hides them.
	/// </summary>
	private static void _ModifySceneEffect(int nValue)
	{
		//场景的特效 0为开启。1为关闭 
		SceneManager.Instance.ShowScnEffect( nValue == 0 );
	}
	
	/// <summary>
	/// Applies the shadow state to the local player first, then to every other player, every CNpc
	/// and every NpcEnemy that SpriteManager lists. Characters created later are not covered by
	/// this pass.
	/// </summary>
	private static void _ModifyRoleShadow(int nValue)
	{
		//角色的阴影 0为开启。1为关闭
		bool _bShow = ( 0 == nValue );
        PersonControl.Instance.dummyPlayer.ShowShadowEffect(_bShow);

		// Enumerators are walked with MoveNext directly. The dictionaries must not change during
		// the walk, or MoveNext throws; that exception would be caught by ModifySingleSetting's
		// handler catch.
		Dictionary<int, SpriteLogic>.Enumerator players = Singleton<SpriteManager>.Instance.GetOtherPlayerEnumerator();
		while( players.MoveNext() )
		{
			SpritePlayer sp = players.Current.Value.gSpritePlayer;
            sp.dummyPlayer.ShowShadowEffect(_bShow);
		}
		Dictionary<int, CNpc>.Enumerator cnpcs = Singleton<SpriteManager>.Instance.GetCNpcEnumerator();
		while( cnpcs.MoveNext() )
		{
			NpcAnimationController ani = cnpcs.Current.Value.dummyPlayer;
            ani.ShowShadowEffect(_bShow);
		}
		Dictionary<int, NpcEnemy>.Enumerator enemies = Singleton<SpriteManager>.Instance.GetNpcEnumerator();
		while( enemies.MoveNext() )
		{
			NpcEnemy npc = enemies.Current.Value;
            npc.dummyPlayer.ShowShadowEffect(_bShow);
		}
	}
	
	/// <summary>
	/// Same four-group walk as the shadow handler, but it switches the foot effect through each
	/// character's effect control.
	/// </summary>
	private static void _ModifyRoleDirt(int nValue)
	{
		//角色的泥土效果 0为开启。 1为关闭
		bool _bShow = ( 0 == nValue );
        PersonControl.Instance.dummyPlayer.GetEffectControl.SwitchEffectOnFoot(_bShow);

        Dictionary<int, SpriteLogic>.Enumerator players = Singleton<SpriteManager>.Instance.GetOtherPlayerEnumerator();
        while (players.MoveNext())
		{
			SpritePlayer sp = players.Current.Value.gSpritePlayer;
            sp.dummyPlayer.GetEffectControl.SwitchEffectOnFoot(_bShow);
		}
        Dictionary<int, CNpc>.Enumerator cnpcs = Singleton<SpriteManager>.Instance.GetCNpcEnumerator();
        while (cnpcs.MoveNext())
		{
			CNpc npc = cnpcs.Current.Value;
            npc.dummyPlayer.GetEffectControl.SwitchEffectOnFoot(_bShow);
		}
        Dictionary<int, NpcEnemy>.Enumerator enemies = Singleton<SpriteManager>.Instance.GetNpcEnumerator();
        while (enemies.MoveNext())
		{
			NpcEnemy npc = enemies.Current.Value;
            npc.dummyPlayer.GetEffectControl.SwitchEffectOnFoot(_bShow);
		}
	}
	
	private static void _ModifyHUDtext(int nValue)
	{
	}
	
	// 镜头深度级别 0为默认  数字越大视野越远
	private static void _ModifyCameraDeep(int nValue)
	{
		// 0 restores the far clip distance of 50, matching the CameraDeep fallback. A positive
		// value becomes the distance directly. A negative value leaves the camera unchanged.
		if( nValue == 0 )
		{
			Camera.main.farClipPlane = 50;
		}
		else if( nValue > 0 )
		{
			Camera.main.farClipPlane = nValue;
		}
	}
	
	// 自己的法宝特效上下 0为上 1为下
	private static void _ModifySelfFaBaoEffect(int nValue)
	{
		// Does nothing if the local player controller does not exist yet. The value stays stored
		// and can be re-applied later through ModifySingleSettingFunc.
		if( PersonControl.Instance != null )
		{
			PersonControl.Instance.SetFaBaoEffectShowStatus(nValue == 0);
		}
	}
	
	// 自己的光灵特效开关
	private static void _ModifySelfSoulEffect(int nValue)
	{
		if( PersonControl.Instance != null )
		{
			PersonControl.Instance.SetSoulEffectShowStatus(nValue == 0);
		}
	}

    // 自己的羽翼特效开关
    private static void _ModifySelfWingEffect(int nValue)
    {
        if (PersonControl.Instance != null)
        {
            PersonControl.Instance.SetWingEffectShowStatus(nValue == 0);
        }
    }

    // 自己的坐骑特效开关
    private static void _ModifySelfRideEffect(int nValue)
    {
        if (PersonControl.Instance != null)
        {
            PersonControl.Instance.SetRideEffectShowStatus(nValue == 0);
        }
    }

    // 自己的神兵特效开关
    private static void _ModifySelfWeaponEffect(int nValue)
    {
        if (PersonControl.Instance != null)
        {
			PersonControl.Instance.SetWeaponEffectShowStatus(nValue == 0);
        }
    }
    // 其他人显示开关
    private static void _ModifyOtherPlayer(int nValue)
	{
	}

    // 屏幕特效开关
    private static void _ModifyShowLightingSetting(int nVal)
    {
        // Sets a static flag on the camera controller, so it takes effect even when no camera
        // object exists at that moment.
        MainCameraCtrl.UseHighlight = (nVal == 0) ? true : false;
    }

    // 焦散效果开关
    private static void _ModifyCausticsSetting(int nVal)
    {
        // Only acts when the main scene's projector reference is set. Otherwise the stored value
        // waits for a later apply.
        if (null != MainScene.proj)
        {
            MainScene.proj.enabled = (nVal == 0) ? true : false;
        }
    }

    // 羽翼显示开关
    private static void _ModifyShowWing(int nVal)
    {
		// Only UnityException is swallowed here. Any other exception propagates to the catch in
		// ModifySingleSetting or ModifySingleSettingFunc, which logs it.
		try {
            if (null != PersonControl.Instance)
            {
				#region 羽翼相关
				// 0 equips the wing id currently chosen in WingManager on the local player's
				// object, using the model layer. Any other value removes the wing models by
				// destroying every child under the player's wing bone.
				if (nVal == 0)
                {
                    // 装备羽翼
                    if (null != WingManager.Instance)
                    {
                        WingManager.EquipWing(PersonControl.Instance.gameObject,WingManager.Instance.WingShowId,LayerMask.NameToLayer(GameDefines.LayerModel),PersonControl.Instance);
                    }
                }
                else
                {
                    // 卸载羽翼
                    Transform root = PersonControl.Instance.gameObject.transform;
                    if (null != root)
                    {
                        // If the bone is not found, nothing is removed and the call ends quietly.
                        Transform bone = Utility.FindBone(root, GameUtility.enBone.Bone_Wing);
                        if (null != bone)
                        {
                            Utility.DeleteObjsChildrenImmediate(bone);
                        }
                    }
                }
				#endregion

            }
        }
        catch (UnityException)
        {
            //PersonControl.Instance可能未初始化或者其他异常，忽略即可
        }
    }

    #region 高中低质量设定
    /// <summary>
    /// Full-quality preset: stores GOL_Full in slot 0 and turns all 13 scene, skill, artifact,
    /// soul, wing, mount and weapon effect switches on (0). Each line is a separate
    /// ModifySingleSetting call, so the file is saved 14 times and the mapped handlers run once
    /// each.
    /// </summary>
    public static void HighQuality()
    {
        ModifySingleSetting(SettingID.Setting_GlobalQualityLevel, (int)GlobalQualityLevel.GOL_Full);
        ModifySingleSetting(SettingID.Setting_SceneEffect, 0);
        ModifySingleSetting(SettingID.Setting_SelfSkillEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherSkillEffect, 0);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnFaBao, 0);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnFaBao, 0);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnSoul, 0);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnSoul, 0);
        ModifySingleSetting(SettingID.Setting_SelfWingEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherWingEffect, 0);
        ModifySingleSetting(SettingID.Setting_SelfRideEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherRideEffect, 0);
        ModifySingleSetting(SettingID.Setting_SelfWeaponEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherWeaponEffect, 0);
    }
    /// <summary>
    /// Middle preset: keeps the local player's own effects on and turns off scene effects plus the
    /// other players' artifact, soul, wing, mount and weapon effects. These are the same values as
    /// the first-run defaults.
    /// </summary>
    public static void MiddleQuality()
    {
        ModifySingleSetting(SettingID.Setting_GlobalQualityLevel, (int)GlobalQualityLevel.GQL_Middle);
        ModifySingleSetting(SettingID.Setting_SceneEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfSkillEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherSkillEffect, 0);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnFaBao, 0);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnFaBao, 1);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnSoul, 0);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnSoul, 1);
        ModifySingleSetting(SettingID.Setting_SelfWingEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherWingEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfRideEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherRideEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfWeaponEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherWeaponEffect, 1);
    }
    /// <summary>
    /// Low preset: of the effect switches, only the local player's own skill effect stays on; every
    /// other one is set to 1.
    /// </summary>
    public static void LowQuality()
    {
        ModifySingleSetting(SettingID.Setting_GlobalQualityLevel, (int)GlobalQualityLevel.GQL_Low);
        ModifySingleSetting(SettingID.Setting_SceneEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfSkillEffect, 0);
        ModifySingleSetting(SettingID.Setting_OtherSkillEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnFaBao, 1);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnFaBao, 1);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnSoul, 1);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnSoul, 1);
        ModifySingleSetting(SettingID.Setting_SelfWingEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherWingEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfRideEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherRideEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfWeaponEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherWeaponEffect, 1);
    }
    /// <summary>
    /// Lowest preset: the same as LowQuality, except that the local player's own skill effect is
    /// turned off too.
    /// </summary>
    public static void LowerQuality()
    {
        ModifySingleSetting(SettingID.Setting_GlobalQualityLevel, (int)GlobalQualityLevel.GQL_Lower);
        ModifySingleSetting(SettingID.Setting_SceneEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfSkillEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherSkillEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnFaBao, 1);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnFaBao, 1);
        ModifySingleSetting(SettingID.Setting_SelfEffectOnSoul, 1);
        ModifySingleSetting(SettingID.Setting_OtherEffectOnSoul, 1);
        ModifySingleSetting(SettingID.Setting_SelfWingEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherWingEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfRideEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherRideEffect, 1);
        ModifySingleSetting(SettingID.Setting_SelfWeaponEffect, 1);
        ModifySingleSetting(SettingID.Setting_OtherWeaponEffect, 1);
    }
    /// <summary>
    /// Turns off the battle animation, damage info, xp panel, character effects, skill effects,
    /// screen effects, caustics and escort NPC display. Then it applies the Low preset, so the
    /// stored level ends as GQL_Low.
    /// </summary>
    public static void InitLowQuality()
    {
        ModifySingleSetting(SettingID.Setting_Opera, 1);
        ModifySingleSetting(SettingID.Setting_DamageInfo, 1);
        ModifySingleSetting(SettingID.Setting_XpPanel, 1);
        ModifySingleSetting(SettingID.Setting_RoleEffect, 1);
        ModifySingleSetting(SettingID.Setting_SkillEffect, 1);
        ModifySingleSetting(SettingID.Setting_Lighting, 1);
        ModifySingleSetting(SettingID.Setting_Caustics, 1);
        ModifySingleSetting(SettingID.Setting_TruckNpc, 1);
        // Runs last, so the quality level and visual switches written by LowQuality are the final
        // values saved.
        LowQuality();
    }
    #endregion
}
