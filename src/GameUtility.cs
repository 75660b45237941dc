/*
 * Static game helpers built on Config.GetSceneBase and the sprite managers. Scene queries look up
 * the current or given scene's config and fall back to empty, 0 or -1 when none exists. Target
 * searches walk sprite enumerators and keep the nearest or in-range candidates. A weighted random
 * picker keeps its state in static fields and needs BeginArrRandom, then PushRatePair, then
 * RetArrRandom. The rest map bones to names, scale integer vectors, choose hit text and gate
 * bank-money spending.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using SHJXCORE;

using selnero.message;

public class GameUtility
{
    public enum SceneType
    {
        CityScene = 1,
        WildScene,
        CopyScene,
        PkScene,
        WildPKScene,
        OnLinePKScene,//1V1
        Prison,
        CopyCity,
    }

    /// <summary>
    /// One weighted outcome: Rate is its share of the 0 to 1 roll, and RetValue is what
    /// RetArrRandom returns for it.
    /// </summary>
    private struct RatePair
    {
        public float Rate;
        public int RetValue;
    }

    /// <summary>
    /// Shared by BeginArrRandom, PushRatePair and RetArrRandom; one set of pairs exists at a time.
    /// </summary>
    static private List<RatePair> RateArr;
    static private int _DefaultRetValue = 0;

    public static string SceneBaseIDToSceneID(int SceneBaseID)
    {
        SceneBase temp = Config.GetSceneBase(SceneBaseID);
        if (null == temp)
            return string.Empty;
        return temp.sceneId;
    }

    /// <summary>
    /// Compares the scene's ruleId, not a SceneType value, with four rule kinds; a missing config
    /// gives -1 and so false.
    /// </summary>
    public static bool IsActivityTypeScene()
    {
        int sceneType = GetCurrentSceneType();
        if ((int)SceneTypeEnum.SE_PK == sceneType ||
            (int)SceneTypeEnum.SE_Place == sceneType ||
            (int)SceneTypeEnum.SE_MUCheng == sceneType ||
            (int)SceneTypeEnum.SE_NationWar == sceneType)
        {
            return true;
        }
        return false;
    }
    public static bool IsInPrisonScene()
    {
        int sceneType = GetCurrentSceneType();
        if ((int)SceneTypeEnum.SE_Prison == sceneType)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True only for the literal IDs 33, 34 and 35.
    /// </summary>
    public static bool IsPVPActivityScene(int sceneId)
    {
        if (sceneId == 33 ||
            sceneId == 34 ||
            sceneId == 35)
            return true;
        return false;
    }

    public static bool IsGangBossScene(int sceneId)
    {
        if (sceneId == 51)
            return true;
        return false;
    }

    public static bool IsGangHomeScene(int sceneId)
    {
        return 43 == sceneId;
    }

    /// <summary>
    /// Returns mapName for any configured scene, not only PVP ones.
    /// </summary>
    public static string GetPVPActivitySceneName(int sceneId)
    {
        SceneBase temp = Config.GetSceneBase(sceneId);
        if (null == temp)
            return string.Empty;

        return temp.mapName;
    }

    public static bool IsWeddingScene(int sceneId)
    {
        return sceneId == GameDefines.weddingCopySceneID;
    }

    /// <summary>
    /// Returns the config's ruleId, or -1 when the current scene has no entry.
    /// </summary>
    public static int GetCurrentSceneType()
    {
        SceneBase temp = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if (null == temp)
            return -1;
        return temp.ruleId;
    }

    public static string GetSceneMusicPath()
    {
        SceneBase temp = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if (null == temp)
            return string.Empty;
        return temp.senceMusic;
    }
    public static int GetSceneMusitResID()
    {
        SceneBase temp = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
        if (null == temp)
            return 0;
        return temp.sceneMusicResID;
    }

    #region Helper Function
    /// <summary>
    /// The enumerator is a struct passed by value, so the caller's copy is not advanced. A monster
    /// is kept when the value from CalcSqrDistance2D is strictly below radius squared: with radius
    /// 3, 8.9 is in and 9 is out.
    /// </summary>
    public static Transform[] FindMonsterRangeCircle(Vector3 pos, float radius, Dictionary<int, NpcEnemy>.Enumerator iter)
    {
        List<Transform> result = new List<Transform>();

        while (iter.MoveNext())
        {
            NpcEnemy npc = iter.Current.Value;
            float squaredRadius = MathUtility.CalcSqrDistance2D(npc.GetPosition(), pos);
            if (squaredRadius < radius * radius)
            {
                result.Add(npc.transform);
            }
        }

        return result.ToArray();
    }

    public static Transform[] FindFrindsRangeCircle(Vector3 pos, float radius, Dictionary<int, DummyPlayer>.Enumerator iter)
    {
        return null;
    }

    public static Transform[] FindMonsterRangeRect(Transform trans, float width, float height, Dictionary<int, NpcEnemy>.Enumerator iter)
    {
        List<Transform> result = new List<Transform>();

        // heightDir is a horizontal side axis; it is normalized before use, so its length does not
        // affect the test.
        Vector3 heightDir = Vector3.Cross(trans.forward, Vector3.up) * height / 2f;
        while (iter.MoveNext())
        {
            NpcEnemy npc = iter.Current.Value;
            Vector3 vecTo = npc.GetPosition() - trans.position;
            vecTo.y = 0;

            float dotFwd = Vector3.Dot(trans.forward.normalized, vecTo);
            float dotRight = Vector3.Dot(heightDir.normalized, vecTo);

            // The box runs from the position to width ahead and height to either side, ignoring
            // vertical offset: facing +z with width 5 and height 2, a monster at offset (1.5, 0,
            // 4) gives dotFwd 4 and dotRight -1.5, so it is kept.
            if (dotFwd > 0
                && dotFwd < width
                && Mathf.Abs(dotRight) < height)
            {
                result.Add(npc.transform);
            }
        }

        return result.ToArray();
    }

    /// <summary>
    /// Returns the nearest living, touchable NPC by squared 2D distance to the player, or null when
    /// there is no player control or no candidate.
    /// </summary>
    public static SpritePlayer FindMinDistanceEnemy()
    {
        SpritePlayer minDistanceMonster = null;

        if (null == PersonControl.Instance)
            return null;

        float curdis = float.MaxValue;

        Dictionary<int, NpcEnemy>.Enumerator rit = SpriteManager.Instance.GetNpcEnumerator();
        while (rit.MoveNext())
        {
            NpcEnemy friend = rit.Current.Value;
            if (friend.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD) || !friend.canTouch())
                continue;

            //如果组队中。队友不被看作仇人。
            if (null != TeamModel.Instance && TeamModel.Instance.IsInTeam
                && friend.dummyPlayer.modelId > 40000000 && friend.dummyPlayer.modelId < 50000000)
            {
                continue;
            }

            //如果是在跨服帮会战斗中。帮会成员不被看作仇人。
            if (null != GangCtrl.Instance && CopySceneManager.Instance.IsGangTeamCopyScene()
                && PersonControl.Instance.pkMode == (int)Enum_PKModeType.PK_MODE_GANG
                && GangCtrl.Instance.myGangPosType == GangCtrl.Instance.GetGangPosType(friend.m_nOid))
            {
                continue;
            }

            if (PersonControl.Instance.pkMode == (int)Enum_PKModeType.PK_MODE_CAMP)
            {
            }

            // Squared distances order candidates the same as real distances; strict < keeps the
            // first of equal ones.
            float tmpdis = MathUtility.CalcSqrDistance2D(PersonControl.Instance.GetPosition(), friend.GetPosition());
            if (tmpdis < curdis)
            {
                curdis = tmpdis;
                minDistanceMonster = friend;
            }
        }

        return minDistanceMonster;
    }

    /// <summary>
    /// Searches other players, then robots, with one running minimum, so the result is the nearest
    /// across both; on a tie the earlier candidate, an other player, wins.
    /// </summary>
    public static SpritePlayer FindMinDistancePlayer()
    {
        SpritePlayer player = null;

        if (null == PersonControl.Instance)
            return null;

        float curdis = float.MaxValue;

        Dictionary<int, SpriteLogic>.Enumerator rit = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayerEnumerator();
        while (rit.MoveNext())
        {
            SpritePlayer friend = rit.Current.Value.gSpritePlayer;
            if (friend.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD) || !(friend.dummyPlayer.canTouch()))
                continue;
            float tmpdis = MathUtility.CalcSqrDistance2D(PersonControl.Instance.GetPosition(), friend.GetPosition());
            if (tmpdis < curdis)
            {
                curdis = tmpdis;
                player = friend;
            }
        }

        Dictionary<int, SpritePlayer>.Enumerator Robot_it = SpriteManager.Instance.GetRobotEnumerator();
        while (Robot_it.MoveNext())
        {
            SpritePlayer friend = Robot_it.Current.Value;
            if (friend.IsOnStatus(GameDefines.ROLE_STATUS_POS_DEAD) || !friend.dummyPlayer.canTouch())
                continue;
            float tmpdis = MathUtility.CalcSqrDistance2D(PersonControl.Instance.GetPosition(), friend.GetPosition());
            if (tmpdis < curdis)
            {
                curdis = tmpdis;
                player = friend;
            }
        }

        return player;
    }
    #endregion

#region ARRAY RANDOM INTERFACE
    /// <summary>
    /// Must run before PushRatePair, which adds to RateArr without creating it; clears earlier
    /// pairs and sets what RetArrRandom returns when no pair is hit.
    /// </summary>
    static public void BeginArrRandom(int DefaultRet)
    {
        if (null != RateArr)
            RateArr.Clear();
        else
            RateArr = new List<RatePair>();
        _DefaultRetValue = DefaultRet;
    }

    static public void PushRatePair(float Rate, int Ret)
    {
        RatePair temp;
        temp = new RatePair();
        temp.Rate = Rate;
        temp.RetValue = Ret;
        RateArr.Add(temp);
    }

    //use for the randomator,we sure that Rate must less than 1,coz,no one want to be this little lucy,so...
    static public int RetArrRandom()
    {
        // Walks pairs in push order, subtracting each Rate from the roll: with (0.2, A), (0.5, B)
        // and default D, 0.6 becomes 0.4 and returns B, while 0.75 leaves 0.05 after both and
        // returns D. The pairs stay set for later calls.
        Single RateTemp = UnityEngine.Random.Range(0f, 1f);
        RatePair[] arr = RateArr.ToArray();
        for (int i = 0; i < arr.Length; i++)
        {
            if (RateTemp < arr[i].Rate)
                return arr[i].RetValue;
            RateTemp -= arr[i].Rate;
        }
        return _DefaultRetValue;
    }
#endregion

    /// <summary>
    /// Scales each of the first three entries by 0.01: [150, 0, -200] becomes (1.5, 0, -2).
    /// </summary>
    static public Vector3 INT3toVec3(int[] vecINT)
    {
        float ratio = 0.01f;
        return new Vector3(vecINT[0] * ratio, vecINT[1] * ratio, vecINT[2] * ratio);
    }

    /// <summary>
    /// Bone_count (14) sizes the name table; Bone_root (15) lies past it, so GetBoneName returns
    /// null for it.
    /// </summary>
    public enum enBone
    {
        Bone_None = 0,     //没有骨骼地
        Bone_Foot,        //脚
        Bone_Hit,         //受击点
        Bone_Center,      //中心点
        Bone_Head,        //头部
        Bone_LeftHand,    //左手骨骼
        Bone_RightHand,   //右手骨骼		
        Bone_Weapon,      //武器
        Bone_WeaponEffect,//武器指示特效
        Bone_Wing,        //翅膀
        Bone_HintPoint,   //跳出字
        Bone_RightEyeEffect, //右眼
        Bone_LeftEyeEffect,  //左眼
        Bone_HeadEffect,  //头部
        Bone_count,       //骨骼定位总数  
        Bone_root
    }

    static string[] _boneName;

    static public string GetBoneName(int BoneID)
    {
        if (null == _boneName)
            InitBoneName();
        if (BoneID >= 0 && BoneID < _boneName.Length)
            return _boneName[BoneID];
        return null;
    }
    static public string GetBoneName(enBone enB)
    {
        return GetBoneName((int)enB);
    }

    /// <summary>
    /// Copies the first Bone_count entries of GameDefines.BoneNameDef once, on first lookup.
    /// </summary>
    static void InitBoneName()
    {
        _boneName = new string[(int)enBone.Bone_count];
        for (int i = 0; i < _boneName.Length; ++i)
        {
            _boneName[i] = GameDefines.BoneNameDef[i];
        }
    }

    static GameObject _CachedLoadedLevelObject = null;
    static string _CachedLoadedLevelName;
    /// <summary>
    /// The first read creates a marker object under the misc object and captures
    /// Application.loadedLevelName; later reads return that name while the marker exists, and once
    /// the marker is destroyed the next read captures the level name again.
    /// </summary>
    static public string CachedLoadedLevelName
    {
        get
        {
            if (null == _CachedLoadedLevelObject)
            {
                GameObject miscObj = GameObject.Find(GameDefines.DynamicObj_Misc);
                if (null == miscObj)
                    miscObj = new GameObject(GameDefines.DynamicObj_Misc);
                _CachedLoadedLevelObject = new GameObject("_CachedLoadedLevelName");
                _CachedLoadedLevelObject.transform.parent = miscObj.transform;
                _CachedLoadedLevelName = Application.loadedLevelName;
            }
            return null == _CachedLoadedLevelObject ? null : _CachedLoadedLevelName;
        }
    }

    //对不同类型的Obj对象的友善化接口，特别是在我们本地的一些特殊Obj类型。
    //the last one parameter is for all the exceptional type between client and server
    static public GameObject GetGameObjByPlayerID(int id, int type)
    {
        // Returns null when SpriteManager has no object of this type and ID.
        SpritePlayer sp = SpriteManager.Instance.GetCharObjControl(type, id);
        if (null != sp)
            return sp.gameObject;
        return null;
    }
    static public GameObject GetGameObjByPlayerID(int id, Enum_ObjType type)
    {
        return GetGameObjByPlayerID(id, (int)type);
    }

    static public void GetServerSkillFlag2Show(int nSkillFalg, out HUDTextManager.TextType textType)
    {
        textType = HUDTextManager.TextType.NORMAL;

        // Only one text type wins, in the order parry, miss, critical, critihit, invincible: a
        // flag with both parry and critical bits shows PARRY, and no matching bit leaves NORMAL.
        if ((nSkillFalg & (int)GameDefines.SkillFlag.SKILL_PARRY) == (int)GameDefines.SkillFlag.SKILL_PARRY)
            textType = HUDTextManager.TextType.PARRY;
        else if ((nSkillFalg & (int)GameDefines.SkillFlag.SKILL_MISS) == (int)GameDefines.SkillFlag.SKILL_MISS)
            textType = HUDTextManager.TextType.MISS;
        else if ((nSkillFalg & (int)GameDefines.SkillFlag.SKILL_CRITICAL) == (int)GameDefines.SkillFlag.SKILL_CRITICAL)
            textType = HUDTextManager.TextType.CRITICAL;
        else if ((nSkillFalg & (int)GameDefines.SkillFlag.SKILL_CRITIHIT) == (int)GameDefines.SkillFlag.SKILL_CRITIHIT)
            textType = HUDTextManager.TextType.CRITIHIT;
        else if ((nSkillFalg & (int)GameDefines.SkillFlag.SKILL_INVINCIBLE) == (int)GameDefines.SkillFlag.SKILL_INVINCIBLE)
            textType = HUDTextManager.TextType.INVINCIBLE;
        else if (nSkillFalg <= 0)
            textType = HUDTextManager.TextType.NORMAL;
    }

    public static string GetNumberString( int num )
    {
        // Strictly above one million, the value is divided by 10000 with truncation and dictionary
        // text 1143 is appended: 2,345,678 gives "234" plus that text, while 1,000,000 prints as
        // is.
        if(num > 1000000)
        {
            return (num/10000).ToString() + Config.GetDictionary(1143)._CN;
        }
        else
            return num.ToString();
    }

    public static void CheckCostBankMoneyTip(int cost , Action actOK, Action actCancel = null)
    {
        // Bound plus unbound money below cost shows a float tip and calls nothing; bound alone
        // below cost opens a confirm dialog with actOK and actCancel; otherwise actOK runs at
        // once. With 50 bound, 100 unbound and cost 120, the dialog appears.
        if(PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney < cost)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300608)._CN, Color.red);
        }
        else if( PersonControl.Instance.bindBankMoney < cost )
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7073)._CN, ConfirmTipsType.Cancel_Ok_Button
                , actOK, actCancel);
        }
        else
        {
            if( actOK != null )
                actOK();
        }
    }

}
