/*
 * Limits how many other players' models are shown around the local player and hides the rest by
 * moving each dummy model to HIDE_POS and setting the Offset bit in its visibleData. Awake sets
 * the static Instance and reads tuning from Config. Update measures FPS, may step the level in
 * auto mode, and applies the Monster switch to NPCs every few frames. LateUpdate then runs the
 * selection pass, which sorts other players into relation buckets and gives out the current
 * level's player cap in a fixed priority order, nearest first when a bucket overflows. Loading a
 * scene selects that scene's relation rules and nameboard distance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SHJXCORE;

namespace ValvaLor
{
    public class VisibilityManager : MonoBehaviour
    {
        /// <summary>
        /// Event kinds for HandleEvent; each one reapplies a sprite's current Offset state to its
        /// model transforms.
        /// </summary>
        public enum VisibilityEvent
        {
            DummyChange_Soul,
            DummyChange_Ride,
        }

        #region Flags:
        /// <summary>
        /// Relation bits written to visibleData.oFlags by the selection pass; a sprite gets at most
        /// one, the first relation that matches.
        /// </summary>
        [Flags]
        public enum ObjectFlags
        {
            Target = 1 << 0,
            Teammate = 1 << 1,
            Marry = 1 << 2,
            JieYi = 1 << 3,
            Gang = 1 << 4,
            Hide = 1 << 5,
        }

        /// <summary>
        /// Chooses which relations the selection pass tests; All is 31, the first five bits. A
        /// relation left out falls through to later tests and can end in the plain other-player
        /// bucket.
        /// </summary>
        [Flags]
        private enum RelationRule
        {
            Target = 1 << 0,
            Teammate = 1 << 1,
            Marry = 1 << 2,
            JieYi = 1 << 3,
            GangMember = 1 << 4,
            All = (1 << 5) - 1,
        }

        /// <summary>
        /// Global switches tested by HasGlobleVisibleFlag; Default is 15, with every listed bit
        /// set.
        /// </summary>
        [Flags]
        public enum VisibleFlag
        {
            Self = 1 << 0,      //玩家自己
            Teammate = 1 << 1,  //队友
            Target = 1 << 2,    //目标
            Monster = 1 << 3,   //怪物
            Default = (1 << 4) - 1,
        }

        /// <summary>
        /// Bits in visibleData.vFlags; Offset set means the dummy model has been moved to HIDE_POS,
        /// so the sprite counts as hidden.
        /// </summary>
        [Flags]
        public enum OperFlags
        {
            Offset = 1 << 0,
        }
        #endregion Flgas

        #region Vars:
        private static VisibilityManager mInstance;

        /// <summary>
        /// Starts with every VisibleFlag bit set, so every group is allowed until a Visible* call
        /// clears its bit.
        /// </summary>
        private int gVisibleFlag = (int)VisibleFlag.Default;
        /// <summary>
        /// Real seconds between FPS measurements in UpdateFPS.
        /// </summary>
        private float fUpdateInterval = 1.0f;
        /// <summary>
        /// Seconds between the FPS samples taken by SelectMode; nFpsSample samples make one level
        /// decision.
        /// </summary>
        private float fFpsSampleInterval = 3;
        private List<float> fpsSamples = new List<float>(20);
        private int nFpsSample = 5;
        /// <summary>
        /// When auto mode raises the level to this value or higher, distance sorting is switched
        /// back on.
        /// </summary>
        private int nAutoTrySortLevel = 3;
        /// <summary>
        /// Seconds between selection passes unless ForceExecute is set.
        /// </summary>
        private float ExecuteInterval = 1;
        /// <summary>
        /// NPC visibility is reapplied only on frames whose number is a multiple of this.
        /// </summary>
        private int MonsterUpdateExecuteFrame = 3;
        private float ExecuteCounter;
        private int lastExecFrame;

        /// <summary>
        /// When false, an overflowing bucket keeps enumeration order instead of showing the nearest
        /// players first. Auto mode clears it at the lowest level and sets it again from
        /// nAutoTrySortLevel upward.
        /// </summary>
        [SerializeField]
        private bool UseSort = true;
        [SerializeField]
        private bool AutoMode = true;
        /// <summary>
        /// Bit set of RelationRule values, replaced on each scene load.
        /// </summary>
        [SerializeField]
        private int BasedOnRelation = (int)RelationRule.All;
        /// <summary>
        /// Maps a scene id to RelationRule bits parsed from config in Init.
        /// </summary>
        private Dictionary<int, int> SceneRules = new Dictionary<int, int>();

        // 场景名牌创建距离控制
        private Dictionary<int, float> NameboardCreateDistanceRules = new Dictionary<int, float>();
        private float NameboardCreateDefaultDistance = 5; // default

        /// <summary>
        /// Average-FPS thresholds for auto mode: above fUpshiftValue the level rises, below
        /// fDownshiftValue it falls.
        /// </summary>
        private float fUpshiftValue = 20;
        private float fDownshiftValue = 10;
        private int nMinLevel = 1;
        /// <summary>
        /// Init sets this to the number of configured level caps; levels run from nMinLevel to
        /// nMaxLevel.
        /// </summary>
        private int nMaxLevel = 1;
        [SerializeField]
        private int _CurrentLevel = 1;
        /// <summary>
        /// Maps a level to the most other players shown at that level, taken from the
        /// VisibilityLevel array.
        /// </summary>
        private Dictionary<int, int> mLevels = new Dictionary<int, int>();

        /// <summary>
        /// Applies the hidden or shown position to the local player directly; the selection pass
        /// walks only other players, so it never undoes this.
        /// </summary>
        public void VisibleSelf(bool visible)
        {
            if (PersonControl.Instance != null)
            {
                SetVisible(PersonControl.Instance, visible);
            }
        }

        /// <summary>
        /// Monsters are handled by UpdateMonter on its own frame schedule, so unlike the teammate
        /// and target switches this one does not force a pass.
        /// </summary>
        public void VisibleMonster(bool visible)
        {
            var flag = HasGlobleVisibleFlag((int)VisibleFlag.Monster);
            if (visible && !flag)
            {
                AddGlobleVisibleFlag((int)VisibleFlag.Monster);
            }
            else if (!visible && flag)
            {
                ClearGlobleVisibleFlag((int)VisibleFlag.Monster);
            }
        }

        /// <summary>
        /// Forces a pass on the next LateUpdate only when the bit actually changes.
        /// </summary>
        public void VisibleTeammate(bool visible)
        {
            var flag = HasGlobleVisibleFlag((int)VisibleFlag.Teammate);
            if (visible && !flag)
            {
                AddGlobleVisibleFlag((int)VisibleFlag.Teammate);
                ForceExecute = true;
            }
            else if (!visible && flag)
            {
                ClearGlobleVisibleFlag((int)VisibleFlag.Teammate);
                ForceExecute = true;
            }
        }

        public void VisibleTarget(bool visible)
        {
            var flag = HasGlobleVisibleFlag((int)VisibleFlag.Target);
            if (visible && !flag)
            {
                AddGlobleVisibleFlag((int)VisibleFlag.Target);
                ForceExecute = true;
            }
            else if (!visible && flag)
            {
                ClearGlobleVisibleFlag((int)VisibleFlag.Target);
                ForceExecute = true;
            }
        }

        /// <summary>
        /// On every MonsterUpdateExecuteFrame-th frame, shows or hides every NPC according to the
        /// Monster switch. SetVisible moves a model only when its Offset state changes, so
        /// repeating this moves nothing that is already in place.
        /// </summary>
        private void UpdateMonter()
        {
            if (Time.frameCount % MonsterUpdateExecuteFrame != 0)
            {
                return;
            }
            var flag = HasGlobleVisibleFlag((int)VisibleFlag.Monster);
            var enumerator = SpriteManager.Instance.GetNpcEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value != null)
                {
                    SetVisible(enumerator.Current.Value, flag);
                }
            }
        }

        /// <summary>
        /// These setters do not set ForceExecute, so a change reaches other players only on the
        /// next scheduled pass.
        /// </summary>
        public void SetGlobleVisibleFlag(int flag)
        {
            gVisibleFlag = flag;
        }
        public void AddGlobleVisibleFlag(int flag)
        {
            gVisibleFlag |= flag;
        }

        public int GetGlobleVisibleFlag()
        {
            return gVisibleFlag;
        }

        public void ClearGlobleVisibleFlag(int flag)
        {
            gVisibleFlag &= ~flag;
        }

        /// <summary>
        /// True only when every bit in flag is set, so passing several bits asks for all of them.
        /// </summary>
        public bool HasGlobleVisibleFlag(int flag)
        {
            return (gVisibleFlag & flag) == flag;
        }
        #endregion Vars:

        /// <summary>
        /// Null until an instance runs Awake; the last instance to wake replaces it.
        /// </summary>
        public static VisibilityManager Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Per-pass buckets, cleared at the start of each pass. mHideList holds targets and
        /// teammates whose global switch is off; they are hidden without using the cap.
        /// </summary>
        private List<SpritePlayer> mTargetList = new List<SpritePlayer>(20);
        private List<SpritePlayer> mMarryList = new List<SpritePlayer>(10);
        private List<SpritePlayer> mJieYiList = new List<SpritePlayer>(10);
        private List<SpritePlayer> mTeammateList = new List<SpritePlayer>(10);
        private List<SpritePlayer> mGangMemberList = new List<SpritePlayer>(50);
        private List<SpritePlayer> mOtherPlayerList = new List<SpritePlayer>(100);
        private List<SpritePlayer> mHideList = new List<SpritePlayer>(50);

        /// <summary>
        /// Lets the next pass run without waiting for ExecuteInterval; the pass clears it.
        /// </summary>
        public bool ForceExecute
        {
            get;
            set;
        }

        public int CurrentLevel
        {
            get
            {
                return _CurrentLevel;
            }
            // Values outside nMinLevel..nMaxLevel are ignored silently, and the old level stays.
            set
            {
                if (value >= nMinLevel && value <= nMaxLevel)
                {
                    _CurrentLevel = value;
                }
            }
        }

        public float GetFPS()
        {
            return fFps;
        }

        #region Processers
        /// <summary>
        /// Static, so it works from the shared HIDE_POS and DEFAULT_POS without an instance. It
        /// puts a sprite's models at the position that matches its current Offset bit: the Soul
        /// event moves both dummyPlayer and soulPlayer, and the Ride event moves only dummyPlayer.
        /// Empty args, or a first argument that is not a SpritePlayer, do nothing.
        /// </summary>
        public static void HandleEvent(VisibilityEvent e, params object[] args)
        {
            switch (e)
            {
                case VisibilityEvent.DummyChange_Soul:
                    {
                        if (args.Length <= 0)
                        {
                            break;
                        }
                        var sprite = args[0] as SpritePlayer;
                        if (sprite != null)
                        {
                            if ((sprite.visibleData.vFlags & (int)OperFlags.Offset) == (int)OperFlags.Offset)
                            {
                                if (sprite.dummyPlayer != null)
                                {
                                    sprite.dummyPlayer.transform.localPosition = HIDE_POS;
                                }
                                if (sprite.soulPlayer != null)
                                {
                                    sprite.soulPlayer.transform.localPosition = HIDE_POS;
                                }
                            }
                            else
                            {
                                if (sprite.dummyPlayer != null)
                                {
                                    sprite.dummyPlayer.transform.localPosition = DEFAULT_POS;
                                }
                                if (sprite.soulPlayer != null)
                                {
                                    sprite.soulPlayer.transform.localPosition = DEFAULT_POS;
                                }
                            }
                        }
                        break;
                    }
                case VisibilityEvent.DummyChange_Ride:
                    {
                        if (args.Length <= 0)
                        {
                            break;
                        }
                        var sprite = args[0] as SpritePlayer;
                        if (sprite != null)
                        {
                            if ((sprite.visibleData.vFlags & (int)OperFlags.Offset) == (int)OperFlags.Offset)
                            {
                                if (sprite.dummyPlayer != null)
                                {
                                    sprite.dummyPlayer.transform.localPosition = HIDE_POS;
                                }
                            }
                            else
                            {
                                if (sprite.dummyPlayer != null)
                                {
                                    sprite.dummyPlayer.transform.localPosition = DEFAULT_POS;
                                }
                            }
                        }
                        break;
                    }
            }
        }
        #endregion Processers

        #region Init
        /// <summary>
        /// Static and replaced from config in Init, so HandleEvent and every instance share these
        /// values.
        /// </summary>
        private static Vector3 HIDE_POS = new Vector3(0, 20, 0);
        private static Vector3 DEFAULT_POS = Vector3.zero;
        /// <summary>
        /// Reads tuning from Config; a missing constant leaves that field's default. constant2
        /// feeds int fields, constant3 to constant5 feed float fields, constant1 holds rule text
        /// and constant7 holds the level array.
        /// </summary>
        private void Init()
        {
            var c = Config.GetConstant("VisibilityHidePos");
            if (c != null)
            {
                HIDE_POS = new Vector3(c.constant3, c.constant4, c.constant5);
            }
            c = Config.GetConstant("VisibilityDefaultPos");
            if (c != null)
            {
                DEFAULT_POS = new Vector3(c.constant3, c.constant4, c.constant5);
            }
            // constant2 is the number of samples per decision, constant3 the seconds between
            // samples, and constant4 the seconds per FPS measurement.
            c = Config.GetConstant("VisibilitySample");
            if (c != null)
            {
                nFpsSample = c.constant2;
                fFpsSampleInterval = c.constant3;
                fUpdateInterval = c.constant4;
            }
            c = Config.GetConstant("VisibilityAutoTrySortLevel");
            if (c != null)
            {
                nAutoTrySortLevel = c.constant2;
            }
            c = Config.GetConstant("VisibilityExecute");
            if (c != null)
            {
                ExecuteInterval = c.constant3;
                MonsterUpdateExecuteFrame = c.constant2;
            }
            c = Config.GetConstant("VisibilityShiftValue");
            if (c != null)
            {
                fDownshiftValue = c.constant3;
                fUpshiftValue = c.constant4;
            }
            // Element 0 of the level array is the starting level; elements 1 onward are the caps
            // for levels 1, 2 and so on, and caps of 0 or less are left out. Example: {2, 10, 20,
            // 40} gives caps 10, 20 and 40, nMaxLevel 3, and a start at level 2 with 20 players
            // shown.
            int defaultLevel = 3;
            c = Config.GetConstant("VisibilityLevel");
            if (c != null)
            {
                for (int i = 0; i < c.constant7.Length; ++i)
                {
                    int limit = c.constant7[i];
                    if (i == 0)
                    {
                        defaultLevel = limit;
                    }
                    else if (limit > 0)
                    {
                        mLevels[i] = limit;
                    }
                }
            }
            nMaxLevel = mLevels.Count;
            // The setter rejects a start outside 1..nMaxLevel and keeps level 1. With no level
            // constant, nMaxLevel is 0 and no level has a cap, so ExecuteSelect returns before
            // changing anything.
            CurrentLevel = defaultLevel;

            c = Config.GetConstant("VisibilitySceneRules");
            if (c != null)
            {
                // The format is sceneId,flags pairs separated by semicolons, e.g. "101,3;102,31".
                // Malformed pairs are skipped, and a repeated scene id keeps the last value.
                var rules = c.constant1.Trim();
                var parts = rules.Split(';');
                for (int i = 0; i < parts.Length; ++i)
                {
                    if (string.IsNullOrEmpty(parts[i]))
                    {
                        continue;
                    }
                    var pair = parts[i].Split(',');
                    int sceneId;
                    int flags;
                    if (pair.Length == 2 && int.TryParse(pair[0], out sceneId) && int.TryParse(pair[1], out flags))
                    {
                        SceneRules[sceneId] = flags;
                    }
                }
            }

            // 场景名牌创建距离规则
            c = Config.GetConstant("VisibilityNameboardCreateDistance");
            if (c != null)
            {
                // constant3 is the distance for scenes without a rule. Per-scene distances in
                // constant1 must be integers, so an entry such as "5,7.5" fails to parse and is
                // skipped.
                NameboardCreateDefaultDistance = c.constant3;
                if (c.constant1 != null)
                {
                    var rules = c.constant1.Trim();
                    var parts = rules.Split(';');
                    for (int i = 0; i < parts.Length; ++i)
                    {
                        if (string.IsNullOrEmpty(parts[i]))
                        {
                            continue;
                        }
                        var pair = parts[i].Split(',');
                        int sceneId;
                        int distance;
                        if (pair.Length == 2 && int.TryParse(pair[0], out sceneId) && int.TryParse(pair[1], out distance))
                        {
                            NameboardCreateDistanceRules[sceneId] = distance;
                        }
                    }
                }
            }
        }
        #endregion Init

        /// <summary>
        /// Sets Instance and reads config before any Update or LateUpdate uses them, and starts FPS
        /// timing.
        /// </summary>
        public void Awake()
        {
            mInstance = this;
            Init();
            InitFPS();
        }

        private void Start()
        {
            
        }

        /// <summary>
        /// FPS is measured first so that SelectMode samples the newest value; the selection pass
        /// waits for LateUpdate.
        /// </summary>
        private void Update()
        {
            UpdateFPS();
            SelectMode();
            UpdateMonter();
        }
        public void LateUpdate()
        {
            ExecuteSelect();
        }
        /// <summary>
        /// Runs at most once per frame and, unless forced, only after ExecuteInterval seconds of
        /// deltaTime have built up. Each other player with a dummy model goes into the first
        /// matching bucket. The current level's cap is then given out in this order: target,
        /// teammate, marriage, JieYi, gang, others.
        /// </summary>
        public void ExecuteSelect()
        {
            if (PersonControl.Instance == null)
            {
                return;
            }
            var frame = Time.frameCount;
            if (ForceExecute == false)
            {
                // Time is counted only while waiting. The counter is reset after each pass, so a
                // forced pass also restarts the interval.
                if (ExecuteCounter < ExecuteInterval)
                {
                    ExecuteCounter += Time.deltaTime;
                    return;
                }
            }

            // Stops a second run in the same frame when ExecuteSelect is called more than once.
            if (lastExecFrame == frame)
            {
                return;
            }
            ExecuteCounter = 0;
            ForceExecute = false;
            lastExecFrame = frame;
            var person = PersonControl.Instance;
            var friendMgr = FriendManager.Instance;

            int count = 0;
            // A level with no configured cap stops the pass and leaves every model where it is.
            if (mLevels.TryGetValue(_CurrentLevel, out count) == false)
            {
                return;
            }
            var forceShow = (count == 0);

            mTargetList.Clear();
            mMarryList.Clear();
            mJieYiList.Clear();
            mTeammateList.Clear();
            mGangMemberList.Clear();
            mOtherPlayerList.Clear();
            mHideList.Clear();

            var distV3 = person.GetPosition();

            // int.MinValue marks having no target, so that ordinary keys do not match.
            int targetId = int.MinValue;
            if (person.TargetObject != null)
            {
                targetId = person.TargetObject.playerId;
            }
            // teamId stays 0 without a team, and the teammate test needs teamId > 0, so players
            // whose TeamId is also 0 are not treated as teammates.
            int teamId = 0;
            if (TeamModel.Instance.TeamInfo != null)
            {
                teamId = TeamModel.Instance.TeamInfo.TeamId;
            }

            bool MatchTarget = ((BasedOnRelation & (int)RelationRule.Target) == (int)RelationRule.Target);
            bool MatchMarry = ((BasedOnRelation & (int)RelationRule.Marry) == (int)RelationRule.Marry);
            bool MatchJieYi = ((BasedOnRelation & (int)RelationRule.JieYi) == (int)RelationRule.JieYi);
            bool MatchTeammate = ((BasedOnRelation & (int)RelationRule.Teammate) == (int)RelationRule.Teammate);
            bool MatchGang = ((BasedOnRelation & (int)RelationRule.GangMember) == (int)RelationRule.GangMember);
            var enumerator = SpriteManager.Instance.GetOtherPlayerEnumerator();
            while (enumerator.MoveNext())
            {
                var pair = enumerator.Current;
                int key = pair.Key;
                SpriteLogic s = pair.Value;
                if (s == null)
                {
                    continue;
                }
                SpritePlayer sprite = s.gSpritePlayer;
                if (sprite == null || sprite.dummyPlayer == null)
                {
                    continue;
                }
                // Distance is stored for the sort in SetVisible and is measured from the local
                // player's position, read once before the loop.
                long id = sprite.guid;
                ObjectVisibleData vdata = sprite.visibleData;
                vdata.distance = Vector3.Distance(distV3, sprite.GetPosition());
                int oFlags = 0;

                // Tests run in priority order, and a player lands in the first bucket that
                // matches; a relation turned off in BasedOnRelation is skipped.
                if (MatchTarget && targetId == key)
                {
                    oFlags |= (int)ObjectFlags.Target;
                    vdata.oFlags = oFlags;
                    // When the Target switch is off, the target goes to mHideList and takes none
                    // of the cap.
                    if (!HasGlobleVisibleFlag((int)VisibleFlag.Target))
                    {
                        mHideList.Add(sprite);
                    }
                    else
                    {
                        mTargetList.Add(sprite);
                    }
                }
                else if (MatchTeammate && teamId > 0 && teamId == sprite.TeamId)
                {
                    oFlags |= (int)ObjectFlags.Teammate;
                    vdata.oFlags = oFlags;
                    if (!HasGlobleVisibleFlag((int)VisibleFlag.Teammate))
                    {
                        mHideList.Add(sprite);
                    }
                    else
                    {
                        mTeammateList.Add(sprite);
                    }
                }
                else if (MatchMarry && friendMgr.isMarriage(id))
                {
                    oFlags |= (int)ObjectFlags.Marry;
                    vdata.oFlags = oFlags;
                    mMarryList.Add(sprite);
                }
                else if (MatchJieYi && friendMgr.isJeiYi(id))
                {
                    oFlags |= (int)ObjectFlags.JieYi;
                    vdata.oFlags = oFlags;
                    mJieYiList.Add(sprite);
                }
                else if (MatchGang && person.IsSameGang(sprite))
                {
                    oFlags |= (int)ObjectFlags.Gang;
                    vdata.oFlags = oFlags;
                    mGangMemberList.Add(sprite);
                }
                else
                {
                    mOtherPlayerList.Add(sprite);
                }
            }

            // A bucket either fits in what is left of the cap and is fully shown, or takes all of
            // it and shows only max players, nearest first when sorting is on; once max reaches 0,
            // every later bucket is hidden. Example: cap 20, one target, 5 teammates and 30
            // others: max becomes 19, then 14, and the nearest 14 others are shown while 16 are
            // hidden.
            int max = count;
            int targetCount = mTargetList.Count;
            int teammateCount = mTeammateList.Count;
            int marryCount = mMarryList.Count;
            int jieyiCount = mJieYiList.Count;
            int gangMemberCount = mGangMemberList.Count;
            int otherPlayerCount = mOtherPlayerList.Count;
            int hideCount = mHideList.Count;

            if (max > 0 && targetCount > 0)
            {
                // Sorting is asked for only when the bucket is larger than what is left, since an
                // exact fit shows everyone anyway.
                if (targetCount >= max)
                {
                    SetVisible(mTargetList, true, (targetCount > max), 0, max);
                    max = 0;
                }
                else
                {
                    SetVisible(mTargetList, true, false, 0, targetCount);
                    max -= targetCount;
                }
            }
            else
            {
                SetVisible(mTargetList, false, false, 0, targetCount);
            }
            if (max > 0 && teammateCount > 0)
            {
                if (teammateCount >= max)
                {
                    SetVisible(mTeammateList, true, (teammateCount > max), 0, max);
                    max = 0;
                }
                else
                {
                    SetVisible(mTeammateList, true, false, 0, teammateCount);
                    max -= teammateCount;
                }
            }
            else
            {
                SetVisible(mTeammateList, false, false, 0, teammateCount);
            }
            if (max > 0 && marryCount > 0)
            {
                if (marryCount >= max)
                {
                    SetVisible(mMarryList, true, (marryCount > max), 0, max);
                    max = 0;
                }
                else
                {
                    SetVisible(mMarryList, true, false, 0, marryCount);
                    max -= marryCount;
                }
            }
            else
            {
                SetVisible(mMarryList, false, false, 0, marryCount);
            }
            if (max > 0 && jieyiCount > 0)
            {
                if (jieyiCount >= max)
                {
                    SetVisible(mJieYiList, true, (jieyiCount > max), 0, max);
                    max = 0;
                }
                else
                {
                    SetVisible(mJieYiList, true, false, 0, jieyiCount);
                    max -= jieyiCount;
                }
            }
            else
            {
                SetVisible(mJieYiList, false, false, 0, jieyiCount);
            }
            if (max > 0 && gangMemberCount > 0)
            {
                if (gangMemberCount >= max)
                {
                    SetVisible(mGangMemberList, true, (gangMemberCount > max), 0, max);
                    max = 0;
                }
                else
                {
                    SetVisible(mGangMemberList, true, false, 0, gangMemberCount);
                    max -= gangMemberCount;
                }
            }
            else
            {
                SetVisible(mGangMemberList, false, false, 0, gangMemberCount);
            }
            if (max > 0 && otherPlayerCount > 0)
            {
                if (otherPlayerCount >= max)
                {
                    SetVisible(mOtherPlayerList, true, (otherPlayerCount > max), 0, max);
                    max = 0;
                }
                else
                {
                    SetVisible(mOtherPlayerList, true, false, 0, otherPlayerCount);
                    max -= otherPlayerCount;
                }
            }
            else
            {
                SetVisible(mOtherPlayerList, false, false, 0, otherPlayerCount);
            }
            // Hidden whatever the cap.
            SetVisible(mHideList, false, false, 0, hideCount);
        }

        /// <summary>
        /// Items at indexes start to start+len-1 get visible and every other item gets the
        /// opposite, so one call both shows the first len and hides the rest. The sort is ascending
        /// by distance, so the shown range holds the nearest players.
        /// </summary>
        private void SetVisible(List<SpritePlayer> list, bool visible, bool sort, int start, int len)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (UseSort && sort)
            {
                list.Sort(delegate(SpritePlayer a, SpritePlayer b) {
                    return a.visibleData.distance.CompareTo(b.visibleData.distance);
                });
            }
            for (int i = 0; i < list.Count; ++i)
            {
                if (i >= start && i < start+len)
                {
                    SetVisible(list[i], visible);
                }
                else
                {
                    SetVisible(list[i], !visible);
                }
            }
        }

        /// <summary>
        /// Moves the dummy model only when the Offset bit changes, so calling this every pass
        /// leaves models already in place alone. Hiding sets the bit and moves the model to
        /// HIDE_POS; showing clears it and moves the model back to DEFAULT_POS.
        /// </summary>
        private void SetVisible(SpritePlayer player, bool visible)
        {
            if (visible)
            {
                if ((player.visibleData.vFlags & (int)OperFlags.Offset) == (int)OperFlags.Offset)
                {
                    player.visibleData.vFlags &= ~(int)OperFlags.Offset;
                    player.dummyPlayer.transform.localPosition = DEFAULT_POS;
                }
            }
            else
            {
                if ((player.visibleData.vFlags & (int)OperFlags.Offset) == 0)
                {
                    player.visibleData.vFlags |= (int)OperFlags.Offset;
                    player.dummyPlayer.transform.localPosition = HIDE_POS;
                }
            }
        }

        /// <summary>
        /// Null counts as not visible.
        /// </summary>
        public bool IsVisible(SpritePlayer player)
        {
            if (null != player)
            {
                return (player.visibleData.vFlags & (int)OperFlags.Offset) != (int)OperFlags.Offset;
            }
            return false;
        }
        #region Select
        /// <summary>
        /// Automatic level control, active only in auto mode and in scenes with a positive id.
        /// Every fFpsSampleInterval seconds it records the latest FPS, and after nFpsSample samples
        /// it averages them. Below fDownshiftValue the level drops by one, or sorting is turned off
        /// at the lowest level; above fUpshiftValue the level rises by one and sorting returns from
        /// nAutoTrySortLevel up. Example: samples 12, 9, 8, 10 and 9 average 9.6, below 10, so
        /// level 3 becomes 2.
        /// </summary>
        private void SelectMode()
        {
            if (AutoMode == false || SceneManager.Instance.CurrentSceneID <= 0)
            {
                return;
            }
            fFpsSampleCounter += Time.deltaTime;
            if (fFpsSampleCounter > fFpsSampleInterval)
            {
                fFpsSampleCounter = 0;
                fpsSamples.Add(fFps);
            }
            else
            {
                return;
            }
            if (fpsSamples.Count < nFpsSample)
            {
                return;
            }
            else
            {
                float totle = 0;
                for (int i = 0; i < fpsSamples.Count; ++i)
                {
                    totle += fpsSamples[i];
                }
                float avg = totle / fpsSamples.Count;
                // Samples are cleared after every average, even when neither threshold is crossed,
                // so each decision uses its own nFpsSample readings.
                fpsSamples.Clear();
                if (avg < fDownshiftValue)
                {
                    if (_CurrentLevel > nMinLevel)
                    {
                        // The level is written directly, bypassing the CurrentLevel setter;
                        // stepping by one keeps it inside nMinLevel..nMaxLevel when it starts
                        // there.
                        --_CurrentLevel;
                    }
                    else
                    {
                        UseSort = false ;
                    }
                }
                else if (avg > fUpshiftValue)
                {
                    if (_CurrentLevel < nMaxLevel)
                    {
                        ++_CurrentLevel;
                    }
                    else
                    {

                    }
                    if (_CurrentLevel >= nAutoTrySortLevel)
                    {
                        UseSort = true;
                    }
                }
                else
                {
                    
                }
            }
        }
        #endregion Select

        #region FPS
        private float fLastInterval;
        private int nFrames;
        private float fFps;
        private float fFpsSampleCounter = 0;
        private void InitFPS()
        {
            fLastInterval = Time.realtimeSinceStartup;
            nFrames = 0;
        }

        /// <summary>
        /// Counts frames and, once fUpdateInterval real seconds have passed, divides them by the
        /// real time elapsed; realtimeSinceStartup ignores timeScale. Example: 45 frames over 1.5
        /// seconds give an FPS of 30.
        /// </summary>
        private void UpdateFPS()
        {
            ++nFrames;
            if (Time.realtimeSinceStartup > fLastInterval + fUpdateInterval)
            {
                fFps = nFrames / (Time.realtimeSinceStartup - fLastInterval);
                nFrames = 0;
                fLastInterval = Time.realtimeSinceStartup;
            }
        }
        #endregion FPS

        #region Destroy
        public void OnDestroy()
        {
            
        }

        // 场景加载后要重新刷新场景规则
        public void OnLevelWasLoaded(int level)
        {
            // Unity calls this after a scene loads. A scene with no rule gets every relation and
            // the default nameboard distance, so the previous scene's rule never carries over.
            var sceneId = SceneManager.Instance.CurrentSceneID;

            int value;
            if (SceneRules.TryGetValue(sceneId, out value))
            {
                BasedOnRelation = value;
            }
            else
            {
                BasedOnRelation = (int)RelationRule.All;
            }

            float distance;
            if (NameboardCreateDistanceRules.TryGetValue(sceneId, out distance))
            {
                NameboardCreateDistance = distance;
            }
            else
            {
                NameboardCreateDistance = NameboardCreateDefaultDistance;
            }
        }
        #endregion Destroy

        /// <summary>
        /// Static, so it is shared by all instances; it stays 5 until the first scene load sets it.
        /// </summary>
        public static float NameboardCreateDistance = 5;
    }
}
