/*
 * Plays scripted cutscenes built on WellFired USSequencer objects that are loaded from asset
 * bundles, chosen by rows of the Sequence table and started by mission events or scene entry. Init
 * indexes table rows by mission id. HandleEvent, MissionEventHandler and Play pick a row,
 * LoadAndPlay fetches and instantiates its bundle, and _Play waits for ActorNum to reach zero
 * before it installs the TV camera, registers the sequencer, hides what the row asks for, starts
 * playback and raises OnTvStart. When the sequencer finishes or stops, or Skip is called, OnStop
 * undoes that setup, destroys the sequence object and raises OnTvStop, which reaches QuestManager
 * and the event system. Preload can hold a sequencer ahead of time, and OnMainSceneWasLoaded later
 * starts it.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using WellFired;
using System.Collections;

namespace ValvaLor
{
    public class SequenceManager : Singleton<SequenceManager>
    {
        /// <summary>
        /// Values match the Sequence table's type column. Init indexes all five Mission values by
        /// mission id, but HandleEvent acts on only the first four; MissionEnterScene rows are
        /// found by Preload, with the scene id as the type parameter.
        /// </summary>
        public enum SequenceType
        {
            NoUse = 0,
            MissionAccept = 1,
            MissionComplete = 2,
            MissionObjectiveComplete = 3,
            MissionTargetArrive = 4,
            MissionEnterScene = 5,
        }

        /// <summary>
        /// Both delegates receive the Sequence table id, not a mission id.
        /// </summary>
        public delegate void PlaybackStart(int seqId);
        public delegate void PlaybackStop(int seqId);

        /// <summary>
        /// Child path under the instantiated sequence root where SetTvCamera looks for the Camera
        /// that becomes NGUITools.sequenceCamera.
        /// </summary>
        private const string sTvCamera = "Actor/TvCamera";
        /// <summary>
        /// Child of the sequence root whose Animators get an AnimEventInvalid component when
        /// playback starts.
        /// </summary>
        private const string sActorRoot = "Actor";

        /// <summary>
        /// Returned by the id lookups when nothing matches, and stored in asyncSeqId while no
        /// asynchronous load is pending.
        /// </summary>
        public const int INVALID = -1;
        private const float DefaultTimeScale = 1f;

        public event PlaybackStop OnTvStop;
        public event PlaybackStart OnTvStart;

        /// <summary>
        /// _Play and Preload wait frame by frame while this is above zero before they go on;
        /// Preload resets it to 0 before loading.
        /// </summary>
        private int _actorNum;
        public int ActorNum { get { return _actorNum; } set { _actorNum = value; } }

        /// <summary>
        /// Skip panel, created once from Resources on the first start and reused afterwards; each
        /// start shows it only when the row's SkipType is 1.
        /// </summary>
        private GameObject skipGO;
        /// <summary>
        /// Whether AIControlMain was working when StopPlayerAction ended it; on stop, the main
        /// panel's auto status is reopened or stopped to match.
        /// </summary>
        private bool lastGJ = false;
        private bool _IsFirstEnterGame = false;
        /// <summary>
        /// Cached by ShowDialog and unloaded and cleared when a sequence stops.
        /// </summary>
        private MissionDialogPanel missionDialogPanel = null;

        /// <summary>
        /// Snapshot of one camera's enabled state and of its AudioListener's, taken by
        /// CacheEntryCamera(true) and written back by CacheEntryCamera(false).
        /// </summary>
        private struct CacheEntryCameraParams
        {
            public Camera camera;
            public bool cameraEnable;
            public AudioListener listener;
            public bool listenerEnable;
        }
        private HashSet<CacheEntryCameraParams> preEntryCamera = new HashSet<CacheEntryCameraParams>();

        /// <summary>
        /// Records the components that Visible(go, false) switched off under one GameObject, so
        /// that Visible(go, true) turns back on only those and leaves components that were already
        /// off alone.
        /// </summary>
        private class CacheBRParams
        {
            public GameObject gameObject;
            public List<Renderer> hideRenders;
            public List<NameBoard> hideNameboards;
            public List<MeleeWeaponTrail> hideTrails;
            public List<SpritePlayer> hideFabaos;
            public CacheBRParams()
            {
                this.hideRenders = new List<Renderer>();
                this.hideNameboards = new List<NameBoard>();
                this.hideTrails = new List<MeleeWeaponTrail>();
                this.hideFabaos = new List<SpritePlayer>();
                this.gameObject = null;
            }
        }
        /// <summary>
        /// Keyed by GameObject.GetInstanceID(); entries live until CheckCacheBRs clears the
        /// dictionary.
        /// </summary>
        private Dictionary<int, CacheBRParams> cacheBRs = new Dictionary<int, CacheBRParams>();

        /// <summary>
        /// Set when a load starts and cleared by OnStop or by a failed load in LoadAndPlay; Play
        /// refuses to start anything while it is true.
        /// </summary>
        private bool _isPlaying = false;

        /// <summary>
        /// Sequence id whose bundle is being fetched for an async Play. LoadAndPlay resets it as
        /// soon as the download returns, whether or not it failed.
        /// </summary>
        private int asyncSeqId = -1;

        public bool IsLoadingResAsync { get { return asyncSeqId != -1; } }

        /// <summary>
        /// The last state requested for each group. RTCreateCondition applies these flags to
        /// players created while a sequence runs, and VisibleEffect and ShowMainUI use theirs to
        /// skip repeated requests.
        /// </summary>
        private bool bVisibleSelf = true;
        private bool bVisibleCNpc = true;
        private bool bVisibleNpcDummy = true;
        private bool bVisibleNpcEnemy = true;
        private bool bVisibleEffect = true;
        private bool bShowMainUI = true;

        /// <summary>
        /// Time.timeScale saved when playback starts. After stop it is written back at end of frame
        /// and then reset to 1.
        /// </summary>
        public float preTimeScale = DefaultTimeScale;
        private bool loadLevelFromBundle = true;

        public bool IsVisibleSelf { get { return bVisibleSelf; } }
        public bool IsVisibleCNpc { get { return bVisibleCNpc; } }
        public bool IsVisibleNpcDummy { get { return bVisibleNpcDummy; } }
        public bool IsVisibleNpcEnemy { get { return bVisibleNpcEnemy; } }
        public bool IsShowMainUI { get { return bShowMainUI; } }

        /// <summary>
        /// Sequencers that are held, whether playing or preloaded; its Count is what
        /// GetPlayingCount reports and what m_limitPlaying caps.
        /// </summary>
        private Dictionary<int, WellFired.USSequencer> m_sequence = new Dictionary<int, WellFired.USSequencer>();
        /// <summary>
        /// Maps a sequencer's GameObject name to its table id, so that OnStop and RemoveContainer
        /// can get from a sequencer back to its id.
        /// </summary>
        private Dictionary<string, int> m_name2id = new Dictionary<string, int>();
        /// <summary>
        /// Mission id (tparam0[0] of each mission-type row) to the set of Sequence ids tied to it,
        /// built by Init.
        /// </summary>
        private Dictionary<int, HashSet<int>> m_missionId2id = new Dictionary<int, HashSet<int>>();

        /// <summary>
        /// Play refuses once m_sequence holds this many entries, so with 1 only one sequence is
        /// held at a time.
        /// </summary>
        private int m_limitPlaying = 1;

        /// <summary>
        /// Every id that SetCondition started in this session; cleared by Init (through
        /// ClearContainer) and by Reset.
        /// </summary>
        public List<int> hasPlayed = new List<int>();

        /// <summary>
        /// Player id to the sequence ids that player has already seen. Play skips ids listed here
        /// unless the play is forced.
        /// </summary>
        public Dictionary<int, List<int>> hasPlayedSp = new Dictionary<int, List<int>>();

        public bool IsFirstEnterGame
        {
            get { return _IsFirstEnterGame; }
            set { _IsFirstEnterGame = value; }
        }

        /// <summary>
        /// Appends the held ids to the caller's list without clearing it first and returns the
        /// list's full count. For example, a list already holding 2 items plus one held sequence
        /// gives 3.
        /// </summary>
        public int GetPlayingSequence(ref ArrayList list)
        {
            foreach (var item in m_sequence)
                list.Add(item.Key);
            return list.Count;
        }

        void Start()
        {

        }

        /// <summary>
        /// Plays the first id in the mission's set whose row matches the type with parameter 0 and
        /// returns Play's result without trying further matches. HashSet order is not defined, so
        /// which of several matching rows wins is not fixed.
        /// </summary>
        public bool MissionEventHandler(int id, SequenceType type)
        {
            if (m_missionId2id.ContainsKey(id))
                foreach (var item in m_missionId2id[id])
                    if (IsType(item, type, 0))
                        return Play(item);
            return false;
        }

        /// <summary>
        /// tParam is compared with the row's tparam0[1]; Preload passes the current scene id here
        /// for MissionEnterScene rows.
        /// </summary>
        public int GetMissionEventSeqId(int id, SequenceType t, int tParam = 0)
        {
            if (m_missionId2id.ContainsKey(id))
                foreach (var item in m_missionId2id[id])
                    if (IsType(item, t, tParam))
                        return item;
            return INVALID;
        }

        /// <summary>
        /// Puts the local player into a halt while the bundle downloads. 16 &lt;&lt; 4 equals 256,
        /// the same value StopPlayerAction passes and SetCondition ends with EndStatus(256).
        /// </summary>
        private void OnLoadingResAsync(int seqId)
        {
            if (PersonControl.Instance)
            {
                PersonControl.Instance.StopAllAction();
                PersonControl.Instance.OnStatus(16 << 4);
            }
        }

        /// <summary>
        /// MissionEnterScene and NoUse fall through with no effect here. After a successful Play
        /// the coroutine has only reached its download wait, so an async play still reports
        /// IsLoadingResAsync at this point.
        /// </summary>
        public void HandleEvent(int id, SequenceType type)
        {
            switch (type)
            {
                case SequenceType.MissionAccept:
                case SequenceType.MissionComplete:
                case SequenceType.MissionObjectiveComplete:
                case SequenceType.MissionTargetArrive:
                    {
                        if (MissionEventHandler(id, type))
                        {
                            if (IsLoadingResAsync)
                            {
                                OnLoadingResAsync(id);
                            }
                        }
                    }
                    break;
                case SequenceType.NoUse:
                default:
                    break;
            }
        }

        /// <summary>
        /// A null sequencer is ignored; an existing id or name is overwritten.
        /// </summary>
        private void AddContainer(int id, WellFired.USSequencer sequence)
        {
            if (sequence != null)
            {
                m_sequence[id] = sequence;
                m_name2id[sequence.name] = id;
            }
        }

        /// <summary>
        /// Works through the name map only; if the sequencer's name was never mapped, nothing is
        /// removed from m_sequence here.
        /// </summary>
        private void RemoveContainer(WellFired.USSequencer sequence)
        {
            if (m_name2id.ContainsKey(sequence.name))
            {
                m_sequence.Remove(m_name2id[sequence.name]);
                m_name2id.Remove(sequence.name);
            }
        }

        /// <summary>
        /// Leaves m_missionId2id and hasPlayedSp untouched; Init clears the mission index itself.
        /// </summary>
        private void ClearContainer()
        {
            m_sequence.Clear();
            m_name2id.Clear();
            hasPlayed.Clear();
        }

        /// <summary>
        /// A row matches when both its type and tparam0[1] equal the arguments, so every row
        /// checked needs at least two tparam0 entries. An id with no row gives false.
        /// </summary>
        bool IsType(int id, SequenceType t, int tParam)
        {
            Sequence tbl = Config.GetSequence(id);
            if (tbl != null)
                return tbl.type == (int)t && tbl.tparam0[1] == tParam;
            return false;
        }

        /// <summary>
        /// Same match as MissionEventHandler but only reports whether one exists, without playing
        /// anything.
        /// </summary>
        public bool MissionTest(int missionId, SequenceType type)
        {
            if (m_missionId2id.ContainsKey(missionId))
                foreach (var item in m_missionId2id[missionId])
                    if (IsType(item, type, 0))
                        return true;
            return false;
        }

        /// <summary>
        /// Rebuilds the held sequencers and the mission index from Sequence.m_dicValues. Rows with
        /// type values outside the enum's mission cases are skipped. The start and stop handlers
        /// are added on every call and not removed in this class, so each further Init adds one
        /// more run of OnSequenceStop per stop.
        /// </summary>
        public void Init()
        {
            ClearContainer();
            m_missionId2id.Clear();
            foreach (var kvp in Sequence.m_dicValues)
            {
                Sequence tbl = kvp.Value;
                SequenceType t = (SequenceType)tbl.type;
                switch (t)
                {
                    case SequenceType.NoUse: break;
                    case SequenceType.MissionAccept:
                    case SequenceType.MissionComplete:
                    case SequenceType.MissionObjectiveComplete:
                    case SequenceType.MissionTargetArrive:
                    case SequenceType.MissionEnterScene:
                        {
                            if (!m_missionId2id.ContainsKey(tbl.tparam0[0]))
                                m_missionId2id.Add(tbl.tparam0[0], new HashSet<int>());
                            m_missionId2id[tbl.tparam0[0]].Add(tbl.id);
                        }break;
                    default:
                        break;
                }
            }
            OnTvStart += OnSequenceStart;
            OnTvStop += OnSequenceStop;
        }

        /// <summary>
        /// Returns early when the panel is already in the requested state. If MainPanel cannot be
        /// found, bShowMainUI stays unchanged, so a later call tries again.
        /// </summary>
        private void ShowMainUI(bool bShow)
        {
            if (bShowMainUI == bShow)
                return;
            var mainPanel =  UIControl.GetPanel("MainPanel") as MainPanel;
            if (mainPanel == null)
                return;
            bShowMainUI = bShow;
            NGUITools.SetActive(mainPanel.gameObject, bShow);
            UIUtility.SwitchUI(bShow);
        }

        /// <summary>
        /// Applies the current visibility flags to a player object created during playback. For
        /// example, when a row hid enemies, bVisibleNpcEnemy is false and a newly created NpcEnemy
        /// is hidden at once. Showing an object that was never hidden leaves it unchanged, so only
        /// hide flags have an effect here.
        /// </summary>
        public void RTCreateCondition(SpritePlayer player)
        {
            if (player == null)
                return;
            if (!IsPlaying())
                return;

            string objType = string.Empty;
            // Self needs both the self role type and a matching player id; a self-typed role with
            // another id falls through to the later checks. Other players take the NpcDummy flag,
            // and a type that matches none leaves objType empty, so nothing is changed.
            if ((PersonControl.Instance != null) && (player.RoleType == GameDefines.RoleType_SelfPlayer) && (player.playerId == PersonControl.Instance.playerId) )
                objType = "self";
            else if (player.RoleType == GameDefines.RoleType_Player)
                objType = "otherplayer";
            else if (player is CNpc)
                objType = "npcfriend";
            else if (player is NpcEnemy)
                objType = "npcenemy";
            switch (objType.ToLower())
            {
                case "self": Visible(player.gameObject, IsVisibleSelf); break;
                case "otherplayer": Visible(player.gameObject, IsVisibleNpcDummy); break;
                case "npcenemy": Visible(player.gameObject, IsVisibleNpcEnemy); break;
                case "npcfriend": Visible(player.gameObject, IsVisibleCNpc); break;
            }
        }

        /// <summary>
        /// On play the cache is dropped without restoring, so entries left from an earlier run
        /// start fresh. On stop every cached object is shown again first, then the dictionary is
        /// cleared.
        /// </summary>
        private void CheckCacheBRs(bool bPlay)
        {
            if (bPlay)
            {

            }
            else
            {
                foreach (var item in cacheBRs.Values)
                {
                    Visible(item.gameObject, true);
                }
            }

            cacheBRs.Clear();
        }

        /// <summary>
        /// Applies (bPlay true) or undoes (false) the row's playback conditions. An id without a
        /// table row does nothing either way. Playing hides only what the row's flags name, while
        /// stopping restores every group whatever the row said.
        /// </summary>
        private void SetCondition(int id, bool bPlay)
        {
            USSequencer sequence = null;
            if (m_sequence.ContainsKey(id))
                sequence = m_sequence[id];
            Sequence tbl = Config.GetSequence(id);
            if (tbl != null)
            {
                if (bPlay)
                {
                    // Runs before any hide below, so the new run's cache entries are not
                    // discarded.
                    CheckCacheBRs(true);
                    UIUtility.HideTipsPanel();
                    UIControl.Instance.PanelManager.HideAllSecendLevelUI(true);

                    if (tbl.InvisibleSelf != 0)
                        VisibleSelf(false);
                    if (tbl.InvisibleCNpc != 0)
                        VisibleCNpc(false);
                    if (tbl.InvisibleNpcEnemy != 0)
                        VisibleNpcEnemy(false);
                    if (tbl.InvisibleNpcDummy != 0)
                        VisibleNpcDummy(false);
                    if (tbl.HideMainUI != 0)
                        ShowMainUI(false);
                    if (tbl.InvisibleEffectLayer != 0)
                        VisibleEffect(false);
                    if (tbl.DisableHUDText != 0)
                        EnableHUDText(false);
                    hasPlayed.Add(id);

                    // The skip panel is parented under the NGUI stretch container found by scene
                    // path.
                    if (skipGO == null)
                    {
                        string objSpriteName = "/UI Root/Camera/StretchObj";
                        GameObject objContainer = GameObject.Find(objSpriteName);
                        GameObject go = Resources.Load("UI/Main/MissionSystem/SkipTVPanel") as GameObject;
                        skipGO = NGUITools.AddChild(objContainer, go);
                    }

                    skipGO.SetActive(tbl.SkipType == 1);
                    // Saved here and written back only by the stop branch, one end of frame after
                    // stop.
                    preTimeScale = Time.timeScale;
                    // The sequencer is present because _Play and OnMainSceneWasLoaded call
                    // AddContainer before this. Each Animator under the Actor root gets one
                    // AnimEventInvalid component; an existing one is not added again.
                    if (sequence != null)
                    {
                        Transform root = sequence.transform.FindChild(sActorRoot);
                        if (root != null)
                        {
                            Animator[] arrModel = root.GetComponentsInChildren<Animator>();
                            foreach (var item in arrModel)
                            {
                                if (item.gameObject.GetComponent<AnimEventInvalid>() == null)
                                {
                                    item.gameObject.AddComponent<AnimEventInvalid>();
                                }
                            }
                        }
                    }
                    UIUtility.SetTopBarVisible(false);
                    AutoPathFindManager.Instance.ShowAutoFindPanel(false);                    
                }
                else
                {
                    // Each restore runs in order inside one try; an exception skips the rest of
                    // the list, but the finally block still schedules the time scale restore.
                    try
                    {
                        // Ends the status that StopPlayerAction and OnLoadingResAsync set with the
                        // same value.
                        if (PersonControl.Instance != null)
                            PersonControl.Instance.EndStatus(256);
                        ShowMainUI(true);
                        VisibleSelf(true);
                        VisibleCNpc(true);
                        VisibleNpcDummy(true);
                        VisibleNpcEnemy(true);
                        EnableHUDText(true);
                        VisibleEffect(true);
                        if (skipGO != null)
                            skipGO.SetActive(false);
                        // Runs after the hide flags are reset, then the cached dialog panel is
                        // unloaded.
                        ResetBGM();
                        if (missionDialogPanel != null)
                        {
                            missionDialogPanel.UnLoad(Panels.MissionDialogPanel);
                            missionDialogPanel = null;
                        }
                        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
                        if (null != mainPanel)
                        {
                            // Puts auto status back the way StopPlayerAction found it.
                            if (lastGJ)
                                mainPanel.OpenAutoStatus();
                            else
                                mainPanel.StopAutoStatus();
                        }

                        CheckCacheBRs(false);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Waits until the end of the frame before resetting time scale;
                        // preTimeScale then goes back to 1 for the next run.
                        ValvaLorTools.WaitForEndOfFrame(() =>
                        {
                            Time.timeScale = preTimeScale;
                            preTimeScale = DefaultTimeScale;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Saves the AI state before AIControlMain.End, because End changes IsWorking and
        /// SetCondition needs the earlier value to restore auto status.
        /// </summary>
        void StopPlayerAction()
        {
            if (PersonControl.Instance != null)
            {
                HeroSkillManager.Instance.EndAutoAttack();
                lastGJ = AIControlMain.IsWorking;
                AIControlMain.End();
                PersonControl.Instance.OnStatus(256);
                PersonControl.Instance.StopAllAction();
            }
        }

        /// <summary>
        /// Null clears NGUITools.sequenceCamera. Otherwise the camera under Actor/TvCamera becomes
        /// the sequence camera and its own AudioListener is turned off; OverrideCamera keeps
        /// Camera.main's listener as the one in use.
        /// </summary>
        void SetTvCamera(WellFired.USSequencer sequence)
        {
            if (sequence == null)
            {
                NGUITools.sequenceCamera = null;
                return;
            }
            else
            {
                Transform camera = sequence.transform.FindChild(sTvCamera);
                Camera tvcam = camera.gameObject.GetComponent<Camera>();
                NGUITools.sequenceCamera = tvcam;
                if (tvcam != null)
                {
                    AudioListener listener = tvcam.GetComponent<AudioListener>();
                    if (listener != null)
                    {
                        listener.enabled = false;
                    }
                    // Clears the LayerAirBall bit from the TV camera's culling mask. The & 31
                    // keeps the shift within 0..31; an unknown layer name returns -1, and -1 & 31
                    // is 31, so bit 31 would be cleared then.
                    tvcam.cullingMask &= ~(1 << (LayerMask.NameToLayer(GameDefines.LayerAirBall) & 31));
                }
            }
        }

        /// <summary>
        /// Coroutine that loads a scene-entry sequence into m_sequence without starting it;
        /// OnMainSceneWasLoaded starts it later. Scene 2 picks id 5 only on the first entry into
        /// the game with PlayOpera on. Other scenes look up the current mission's MissionEnterScene
        /// row for the current scene id.
        /// </summary>
        public IEnumerator Preload(int sceneId)
        {
            int seqId = INVALID;
            switch (sceneId)
            {
                case 2:
                    {
                        if (IsFirstEnterGame)
                        {
                            // Cleared whether or not PlayOpera is on, so this case is offered only
                            // once per first entry.
                            IsFirstEnterGame = false;
                            if (RuntimeSettings.PlayOpera)
                            {
                                seqId = 5;
                            }
                        }
                    }
                    break;
                default:
                    {
                        if (RuntimeSettings.PlayOpera)
                        {
                            int missionId = SHJXCORE.Singleton<QuestManager>.Instance.CurrentMissionId;
                            MissionBase missionTbl = Config.GetMissionBase(missionId);
                            if (missionTbl != null)
                            {
                                seqId = GetMissionEventSeqId(missionId, SequenceType.MissionEnterScene, SceneManager.Instance.CurrentSceneID);
                            }
                        }
                    }
                    break;
            }
            // Nothing to load when no row matched, or when the id is already held.
            if (seqId < 0 || m_sequence.ContainsKey(seqId))
                yield break;

            ActorNum = 0;
            Sequence tbl = Config.GetSequence(seqId);
            Bundles bundleTab = Config.GetBundles(tbl.resId);

            _isPlaying = true;

            string path = string.Empty;
            // pos 1 reads from BundlePath and pos 2 from RawPath; any other pos leaves the path
            // empty.
            if (bundleTab.pos == 1)
            {
                path = string.Format("{0}{1}/{2}.assetbundle", ResourceManager.BundlePath, bundleTab.path, bundleTab.res);
            }
            else if (bundleTab.pos == 2)
            {
                path = string.Format("{0}{1}/{2}.assetbundle", ResourceManager.RawPath, bundleTab.path, bundleTab.res);
            }
            WWW www = new WWW(path);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                LogManager.Log(www.error, LogType.Warning);
                yield break;
            }

            yield return new WaitForEndOfFrame();
            GameObject obj = Instantiate(www.assetBundle.mainAsset) as GameObject;
            // Parented under the manager so the sequence object lives beside the manager.
            obj.transform.parent = Singleton<SequenceManager>.Instance.transform;
            // Unload(false) frees the bundle's data while keeping the instantiated object.
            www.assetBundle.Unload(false);
            yield return new WaitForEndOfFrame();
            WellFired.USSequencer sequence = obj.GetComponent<WellFired.USSequencer>();
            if (null == sequence)
                yield break;
            yield return new WaitForEndOfFrame();
            while (ActorNum > 0)
                yield return new WaitForEndOfFrame();
            // Added straight to m_sequence; m_name2id gets its entry only when
            // OnMainSceneWasLoaded calls AddContainer.
            m_sequence.Add(seqId, sequence);
        }

        /// <summary>
        /// Starts an already instantiated sequence. The camera snapshot is taken first, before
        /// anything changes. The order after the waits matters: SetTvCamera makes TvCamera
        /// available for the effect-layer hide, and AddContainer puts the sequencer where
        /// SetCondition looks for its Actor root.
        /// </summary>
        IEnumerator _Play(int id, GameObject seq)
        {
            if (seq == null)
                yield break;

            CacheEntryCamera(true);
            WellFired.USSequencer sequence = seq.GetComponent<WellFired.USSequencer>();
            if (sequence != null)
            {
                _isPlaying = true;
                // The sequencer's finish and stop callbacks both lead into OnStop, which tears the
                // run down.
                sequence.PlaybackFinished = PlaybackFinished;
                sequence.PlaybackPaused = PlaybackPaused;
                sequence.PlaybackStarted = PlaybackStarted;
                sequence.PlaybackStopped = PlaybackStopped;
                while (ActorNum > 0)
                    yield return new WaitForEndOfFrame();

                // A fixed half-second pause after actors finish loading and before the camera
                // switch.
                yield return new WaitForSeconds(0.5f);
                SetTvCamera(sequence);
                AddContainer(id, sequence);
                SetCondition(id, true);
                // Hides the loading panel that an async Play opened.
                PanelBase waitPanel = UIControl.GetPanel(Panels.LoadOperaPanel);
                if (null != waitPanel)
                    waitPanel.Hide();

                NGUITools.sequenceCamera.enabled = true;
                sequence.Play();
                OverrideCamera(true);
                if (null != OnTvStart)
                {
                    OnTvStart.Invoke(id);
                }
            }
        }

        /// <summary>
        /// Plays the Sequence row's bundle: off in the settings or played before by this character
        /// it does not, unless forced; while one plays or loads, no other starts. An async play shows
        /// LoadOperaPanel until the bundle is in; _Play then starts it.
        /// </summary>
        public bool Play(int id, bool force = false, bool async = true)
        {
            Sequence tbl = Config.GetSequence(id);
            if (tbl == null)
                return false;
            // IsForcePlay can force a play even when the caller did not ask for one.
            force = force || IsForcePlay(id);
            if (!force && (!RuntimeSettings.PlayOpera || GetHasPlayedSp(id)))
                return false;
            // Only one sequence can be held, loaded or played at a time with m_limitPlaying at 1.
            if (GetPlayingCount() >= m_limitPlaying || IsLoadingResAsync || IsPlaying())
                return false;
            Bundles bundleTab = Config.GetBundles(tbl.resId);
            if (bundleTab == null)
                return false;
            // Marked as seen before the download starts, so a failed load still counts as played
            // for this character.
            SetHasPlayedSp(id);
            StopPlayerAction();
            if (async)
            {
                // Only async plays set asyncSeqId and open the load panel; a sync play goes
                // through the same coroutine without them.
                asyncSeqId = id;
                UIControl.Instance.Init(UIControl.SecendLevelUIType.LoadOperaPanel);
            }
            StartCoroutine(LoadAndPlay(id, bundleTab));
            return true;
        }

        /// <summary>
        /// Coroutine that downloads and instantiates the row's bundle, then waits for _Play to
        /// finish starting it. pos 2 uses RawPath and any other pos uses BundlePath.
        /// </summary>
        IEnumerator LoadAndPlay(int id, Bundles bundleTab)
        {
            _isPlaying = true;
            string path = string.Format("{0}{1}/{2}.assetbundle", bundleTab.pos == 2 ? ResourceManager.RawPath : ResourceManager.BundlePath, bundleTab.path, bundleTab.res);
            WWW www = new WWW(path);
            yield return www;
            // Reset before the error check, so a failed download also ends IsLoadingResAsync; on
            // failure _isPlaying is cleared as well, letting Play accept a new request.
            asyncSeqId = INVALID;
            if (!string.IsNullOrEmpty(www.error))
            {
                _isPlaying = false;
                LogManager.Log(www.error, LogType.Warning);
                yield break;
            }
            GameObject obj = Instantiate(www.assetBundle.mainAsset) as GameObject;
            obj.transform.parent = transform;
            www.assetBundle.Unload(false);
            yield return StartCoroutine(_Play(id, obj));
        }

        /// <summary>
        /// Asks the held sequencer to stop; nothing happens for an id that is not held.
        /// </summary>
        void Stop(int id)
        {
            if (m_sequence.ContainsKey(id))
                m_sequence[id].Stop();
        }

        /// <summary>
        /// The camera SetTvCamera installed, or null once OverrideCamera(false) or
        /// SetTvCamera(null) has run.
        /// </summary>
        public Camera TvCamera
        {
            get
            {
                return NGUITools.sequenceCamera;
            }
        }

        private void UnusedOperation()
        {
        }

        /// <summary>
        /// Runs one teardown step and swallows any exception, so OnStop carries on with the next
        /// step.
        /// </summary>
        private void RunStep(Action step)
        {
            try
            {
                step();
            }
            catch (Exception)
            {
            }
        }

        void OnStop(USSequencer sequencer)
        {
            _isPlaying = false;
            if (null != sequencer)
            {
                string name = sequencer.name;
                int seqId = -1;
                // Each step runs on its own, so an exception in one is swallowed without skipping
                // the rest. If the name is not in m_name2id, the id is looked up by value in
                // m_sequence, and with no match OnTvStop does not fire. _isPlaying has already been
                // cleared above by then.
                try
                {
                    if (!m_name2id.TryGetValue(name, out seqId))
                    {
                        seqId = -1;
                        foreach (var kvp in m_sequence)
                            if (kvp.Value == sequencer)
                                seqId = kvp.Key;
                    }
                    // SetCondition runs before SetTvCamera(null) so that VisibleEffect(true) can
                    // still reach the TV camera. CacheEntryCamera(false) restores the camera
                    // snapshot before OverrideCamera(false), so the forced main and UI camera
                    // settings win over the saved ones. Unity destroys the object at the end of
                    // the frame.
                    RunStep(() => SetCondition(seqId, false));
                    RunStep(() => SetTvCamera(null));
                    RunStep(() => RemoveContainer(sequencer));
                    RunStep(() => Destroy(sequencer.gameObject));
                    RunStep(() => CacheEntryCamera(false));
                    RunStep(() => OverrideCamera(false));

                    UnusedOperation();

                    // A handler that throws does not stop the map clean-up below.
                    if (OnTvStop != null && seqId != -1)
                    {
                        RunStep(() => OnTvStop(seqId));
                    }

                    // RemoveContainer has normally removed this id already. This check only
                    // matters when the name mapping pointed at a different id, or was missing.
                    if (m_sequence.ContainsKey(seqId))
                    {
                        m_sequence.Remove(seqId);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Also true for a sequence that Preload holds but has not started.
        /// </summary>
        public bool IsPlaying(int id)
        {
            return m_sequence.ContainsKey(id);
        }

        /// <summary>
        /// Counts held sequencers, including a preloaded one that has not started.
        /// </summary>
        public int GetPlayingCount()
        {
            return m_sequence.Count;
        }

        /// <summary>
        /// Tracks the load-or-play flag, not m_sequence, so it is already true while a bundle
        /// downloads.
        /// </summary>
        public bool IsPlaying()
        {
            return _isPlaying;
        }

        /// <summary>
        /// Finishing and stopping both lead into the same teardown.
        /// </summary>
        void PlaybackFinished(WellFired.USSequencer sequencer)
        {
            OnStop(sequencer);
        }

        void PlaybackPaused(WellFired.USSequencer sequencer)
        {

        }

        void PlaybackStarted(WellFired.USSequencer sequencer)
        {

        }

        void PlaybackStopped(WellFired.USSequencer sequencer)
        {
            OnStop(sequencer);
            
        }
        
        /// <summary>
        /// Hides or shows renderers, nameboards, fabao and weapon trails under an object, returning
        /// false only when the object is null. Hiding records only renderers and trails that were
        /// on, so one that was already off stays off after showing again. For example, three
        /// renderers with one disabled are hidden as two, and showing turns exactly those two back
        /// on.
        /// </summary>
        private bool Visible(GameObject go, bool visible)
        {
            if (go != null)
            {
                int id = go.GetInstanceID();
                bool exist = cacheBRs.ContainsKey(id);
                if (visible)
                {
                    // Showing an object that was never hidden returns true without changing
                    // anything. A cached object keeps its dictionary entry with emptied lists
                    // until CheckCacheBRs clears it.
                    if (exist)
                    {
                        for (int n = 0; n < cacheBRs[id].hideRenders.Count; ++n)
                        {
                            // Components destroyed since hiding compare equal to null under Unity
                            // and are skipped.
                            if (cacheBRs[id].hideRenders[n] != null)
                            {
                                cacheBRs[id].hideRenders[n].enabled = true;
                            }
                        }

                        for (int n = 0; n < cacheBRs[id].hideNameboards.Count; ++n)
                        {
                            if (cacheBRs[id].hideNameboards[n] != null)
                            {
                                cacheBRs[id].hideNameboards[n].Visible(true);
                            }
                        }

                        for (int n = 0; n < cacheBRs[id].hideFabaos.Count; ++n)
						{
							if(cacheBRs[id].hideFabaos[n] !=null)
							{
								cacheBRs[id].hideFabaos[n].SetFabaoShowStatus(true);
							}
						}

                        for (int n = 0; n < cacheBRs[id].hideTrails.Count; ++n)
						{
							if(cacheBRs[id].hideTrails[n] !=null)
							{
								cacheBRs[id].hideTrails[n].Use = true;
							}
						}
                        cacheBRs[id].hideRenders.Clear();
                        cacheBRs[id].hideNameboards.Clear();
                        cacheBRs[id].hideTrails.Clear();
						cacheBRs[id].hideFabaos.Clear();                    
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // A second hide of the same object reuses its entry, and the Contains checks
                    // keep each component listed once.
                    if (!exist)
                    {
                        cacheBRs.Add(id, new CacheBRParams());
                    }
                    cacheBRs[id].gameObject = go;
                    Renderer[] arrRenderers = go.GetComponentsInChildren<Renderer>();
                    for (int n = 0; n < arrRenderers.Length; ++n)
                    {
                        if (arrRenderers[n].enabled)
                        {
                            arrRenderers[n].enabled = false;
                            if (!cacheBRs[id].hideRenders.Contains(arrRenderers[n]))
                            {
                                cacheBRs[id].hideRenders.Add(arrRenderers[n]);
                            }
                        }
                    }


                    SpritePlayer[] arrSps = go.GetComponentsInChildren<SpritePlayer>();
                    for (int n = 0; n < arrSps.Length; ++n)
                    {
                        if (arrSps[n] != null)
                        {
                            if (arrSps[n].nameBoardObj != null)
                            {
                                arrSps[n].nameBoard.Visible(false);
                                if (!cacheBRs[id].hideNameboards.Contains(arrSps[n].nameBoard))
                                {
                                    cacheBRs[id].hideNameboards.Add(arrSps[n].nameBoard);
                                }
                            }

                            // Unlike renderers and trails, every SpritePlayer's fabao is hidden
                            // and recorded whatever its earlier state, so showing turns all of
                            // them on.
                            arrSps[n].SetFabaoShowStatus(false);
							if(!cacheBRs[id].hideFabaos.Contains(arrSps[n]))
							{
								cacheBRs[id].hideFabaos.Add(arrSps[n]);
							}

							
                        }
                    }

                    MeleeWeaponTrail[] arrTrails = go.GetComponentsInChildren<MeleeWeaponTrail>();
                    for (int n = 0; n < arrTrails.Length; ++n)
                    {
                        if (arrTrails[n].Use)
                        {
                            arrTrails[n].Use = false;
                            if (!cacheBRs[id].hideTrails.Contains(arrTrails[n]))
                            {
                                cacheBRs[id].hideTrails.Add(arrTrails[n]);
                            }
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The flag is stored even when no local player exists, so RTCreateCondition still sees the
        /// requested state.
        /// </summary>
        private void VisibleSelf(bool visible)
        {
            bVisibleSelf = visible;
            if (PersonControl.Instance == null)
                return;
            if (Visible(PersonControl.Instance.gameObject, visible))
            {
            }
        }

        /// <summary>
        /// The flag is stored before the object is touched; if SceneManager's friend NPC root is
        /// null, Visible returns false and only the flag changes.
        /// </summary>
        private void VisibleCNpc(bool visible)
        {
            bVisibleCNpc = visible;
            if (Visible(SceneManager.Instance.mNPCFriendObject, visible))
            {
            }
        }

        /// <summary>
        /// Same as VisibleCNpc but for the enemy NPC root object.
        /// </summary>
        private void VisibleNpcEnemy(bool visible)
        {
            bVisibleNpcEnemy = visible;
            if (Visible(SceneManager.Instance.mNPCEnemyObject, visible))
            {
            }
        }

        /// <summary>
        /// Works on the other-player root; RTCreateCondition also uses this flag for other players.
        /// </summary>
        private void VisibleNpcDummy(bool visible)
        {
            bVisibleNpcDummy = visible;
            if (Visible(SceneManager.Instance.mOtherPlayerObject, visible))
            {
            }
        }

        /// <summary>
        /// Sets a global flag on SysConfig rather than touching a camera or panel.
        /// </summary>
        private void EnableHUDText(bool enable)
        {
            SysConfig.enableHUDText = enable;
        }

        /// <summary>
        /// Toggles the LayerEffect bit in the TV camera's culling mask. Without a TV camera it
        /// returns before storing the flag. For example, if LayerEffect is layer 9, hiding clears
        /// bit 1 &lt;&lt; 9 = 512 and showing sets it again.
        /// </summary>
        private void VisibleEffect(bool visible)
        {
            if (TvCamera == null)
                return;
            if (bVisibleEffect == visible)
                return;
            bVisibleEffect = visible;
            int cullingMask = TvCamera.cullingMask;
            if (visible)
                cullingMask |= (1 << (LayerMask.NameToLayer(GameDefines.LayerEffect) & 31));
            else
                cullingMask &= ~(1 << (LayerMask.NameToLayer(GameDefines.LayerEffect) & 31));
            TvCamera.cullingMask = cullingMask;
        }

        /// <summary>
        /// The panel is looked up before opening so a cached one can be reactivated, and again
        /// after OpenDialogPanel only if the first lookup found none, picking up a panel that
        /// opening created.
        /// </summary>
        public void ShowDialog(int id)
        {
            if (UIControl.Instance.PanelManager == null)
                return;
            if (missionDialogPanel == null)
            {
                missionDialogPanel = UIControl.GetPanel(Panels.MissionDialogPanel) as MissionDialogPanel;
            }
            if (missionDialogPanel != null)
            {//如果在循环播放的情况下就会覆盖前面的对话框，因此必须设置为激活状态
                NGUITools.SetActive(missionDialogPanel.gameObject, true);
            }

            SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenDialogPanel(id, -1, -1, -1, false);

            if (missionDialogPanel == null)
            {
                missionDialogPanel = UIControl.GetPanel(Panels.MissionDialogPanel) as MissionDialogPanel;
            }
        }

        /// <summary>
        /// Equips the wing on the object's own layer so it renders with the object.
        /// </summary>
        public void SetWing(GameObject go, int id)
        {
            WingManager.EquipWing(go, id, go.layer);
        }

        /// <summary>
        /// Adds a SpritePlayer and nameboard when missing, then sets name, title and camp. Only
        /// PlayerSelf also copies the local player's gang, sex, career, title and related names and
        /// refreshes title and gang info; without a local player it stops after the name text.
        /// </summary>
        public void SetNameboard(GameObject go, string name, string title, GameDefines.CharType camp)
        {
            if (go == null)
                return;
            SpritePlayer spr = go.GetComponent<SpritePlayer>();
            if (spr == null)
                spr = go.AddComponent<SpritePlayer>();
            if (spr.nameBoardObj == null)
                spr.CreateNameBoard();
            spr.nameBoard.SetNameBoard(name, title, camp);
            switch (camp)
            {
                case GameDefines.CharType.PlayerSelf:
                    {
                        if (PersonControl.Instance != null)
                        {
                            spr.RoleType = GameDefines.RoleType_SelfPlayer;
                            spr.gangId = PersonControl.Instance.gangId;
                            spr.sexId = PersonControl.Instance.sexId;
                            spr.gangCamp = PersonControl.Instance.gangCamp;
                            spr.gangName = PersonControl.Instance.gangName;
                            spr.jieYiName = PersonControl.Instance.jieYiName;
                            spr.mateName = PersonControl.Instance.mateName;
                            spr.jieYiSubName = PersonControl.Instance.jieYiSubName;
                            spr.careerId = PersonControl.Instance.careerId;
                            spr.titleID = PersonControl.Instance.titleID;
                            spr.nameBoard.RefreshPlayerTitle(spr);
                            spr.nameBoard.RefreshGangInfo(spr);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        public void SetFaBao(GameObject go, int id)
        {
            if (go == null)
                return;
            SpritePlayer spr = go.GetComponent<SpritePlayer>();
            if (spr == null)
                spr = go.AddComponent<SpritePlayer>();
            spr.CreateFabaoObj(id);
        }

        /// <summary>
        /// Dresses a sequence actor like the local player: clothes, mesh, weapon, wing, fabao and
        /// nameboard. Clothes and weapon start from the career-and-sex default tables, then take
        /// the worn item's values; when NewPlayerGuideControl exists its choice replaces both. A
        /// weapon template with no config returns early, which skips the wing, fabao and nameboard
        /// steps below.
        /// </summary>
        public void SetPlayer(GameObject go)
        {
            if (go == null)
                return;

            if (PersonControl.Instance == null)
                return;

            if (PersonControl.Instance.Wear_EquipList.Count > 0)
            {
                // Slot 3 is read for clothes and slot 0 for the weapon.
                ItemData itemData = BagManager.Instance.Wear_EquipList[3];

                int clothResId = GameDefines.DefaultClothResIDArr[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
                int meshResId = GameDefines.DefaultMeshResIDArr[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
                Equip equip = null;

                if (itemData != null && itemData.itemId > 0)
                {
                    equip = ItemHelper.GetConfigEquip(itemData.templateId);
                }

                if (NewPlayerGuideControl.Instance != null)
                {
                    equip = NewPlayerGuideControl.Instance.GetNewPlayerClothEquip();
                }

                if (equip != null)
                {
                    // The equip's resource arrays are indexed by sexId, so each needs an entry for
                    // every sex id in use.
                    int[] resIds = DConfig.GetIntArray2(equip.resid);
                    int[] resMeshIds = DConfig.GetIntArray2(equip.meshResId);

                    clothResId = resIds[PersonControl.Instance.sexId];
                    meshResId = resMeshIds[PersonControl.Instance.sexId];
                }

                Utility.ChangeMeshAndMat(clothResId, meshResId, go.transform, ResUtil.MeshType.Role_Mesh, null);

                itemData = BagManager.Instance.Wear_EquipList[0];
                int weaponID = GameDefines.DefaultWeaponItemIDArr[PersonControl.Instance.careerId, PersonControl.Instance.sexId];

                if (itemData != null && itemData.itemId > 0)
                {
                    equip = ItemHelper.GetConfigEquip(itemData.templateId);
                    if (equip == null)
                        return;
                    weaponID = equip.id;
                }

                if (NewPlayerGuideControl.Instance != null)
                {
                    weaponID = NewPlayerGuideControl.Instance.GetNewPlayerWeaponID();
                }
                Utility.EquipWeapon(PersonControl.Instance.careerId, PersonControl.Instance.sexId, weaponID, go.transform, false, PersonControl.Instance.weaponStarLevel, true);
            }

            //刷新仙羽
            if (WingManager.Instance.WingLevel > 0 && WingManager.Instance.WingShowId > 0)
            {
                SetWing(go, WingManager.Instance.WingShowId);
            }
            if (PersonControl.Instance.FabaoInfo != null && PersonControl.Instance.FabaoInfo.FabaoId > 0)
            {//刷新法宝
                SetFaBao(go, PersonControl.Instance.FabaoInfo.FabaoId);
            }
            //刷新名称
            if (PersonControl.Instance.nameBoardObj != null)
            {
                SetNameboard(go, PersonControl.Instance.charName, string.Empty, GameDefines.CharType.PlayerSelf);
            }
                
        }

        /// <summary>
        /// Without a local player this gives false, so Play is not blocked by history.
        /// </summary>
        private bool GetHasPlayedSp(int seqId)
        {
            if (PersonControl.Instance != null)
                return hasPlayedSp.ContainsKey(PersonControl.Instance.playerId) &&
                    hasPlayedSp[PersonControl.Instance.playerId].Contains(seqId);
            return false;
        }

        /// <summary>
        /// A forced replay appends the id again, so an id can appear more than once in a player's
        /// list.
        /// </summary>
        private void SetHasPlayedSp(int seqId)
        {
            if (PersonControl.Instance == null)
                return;
            if (!hasPlayedSp.ContainsKey(PersonControl.Instance.playerId))
                hasPlayedSp[PersonControl.Instance.playerId] = new List<int>();
            hasPlayedSp[PersonControl.Instance.playerId].Add(seqId);
        }

        /// <summary>
        /// Starts the first held sequencer, normally the one Preload stored, using the same start
        /// steps as _Play but without the actor wait, the half-second pause or the load panel. The
        /// seen-by-player history is neither checked nor updated on this path.
        /// </summary>
        public void OnMainSceneWasLoaded()
        {
            if (m_sequence.Count > 0)
            {
                CacheEntryCamera(true);
                List<int> keys = new List<int>(m_sequence.Keys);
                int id = keys[0];
                WellFired.USSequencer sequence;
                sequence = m_sequence[id];
                if (sequence != null)
                {
                    sequence.PlaybackFinished = PlaybackFinished;
                    sequence.PlaybackPaused = PlaybackPaused;
                    sequence.PlaybackStarted = PlaybackStarted;
                    sequence.PlaybackStopped = PlaybackStopped;
                    SetTvCamera(sequence);
                    AddContainer(id, sequence);
                    SetCondition(id, true);
                    NGUITools.sequenceCamera.enabled = true;
                    sequence.Play();
                    OverrideCamera(true);
                    if (null != OnTvStart)
                    {
                        OnTvStart(id);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches events fired from sequence tracks to the hide, show and actor-setup methods
        /// above. Parameters are read by index: SetNameboard takes strings 0 and 1 as name and
        /// title and int 0 as camp; ShowDialog, SetWing, SetFaBao and Show each take int 0.
        /// </summary>
        public void OnTrackEvent(ref TrackEventStruct e)
        {
            if (XYLog.bLog_cxy)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(string.Empty);
                if (e.intParam.Length > 0)
                {
                    sb.Append("IntParams:");
                    foreach (var item in e.intParam)
                        sb.Append(item.ToString() + ", ");
                }
                if (e.floatParam.Length > 0)
                {
                    sb.Append("FloatParams:");
                    foreach (var item in e.floatParam)
                        sb.Append(item.ToString() + ", ");
                }
                if (e.stringParam.Length > 0)
                {
                    sb.Append("StringParams:");
                    foreach (var item in e.stringParam)
                        sb.Append(item.ToString() + ", ");
                }
            }
            switch (e.trackEvent)
            {
                case TrackEvent.ShowDialog:
                    {
                        ShowDialog(e.GetInt(0));
                    }
                    break;
                case TrackEvent.VisibleSelf:
                    VisibleSelf(true);
                    break;
                case TrackEvent.InvisibleSelf:
                    VisibleSelf(false);
                    break;
                case TrackEvent.VisibleCNpc:
                    {
                        VisibleCNpc(true);
                    }
                    break;
                case TrackEvent.InvisibleCNpc:
                    VisibleCNpc(false);
                    break;
                case TrackEvent.VisibleNpcDummy:
                    {
                        VisibleNpcDummy(true);
                    }
                    break;
                case TrackEvent.InvisibleNpcDummy:
                    VisibleNpcDummy(false);
                    break;
                case TrackEvent.VisibleNpcEnemy:
                    {
                        VisibleNpcEnemy(true);
                    }
                    break;
                case TrackEvent.InvisibleNpcEnemy:
                    VisibleNpcEnemy(false);
                    break;
                case TrackEvent.ShowMainUI:
                    ShowMainUI(true);
                    break;
                case TrackEvent.HideMainUI:
                    ShowMainUI(false);
                    break;
                case TrackEvent.SetNameboard:
                    SetNameboard(e.affectedObject, e.GetString(0), e.GetString(1), (GameDefines.CharType)e.GetInt(0));
                    break;
                case TrackEvent.SetWing:
                    SetWing(e.affectedObject, e.GetInt(0));
                    break;
                case TrackEvent.SetFaBao:
                    SetFaBao(e.affectedObject, e.GetInt(0));
                    break;
                case TrackEvent.VisibleEffectLayer:
                    VisibleEffect(true);
                    break;
                case TrackEvent.InvisibleEffectLayer:
                    VisibleEffect(false);
                    break;
                case TrackEvent.EnableHUDText:
                    EnableHUDText(true);
                    break;
                case TrackEvent.DisableHUDText:
                    EnableHUDText(false);
                    break;
                case TrackEvent.Show:
                    {
                        int id = e.GetInt(0);
                        // The show is attached to the local player's dummyPlayer; no null check is
                        // made on PersonControl.Instance here.
                        com.talneria.ShowBase.Create(false, id, PersonControl.Instance.dummyPlayer, null);
                    }
                    break;
                default:
                    break;

            }
            return;
        }

        /// <summary>
        /// Restarts the current scene's music only when the playing clip's name differs from the
        /// bundle's res name. No main camera, no scene row, no bundle or no clip loaded leaves the
        /// music as it is.
        /// </summary>
        void ResetBGM()
        {
            if (Camera.main == null)
                return;
            SceneBase scene = Config.GetSceneBase(SceneManager.Instance.CurrentSceneID);
            if (scene == null)
                return;
            Bundles bundle = Config.GetBundles(scene.sceneMusicResID);
            if (bundle == null)
                return;
            AudioSource audio = AudioManager.Instance.GetComponent<AudioSource>();
            if (null == audio)
                return;
            if (null == audio.clip)
                return;
            if (audio.clip.name == bundle.res)
                return;
            AudioManager.Instance.PlayBgm(bundle.id);
        }

        /// <summary>
        /// Stops the first held sequencer through OnStop directly rather than through the
        /// sequencer's Stop. It only acts while IsPlaying is true; a sequence that Preload holds
        /// while nothing else sets the flag is left alone.
        /// </summary>
        public void Skip()
        {
            if (IsPlaying())
            {
                var itr = m_sequence.GetEnumerator();
                if (itr.MoveNext())
                {
                    if (itr.Current.Value != null)
                    {
                        OnStop(itr.Current.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Null cameras and cameras without an AudioListener are skipped.
        /// </summary>
        private void EnableCameraAudioListener(Camera cam, bool enable)
        {
            if (cam != null)
            {
                AudioListener listener = cam.GetComponent<AudioListener>();
                if (listener != null)
                {
                    listener.enabled = enable;
                }
            }
        }

        private void EnableCamera(string path, bool enable)
        {
            GameObject go = GameObject.Find(path);
            if (go != null)
            {
                Camera camera = go.GetComponent<Camera>();
                if (camera != null)
                {
                    camera.enabled = enable;
                }
            }
        }

        private void EnableCamera(Camera camera, bool enable)
        {
            if (camera != null)
            {
                camera.enabled = enable;
            }
        }

        /// <summary>
        /// On play it forces the main listener, both UI cameras and the TV camera on and disables
        /// the HUD panel. On stop it forces the main and UI cameras on, clears the sequence camera
        /// and re-enables the HUD. In OnStop this runs after the camera snapshot is restored, so
        /// these settings override it.
        /// </summary>
        private void OverrideCamera(bool play)
        {
            if (play)
            {
                EnableCameraAudioListener(Camera.main, true);
				EnableCamera(UIControl.CameraUI, true);
				EnableCamera(UIControl.CameraUIFx, true);
                EnableCamera(NGUITools.sequenceCamera, true);
                if (MainScene.hudPanel != null)
                {
                    MainScene.hudPanel.enabled = false;
                }
            }
            else
            {
                EnableCamera(Camera.main, true);
                EnableCameraAudioListener(Camera.main, true);
                EnableCamera(UIControl.CameraUI, true);
                EnableCamera(UIControl.CameraUIFx, true);
                NGUITools.sequenceCamera = null;
                if (MainScene.hudPanel != null)
                {
                    MainScene.hudPanel.enabled = true;
                }
            }
        }

        /// <summary>
        /// FindObjectsOfType returns active cameras only, so cameras on inactive objects are
        /// neither saved nor restored. On restore, cameras and listeners destroyed since the
        /// snapshot are skipped. The snapshot is replaced on each play and emptied after a restore.
        /// </summary>
        private void CacheEntryCamera(bool play)
        {
            if (play)
            {
                preEntryCamera.Clear();
                Camera[] arrCameras = (Camera[])FindObjectsOfType(typeof(Camera));
                foreach (var item in arrCameras)
                {
                    if (item != null)
                    {
                        CacheEntryCameraParams param;
                        param.camera = item;
                        param.cameraEnable = item.enabled;
                        param.listener = item.GetComponent<AudioListener>();
                        param.listenerEnable = false;
                        if (param.listener != null)
                        {
                            param.listenerEnable = param.listener.enabled;
                        }
                        preEntryCamera.Add(param);
                    }
                }
            }
            else
            {
                foreach (var item in preEntryCamera)
                {
                    if (item.camera != null)
                        item.camera.enabled = item.cameraEnable;
                    if (item.listener != null)
                        item.listener.enabled = item.listenerEnable;

                }
                preEntryCamera.Clear();
            }
        }

        /// <summary>
        /// Stops the running sequence and forgets this session's starts; the per-player seen
        /// history in hasPlayedSp is kept.
        /// </summary>
        public void Reset()
        {
            Skip();
            hasPlayed.Clear();
        }

        void OnSequenceStart(int seqId)
        {

        }

        /// <summary>
        /// Tells QuestManager about the finished sequence first, then pushes a movie-finished event
        /// carrying the same table id.
        /// </summary>
        void OnSequenceStop(int seqId)
        {
            SHJXCORE.Singleton<QuestManager>.Instance.OnTvStop(seqId);
            var ev = SHJXCORE.Singleton<EventFactory>.Instance.CreateEventMovieFinished(seqId);
            SHJXCORE.Singleton<EventSystem>.Instance.PushEvent(ev);
        }

        /// <summary>
        /// Forced ids ignore the PlayOpera setting and the per-player seen history in Play.
        /// </summary>
        private bool IsForcePlay(int id)
        {
            // Id 38 is always forced.
            if (id == 38)
            {
                return true;
            }

            // Otherwise an id is forced when it appears in the constant7 array of the
            // wedding_movies constant row; a missing row forces nothing.
            Constant tbl = Config.GetConstant("wedding_movies");
            if (tbl == null)
                return false;
            for (int n = 0; n < tbl.constant7.Length; ++n)
            {
                if (id == tbl.constant7[n])
                    return true;
            }

            return false;
        }
    }
}
