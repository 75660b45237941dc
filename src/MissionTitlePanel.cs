/*
 * Fills and manages the NPC dialogue panel. For a given NPC it sets the name and dialogue text,
 * optionally loads a 3D model under the model point, and rebuilds the grid with mission buttons
 * and function buttons. Each Init variant first resolves the child widgets with FindSubObject, so
 * those fields are only usable after one has run. ClearGridItems empties the grid before new
 * buttons are added, and repositionNow asks the grid to lay them out. Mission buttons report
 * clicks through MissionButtonClick, which unloads the panel just as the close button does;
 * unloading restores the rank list panel or the main UI.
 */
using UnityEngine;
using System;
using NS_SLQJ;
using System.Collections.Generic;
using NS_SLQJ.UI;
using NGUI.MyGUI;
using SHJX_CORE;
using SHJXCORE;

public class MissionTitlePanel : PanelBase
{

    /// <summary>
    /// Truncates the chat after the first full-width question mark, keeping the mark itself. This
    /// happens only for the NPC id in iKeJuNpcID while bIsKeJuOpen is false; e.g. a chat with that
    /// mark at index 7 becomes its first 8 characters. Any other NPC, or text without that
    /// character, is returned unchanged.
    /// </summary>
    private string replace(string str, int npcid)
    {
        if (bIsKeJuOpen)
        {
            return str;
        }
        if (npcid != iKeJuNpcID)
        {
            return str;
        }
        int endID = str.IndexOf("？");
        if (endID < 0)
        {
            return str;
        }
        str = str.Remove(endID + 1);  
        return str;
    }

    /// <summary>
    /// When set and flagged as a pure client object, it receives the MissionTitlePanelClose event
    /// from UnLoad.
    /// </summary>
    public SpritePlayer PureClientObject;

    /// <summary>
    /// Registers the child paths so FindSubObject can resolve them later; mModelPoint is registered
    /// under two component types.
    /// </summary>
    public override void Init()
    {
        base.Init();
        this.AddSubObject<UIButton>(mCloseButton);

        this.AddSubObject<UILabel>(mNpcName);

        this.AddSubObject<Transform>(mModelPoint);
        this.AddSubObject<UILabel>(mMissionDescribe);
        this.AddSubObject<UIGrid>(mMissionGrid);
        this.AddSubObject<UITexture>(mModelPoint);

       
    }

    public override void Show(bool active)
    {
        base.Show(active);
        // Showing the panel switches the main UI off; UnLoad switches it back unless a rank list
        // panel is present.
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        // If the rank list panel is loaded, it is shown again instead of restoring the main UI.
        RandListPanel test = UIControl.Instance.PanelManager.GetPanel(Panels.RankListPanel) as RandListPanel;
        if (test != null)
        {
            test.Show(true);
        }
        else
        {
            UIUtility.SwitchUI(true, false);
        }

         if(PureClientObject != null && PureClientObject.IsPureClientObject)
        {
            PureClientObject.PureClientEvent.SendEvent(SAEvent.MissionTitlePanelClose);
            
        }
    }


    private void Start()
    {
        try
        {
            // A missing close button is tolerated; the panel then closes only through
            // MissionButtonClick or an external UnLoad.
            UIButton closeButton = this.FindSubObject<UIButton>(mCloseButton);
            if (null != closeButton)
            {
                UIEventListener.Get(closeButton.gameObject).onClick += CloseBtnClick;
            }
        }
        catch (Exception e)
	    {
            LogManager.Log("MissionTitlePanel:Start, Error: " + e.StackTrace);
	    }

    }

    /// <summary>
    /// Button prefab paths, loaded with Resources.Load each time a button is created, followed by
    /// the child paths used with AddSubObject and FindSubObject.
    /// </summary>
    private const string missionBtnPath = "UI/Main/MissionSystem/MissionTitleButton";
    private const string functionBtnPath = "UI/Main/MissionSystem/FunctionBtn";
    private const string teamBtnPath = "UI/Main/MissionSystem/TeamButton";
    private const string mNpcName = "Npc/Name";
    private const string mMissionDescribe = "DetailInfo";
    private const string mMissionGrid = "Grid";
    private const string mModelPoint = "Npc/modelpoint";

    private const string mCloseButton = "BtnClose";

    /// <summary>
    /// Every MissionTitleButton subscribes this in its Start; the mission id and state are ignored,
    /// and the panel simply unloads.
    /// </summary>
    public void MissionButtonClick(int mid, int mstate)
    {
        UnLoad(Panels.MissionTitlePanel);
    }

    /// <summary>
    /// Variant for pure client NPCs: it shows the table name and chat with no model and leaves the
    /// grid empty. It returns false when there is no player, the NPC row is missing, the chat is
    /// empty, or an exception is caught. It returns true only after the grid is cleared and other
    /// second-level UI is hidden.
    /// </summary>
    public bool InitMissionTitlePanelForPureClient(int npcId)
    {
        if (null == PersonControl.Instance)
        {
            return false;
        }

        try
        {
           targetId = npcId;

            npcName = this.FindSubObject<UILabel>(mNpcName);
            missionDescribe = this.FindSubObject<UILabel>(mMissionDescribe);
            missionGrid = this.FindSubObject<UIGrid>(mMissionGrid);
            modelTrans = this.FindSubObject<Transform>(mModelPoint);

            //npc
            var npc = Config.GetNpcBase(npcId);
            if (npc == null || npc.chat.Length == 0)
            {
                return false;
            }

            npcName.text = npc.monsterName;
            missionDescribe.text = npc.chat;

            ClearGridItems();

            missionGrid.repositionNow = true;
            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.MissionTitlePanel);
            return true;
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitlePanel:CreateMissionTitlePanel2, Error: " + e.StackTrace);
        }
        return false;
    }


    /// <summary>
    /// Variant that shows a caller-supplied name instead of the table's monsterName, and builds
    /// only function buttons, with no mission buttons or model. An enemy NPC needs both enemyChat
    /// and chat to be non-empty, and gets enemyChat with an empty grid. Otherwise the panel shows
    /// chat plus the function buttons that pass the range and CanCreatefunctionButton checks.
    /// Exceptions here are not caught.
    /// </summary>
    public void InitMissionTitlePanel(int npcId ,string name)
    {
        if (null == PersonControl.Instance)
        {
            return;
        }

        npcName = this.FindSubObject<UILabel>(mNpcName);
        missionDescribe = this.FindSubObject<UILabel>(mMissionDescribe);
        missionGrid = this.FindSubObject<UIGrid>(mMissionGrid);
        modelTrans = this.FindSubObject<Transform>(mModelPoint);

        var isEnemy = PersonControl.Instance.isEnemy(npcId);

        //npc
        var npc = Config.GetNpcBase(npcId);
        if (npc == null)
        {
            return;
        }
        if (isEnemy)
        {
            if (npc.enemyChat.Length == 0)
            {
                return;
            }
        }
        // chat must be non-empty even for enemies, whose displayed text comes from enemyChat.
        if (npc.chat.Length == 0)
        {
            return;
        }

        if (isEnemy)
        {
            missionDescribe.text = npc.enemyChat;
        }
        else
        {         
                missionDescribe.text = npc.chat;
        }

        npcName.text = name;
        ClearGridItems();
        if (!isEnemy)
        {
            for (int i = 0; i < npc.function.Length; ++i)
            {

                // Valid function ids lie strictly between 0 and NPCFunctionType.LENGTH; the array
                // index i becomes part of the button's object name.
                if (npc.function[i] > 0 && npc.function[i] < (int)NPCFunctionType.LENGTH && CanCreatefunctionButton(npc.function[i]))
                {
                    CreateFunctionButton(npcId, npc.function[i], i);
                }
            }
        }
        missionGrid.repositionNow = true;
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.MissionTitlePanel);
    }

    //显示模型的动作
    private void SetModelAnim()
    {
        if (null != ModelAnim)
        {
            // Only runs when the loaded model had an Animator; the idle bool is set once per load.
            ModelAnim.SetBool("idle", true);            
        }

    }

    /// <summary>
    /// These widget references are resolved by each Init variant. ClearGridItems, RepositionButton
    /// and ChangeMissionDescribe dereference them, so they rely on an earlier Init call.
    /// </summary>
    private UILabel npcName;
    private UILabel missionDescribe;

    private Transform modelTrans;
    private UIGrid missionGrid;
    /// <summary>
    /// NPC id of the current dialogue, set by InitMissionTitlePanel(int) and the pure client
    /// variant, and passed to each mission button for its task-target check.
    /// </summary>
    private int targetId;

    /// <summary>
    /// Each created button is appended here. ClearFunctionButton and ReCreateFunctionButton clear
    /// it together with the grid, but ClearGridItems alone leaves it as is.
    /// </summary>
    private List<GameObject> missionBtnList = new List<GameObject>();

    //科举答题的NPCID
    private int iKeJuNpcID = 11011051;//月元年的NPCID
    private int JianQiXiaoXinNpcID = 11011007;//月元年的简七孝心
    

    //检查是否开通科举
    private bool bIsKeJuOpen = false;

    /// <summary>
    /// Loads the model asynchronously. The callback destroys any previous TempModel, parents the
    /// new one under modelTrans on the NGUI layer, starts its idle animation and fixes its pose. If
    /// modelTrans is null at that point, the loaded object is destroyed instead.
    /// </summary>
    private void ShowModel(int modelId, float Size) 
    {
        try
        {
            ResourceManager.Instance.CreateGameObjectAsync(modelId, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    if (null != modelTrans)
                    {
                        if (TempModel != null)
                        {
                            UnityEngine.Object.DestroyImmediate(TempModel);
                        }

                        TempModel = null;
                        TempModel = obj as GameObject;
                        TempModel.transform.parent = modelTrans;
                        TempModel.name = "ResID " + modelId;
                        Utility.SetLayer(TempModel.transform, LayerMask.NameToLayer(GameDefines.LayerNGUI));
                        ModelAnim = TempModel.GetComponent<Animator>();
                        SetModelAnim();
                        // Fixed local offset under the model point; resource 551 sits at y -59.4
                        // instead of -70.
                        TempModel.transform.localPosition = new Vector3(-40, -70, -30);
                        if (modelId == 551)
                        {
                            TempModel.transform.localPosition = new Vector3(-40, -59.4f, -30);
                        }
                        TempModel.transform.localEulerAngles = new Vector3(0, 180, 0);
                        // The table size is multiplied by 28 * 0.85 = 23.8; e.g. a modelSize of
                        // 1.5 gives a uniform local scale of 35.7.
                        Size *= 28;
                        Size *= 0.85f;
                        TempModel.transform.localScale = new Vector3(Size, Size, Size);
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, modelTrans);
        }
        catch (UnityException e)
        {
            UnityEngine.Debug.LogError(e.ToString());
        }
    }


    /// <summary>
    /// Main variant: sets targetId and fills the name, the chat (passed through replace) and the
    /// model from the NPC row. For non-enemies it then adds one mission button per receivable
    /// mission, followed by the function buttons. It returns early, before clearing the grid, when
    /// there is no player, the NPC row is missing, chat is empty, or an enemy NPC lacks enemyChat.
    /// </summary>
    public void InitMissionTitlePanel(int npcId)
    {
        if (null == PersonControl.Instance)
        {
            return;
        }

        try
        {
            this.targetId = npcId;
            MissionBase mission = null;
            // Scans the first ten accepted-mission slots, skipping invalid slots and missions
            // without a config row. It stops at the first mission completed at this NPC that is in
            // the MS_COMPLETE state; the indexing expects AcceptMissionList to hold at least ten
            // entries.
            for (int i = 0; i < 10; ++i)
            {
                var container = QuestManager.Instance.AcceptMissionList[i];
                if (!container.m_bVaild)
                {
                    continue;
                }

                mission = Config.GetMissionBase(container.m_pInfo.TaskId);
                if (mission == null)
                {
                    continue;
                }

                if (mission.completeNpc == npcId && container.m_pInfo.TaskState == (short)selnero.message.Enum_taskState.MS_COMPLETE)
                {
                    break;
                }
            }

            var isEnemy = PersonControl.Instance.isEnemy(npcId);

            npcName = this.FindSubObject<UILabel>(mNpcName);
            missionDescribe = this.FindSubObject<UILabel>(mMissionDescribe);
            missionGrid = this.FindSubObject<UIGrid>(mMissionGrid);
            modelTrans = this.FindSubObject<Transform>(mModelPoint);

            //npc
            var npc = Config.GetNpcBase(npcId);
            if (npc == null)
            {
                return;
            }
            if (isEnemy)
            {
                if (npc.enemyChat == null || npc.enemyChat.Length == 0)
                {
                    return;
                }
            }
            if (npc.chat.Length == 0)
            {
                return;
            }

            if (isEnemy)
            {
                missionDescribe.text = npc.enemyChat;
            }
            else
            {
                missionDescribe.text = replace(npc.chat, npcId);
            }

            npcName.text = npc.monsterName;

            ShowModel(npc.modelResID, npc.modelSize);


            ClearGridItems();

            if (!isEnemy)
            {
                // The chao_du constant is used to recognise chao du missions. Such missions are
                // offered only inside the open time and while none is already accepted or done.
                Constant chaoDuCons = Config.GetConstant("chao_du");//超度玄魂 
                bool bIsOpenChaoDu = ChaoDuYouHunManager.Instance.CheckAcceptedOrDone();                
                //日常可接任务开放时间
                bool bIsOpenTimeChaoDu = ChaoDuYouHunManager.Instance.CheckOpenTime(); 

                // Walks every mission in the table. A mission gets a button only if it is not yet
                // received, passes isShowMissionTitle, is received from this NPC, and the player's
                // level is at least lvLimit.
                foreach (var keyTableIndexPair in MissionBase.m_dicValues)
                {
                    mission = keyTableIndexPair.Value;
                    if (mission == null) continue;

                    //是否已经领取了任务
                    if (QuestTool.HasReceiveMission(mission.id))
                    {
                        continue;
                    }
                    //屏蔽不满足任务目标时，隐藏任务栏npc上方任务
                    if (!isShowMissionTitle(npc, mission))
                    {
                        continue;
                    }
                    //可接任务列表中
                    if (mission.receiveNPC == npcId && PersonControl.Instance.level >= mission.lvLimit)
                    {
                        if (ChaoDuYouHunManager.Instance.IsChaoDuMission(chaoDuCons, mission.id))
                        {
                            if (!bIsOpenTimeChaoDu || bIsOpenChaoDu)
                            {
                                continue;
                            }
                        }
                        // A button is created only when GetMissionState is false for this mission
                        // and, if beforeTaskID is not -1, true for that prerequisite; these
                        // missions are shown with state 1.
                        if (!QuestTool.GetMissionState(keyTableIndexPair.Key))
                        {
                            if (mission.beforeTaskID != -1)
                            {
                                if (!QuestTool.GetMissionState(mission.beforeTaskID))
                                {
                                    continue;
                                }
                            }
                            CreateMissionButton(mission, 1);
                        }
                    }
                }

                // Function buttons are added after the mission buttons, using the same id range
                // and CanCreatefunctionButton checks as the other variants.
                for (int i = 0; i < npc.function.Length; ++i)
                {
                    if (npc.function[i] > 0 && npc.function[i] < (int)NPCFunctionType.LENGTH && CanCreatefunctionButton(npc.function[i]))
                    {
                        CreateFunctionButton(npcId, npc.function[i], i);
                    }
                }


            }

            // Requests a grid layout pass now that all children exist.
            missionGrid.repositionNow = true;

            UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.MissionTitlePanel);
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitlePanel:CreateMissionTitlePanel, Error: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Hides GangCircle and Chain missions entirely, as well as Dragon missions whose id appears as
    /// missionId in any DragonTiger row; every other mission is shown.
    /// </summary>
    private bool isShowMissionTitle(NpcBase npcBase, MissionBase missionTbl)
    {
        if (missionTbl.taskClassify == (int)E_QUEST_CLASS.GangCircle || missionTbl.taskClassify == (int)E_QUEST_CLASS.Chain) return false;
        //豹翻任务还需要屏蔽到任务栏中
        if (missionTbl.taskClassify == (int)E_QUEST_CLASS.Dragon)
        {
            foreach (DragonTiger dragonTbl in DragonTiger.m_dicValues.Values)
            {
                if (dragonTbl.missionId == missionTbl.id)
                {
                    return false;
                }
            }
        }
        return true;
    }


    private void ClearGridItems()
    {
        // Iterates from the last child down, so GetChild(i) stays valid whether a destroy removes
        // the child at once or later.
        for (int i = missionGrid.transform.childCount - 1; i >= 0; --i)
        {
            NGUITools.Destroy(missionGrid.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Unlike ClearGridItems alone, this also empties missionBtnList.
    /// </summary>
    public void ClearFunctionButton()
    {
        ClearGridItems();
        missionBtnList.Clear();
    }

    /// <summary>
    /// Rebuilds only function buttons for the given ids, using the same range and
    /// CanCreatefunctionButton checks as the Init variants. Enemies get an empty grid. The text and
    /// model are left as they were.
    /// </summary>
    public bool ReCreateFunctionButton(int npcId, int[] funcid)
    {
        ClearGridItems();
        missionBtnList.Clear();

        var isEnemy = PersonControl.Instance.isEnemy(npcId);

        if (!isEnemy)
        {
            for (int i = 0; i < funcid.Length; ++i)
            {
                if (funcid[i] > 0 && funcid[i] < (int)NPCFunctionType.LENGTH && CanCreatefunctionButton(funcid[i]))
                {
                    CreateFunctionButton(npcId, funcid[i], i);
                }
            }
        }
        missionGrid.repositionNow = true;
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, Panels.MissionTitlePanel);
        return true;
    }

    /// <summary>
    /// Gates function ids whose visibility depends on live state. Chao du entries need the open
    /// time and an accepted but unfinished mission. OrderWedding asks WeddingManager, GangPreFight
    /// needs the pre-fight flag, and GangBeastFight is only for the gang master. Propose needs
    /// marriageTime of 0 or less, Divorce above 0. Every other id is allowed.
    /// </summary>
    private bool CanCreatefunctionButton(int id)
    {
        switch ((NPCFunctionType)id)
        {
            case NPCFunctionType.ChaoDuEnterCopy:
            case NPCFunctionType.ChaoDuNotEnterCopy:
                {
                    return ChaoDuYouHunManager.Instance.CheckOpenTime() && ChaoDuYouHunManager.Instance.HaveAcceptAndNotDone();
                }
            case NPCFunctionType.OrderWedding:
                {
                    return WeddingManager.Instance.CanOrder();
                }
            case NPCFunctionType.GangPreFight:
                return GangManager.Instance.GangPreFightStart;
            case NPCFunctionType.GangBeastFight:
                {
                    return GangManager.Instance.GangMyselfInfo.MemberJob == (int)selnero.message.Enum_GangJobType.GANG_JOB_MASTER;
                }
            case NPCFunctionType.Propose:
                {
                    return PersonControl.Instance != null && PersonControl.Instance.marriageTime <= 0;
                }
            case NPCFunctionType.Divorce:
                {
                    return PersonControl.Instance != null && PersonControl.Instance.marriageTime > 0;

                }
	        default:
		        break;
        }
        return true;
    }

    private void CreateFunctionButton(int npcId, int id, int index)
    {
        //屏蔽科举答题按钮
        if (npcId == iKeJuNpcID)
        {
            if (!bIsKeJuOpen)
            {
                return;
            }
        }

        try
        {
            var prefab = UnityEngine.Resources.Load(functionBtnPath) as GameObject;
            var child = NGUITools.AddChild(missionGrid.gameObject, prefab);
            // btnName runs from the path's last slash to the end, slash included; for index 3 the
            // child is named "90003 /FunctionBtn".
            int index1 = functionBtnPath.LastIndexOf("/");
            int index2 = functionBtnPath.Length - index1; 
            string btnName = functionBtnPath.Substring(index1, index2);
            child.name = (90000 + index) + " " +btnName;
            missionBtnList.Add(child);


            // Each case sets the FunctionBtn label from a dictionary entry together with the
            // function type. INVAILD and unlisted ids leave the button unlabeled but still in the
            // grid.
            var onClick = child.GetComponent<FunctionBtn>();

            onClick.setNpcId(npcId);
            switch ((NPCFunctionType)id)
            {
                case NPCFunctionType.LEAVE:
                    onClick.SetLabel(Config.GetDictionary(9721)._CN, NPCFunctionType.LEAVE);
                    break;
                case NPCFunctionType.STORE:
                    onClick.SetLabel(Config.GetDictionary(9722)._CN, NPCFunctionType.STORE);
                    break;
                case NPCFunctionType.copyRandEntrance:
                    onClick.SetLabel(Config.GetDictionary(302227)._CN, (NPCFunctionType)id);//多人副本
                    break;

                case NPCFunctionType.JianDanQinXinAccept:
                    onClick.SetLabel(Config.GetDictionary(308031)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.JianDanQinXinDetail:
                    onClick.SetLabel(Config.GetDictionary(308050)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.storeWuYinShi:
                    onClick.SetLabel(Config.GetDictionary(308051)._CN, (NPCFunctionType)id);
                    break;
                
                case NPCFunctionType.Drug:
                    onClick.SetLabel(Config.GetDictionary(9723)._CN, NPCFunctionType.Drug);
                    break;
                case NPCFunctionType.GangFightBuff:
                    string buffName = string.Empty;
                    // The label switches between two dictionary texts depending on whether the
                    // collection item buff is held.
                    if (GangManager.Instance.IsHasCollectionItemBuff())
                    {
                        buffName = Config.GetDictionary(9727)._CN; //取消BUFF   
                    }
                    else
                    {
                        buffName = Config.GetDictionary(9726)._CN; //领取BUFF   
                    }
                    onClick.SetLabel(buffName, NPCFunctionType.GangFightBuff);
                    break;
                case NPCFunctionType.GangFightClearBuff:
                    onClick.SetLabel(Config.GetDictionary(9728)._CN, NPCFunctionType.GangFightClearBuff);
                    break;
                case NPCFunctionType.YiJieJinLan:
                    onClick.SetLabel(Config.GetDictionary(500220)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.GePaoDuanYi:
                    onClick.SetLabel(Config.GetDictionary(500221)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.GetPersonalJieYiTitle:
                    onClick.SetLabel(Config.GetDictionary(500222)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.Propose:
                    onClick.SetLabel(Config.GetDictionary(500301)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.Divorce:
                    onClick.SetLabel(Config.GetDictionary(500302)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.OrderWedding:
                    onClick.SetLabel(Config.GetDictionary(500364)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.WeddingGuestEntrance:
                    onClick.SetLabel(Config.GetDictionary(500369)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.GangFightGiveUp:
                    onClick.SetLabel(Config.GetDictionary(9729)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.GangFightBack:
                    onClick.SetLabel(Config.GetDictionary(9730)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.ChaoDuEnterCopy:
                    onClick.SetLabel(Config.GetDictionary(308104)._CN, (NPCFunctionType)id);
                    break;
                case NPCFunctionType.ChaoDuNotEnterCopy:
                    onClick.SetLabel(Config.GetDictionary(308105)._CN, (NPCFunctionType)id);
                    break;
                //帮派染色模块
                //属娄山铸染坊
                //昆仑山织染坊

                 case NPCFunctionType.JoinInShuShan:
                    onClick.SetLabel(Config.GetDictionary(302228)._CN, (NPCFunctionType)id);
                    break;

                case NPCFunctionType.JoinInKunLun:
                     onClick.SetLabel(Config.GetDictionary(302229)._CN, (NPCFunctionType)id);
                     break;


                 case NPCFunctionType.LeaveShuShan:
                     onClick.SetLabel(Config.GetDictionary(302230)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.LeaveKunLun:
                     onClick.SetLabel(Config.GetDictionary(302231)._CN, (NPCFunctionType)id);
                     break;

                 //科考
                 case NPCFunctionType.JoinExam:
                    {
                        // setCurExamInfo runs before curExamType is read, so the appended exam
                        // type reflects the current exam.
                        ExamManager.Instance.setCurExamInfo();
                        string strLabel = Config.GetDictionary(302232)._CN + ExamManager.Instance.GetStringType(ExamManager.Instance.curExamType);
                        onClick.SetLabel(strLabel,NPCFunctionType.JoinExam); //参加科考
                        break;
                    }
                 case NPCFunctionType.ExamRefer:
                     onClick.SetLabel(Config.GetDictionary(302233)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.LookExamRank:
                     onClick.SetLabel(Config.GetDictionary(302234)._CN, (NPCFunctionType)id);
                     break;
                 //帮派新增按钮
                 case NPCFunctionType.GangCircle://bp_huiyiting
                     onClick.SetLabel(Config.GetDictionary(302235)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangCircleInfo://bp_renwu
                     onClick.SetLabel(Config.GetDictionary(302236)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangDaZuo://bp_shizuo
                     onClick.SetLabel(Config.GetDictionary(302237)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangTruck://bp_huoche
                     onClick.SetLabel(Config.GetDictionary(302238)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangTree://bp_shiyuan
                     onClick.SetLabel(Config.GetDictionary(302239)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangDefence://bp_chengtang
                     onClick.SetLabel(Config.GetDictionary(302240)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangPreFight://bp_jingying
                     onClick.SetLabel(Config.GetDictionary(302241)._CN, (NPCFunctionType)id);
                     break;
                case NPCFunctionType.ZhanHunShop:
                     onClick.SetLabel(Config.GetDictionary(302242)._CN, (NPCFunctionType)id);//商店
                     break;
                 case NPCFunctionType.Drink:
                     onClick.SetLabel(Config.GetDictionary(302243)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangBeastFeed:
                     onClick.SetLabel(Config.GetDictionary(302244)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangBeastFight:
                     onClick.SetLabel(Config.GetDictionary(302245)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.worldBoss:
                     onClick.SetLabel(Config.GetDictionary(302246)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangFightWin:
                     onClick.SetLabel(Config.GetDictionary(302247)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GoldEquipShop:
                     onClick.SetLabel(Config.GetDictionary(302248)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.DragonMission:
                     onClick.SetLabel(Config.GetDictionary(302706)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.DragonExchangeItem:
                     onClick.SetLabel(Config.GetDictionary(302707)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.ExchangeItem_lv1:
                 case NPCFunctionType.ExchangeItem_lv2:
                 case NPCFunctionType.ExchangeItem_lv3:
                 case NPCFunctionType.ExchangeItem_lv4:
                 case NPCFunctionType.ExchangeItem_lv5:
                 {
                     DragonTiger dragonTbl = null;
                     // exchangeIndex is the offset of id from ExchangeItem_lv1; it indexes both
                     // exchangeItemId and exchangeItemNum of the chosen DragonTiger row.
                     int exchangeIndex = id - (int)NPCFunctionType.ExchangeItem_lv1;

                     // Takes the first row whose inclusive level range contains the player's
                     // level; e.g. a level 45 player matches a row with levelLow 40 and levelHigh
                     // 49. If no row matches, the label is never set.
                     foreach (DragonTiger tbl in DragonTiger.m_dicValues.Values)
                     {
                         if (PersonControl.Instance.level >= tbl.levelLow && PersonControl.Instance.level <= tbl.levelHigh)
                         {
                             dragonTbl = tbl;
                             break;
                         }
                     }
                     if (dragonTbl != null)
                     {
                         var item1 = Config.GetItem(dragonTbl.exchangeItemId[exchangeIndex]);
                         string lvLabel = Config.GetDictionary(302700)._CN;
                         if (item1 != null)
                         {
                             // The dictionary text is a format string, filled with the required
                             // count and either the item name or fixed fallback text when the item
                             // is missing.
                             onClick.SetLabel(string.Format(lvLabel, dragonTbl.exchangeItemNum[exchangeIndex], item1.name), (NPCFunctionType)id);
                         }
                         else
                         {
                             onClick.SetLabel(string.Format(lvLabel, dragonTbl.exchangeItemNum[exchangeIndex], "没有找到物品名字"), (NPCFunctionType)id);
                         }
                     }

                 }
                 break;

	            case NPCFunctionType.ScoreShop:
                     onClick.SetLabel(Config.GetDictionary(302249)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.MarriageRules:
                     onClick.SetLabel(Config.GetDictionary(302250)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.GangFightDescribe:
                     onClick.SetLabel(Config.GetDictionary(302251)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.gangBoss:
                     onClick.SetLabel(Config.GetDictionary(302252)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.gangKillWard:
                    // For each of the four gang menu entries, dictionary text 7714 is appended to
                    // the base label once that gang mission has been accepted.
                    if(GangModel.instance.HasAcceptMission((int)selnero.message.Enum_GangMenuType.gangKillWard))
                    {
                        string killWardStr = string.Format("{0}{1}", Config.GetDictionary(7710)._CN, Config.GetDictionary(7714)._CN); 
                        onClick.SetLabel(killWardStr, (NPCFunctionType)id);
                    }
                     else
                     {
                         onClick.SetLabel(Config.GetDictionary(7710)._CN, (NPCFunctionType)id);
                     }
                     break;
                 case NPCFunctionType.gangDestoryTree:
                     if (GangModel.instance.HasAcceptMission((int)selnero.message.Enum_GangMenuType.gangDestoryTree))
                     {
                         string destoryTreeStr = string.Format("{0}{1}", Config.GetDictionary(7711)._CN, Config.GetDictionary(7714)._CN);
                         onClick.SetLabel(destoryTreeStr, (NPCFunctionType)id);
                     }
                     else
                     {
                         onClick.SetLabel(Config.GetDictionary(7711)._CN, (NPCFunctionType)id);
                     }
                     break;
                 case NPCFunctionType.gangSearch:
                     if (GangModel.instance.HasAcceptMission((int)selnero.message.Enum_GangMenuType.gangSearch))
                     {
                         string searchStr = string.Format("{0}{1}", Config.GetDictionary(7712)._CN, Config.GetDictionary(7714)._CN);
                         onClick.SetLabel(searchStr, (NPCFunctionType)id);
                     }
                     else
                     {
                         onClick.SetLabel(Config.GetDictionary(7712)._CN, (NPCFunctionType)id);
                     }
                     break;
                 case NPCFunctionType.gangKillPlayer:
                     if (GangModel.instance.HasAcceptMission((int)selnero.message.Enum_GangMenuType.gangKillPlayer ))
                     {
                         string killPlayerStr = string.Format("{0}{1}", Config.GetDictionary(7713)._CN, Config.GetDictionary(7714)._CN);
                         onClick.SetLabel(killPlayerStr, (NPCFunctionType)id);
                     }
                     else
                     {
                         onClick.SetLabel(Config.GetDictionary(7713)._CN, (NPCFunctionType)id);
                     }
                     break;
                 case NPCFunctionType.gangMatch:
                     onClick.SetLabel(Config.GetDictionary(302253)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.gangReturn:
                     onClick.SetLabel(Config.GetDictionary(302254)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.CMLShop:
                     onClick.SetLabel(Config.GetDictionary(302255)._CN, (NPCFunctionType)id);
                     break;
                 case NPCFunctionType.RYLShop:
                     onClick.SetLabel(Config.GetDictionary(302256)._CN, (NPCFunctionType)id);
                     break;

                case NPCFunctionType.INVAILD:
                    break;
                default:
                    break;
            }
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitlePanel:CreateMissionTitlePanel, Error: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Adds a mission button named after the mission id and hands it the id, name, classify, level,
    /// state and targetId. Ids 5001 to 5005 inclusive return before anything is loaded.
    /// </summary>
    private void CreateMissionButton(MissionBase mission, int state)
    {
        if (mission.id >= 5001 && mission.id <= 5005)
        {
            return;//昆仑山织绒甲屏蔽5个任务
        } 

        var prefab = UnityEngine.Resources.Load(missionBtnPath) as GameObject;
        var child = NGUITools.AddChild(missionGrid.gameObject, prefab);
        child.name = mission.id + "";
        missionBtnList.Add(child);

        var onClick = child.GetComponent<MissionTitleButton>();
        onClick.SetDetailInfo(mission.id, mission.taskName, mission.taskClassify, mission.lvLimit, state,targetId);


    }

    /// <summary>
    /// Adds a DIALOGMENU function button with a caller-supplied label, named menuId_menuInt (e.g.
    /// 12_3). It neither clears nor repositions the grid, so callers can add several buttons and
    /// then call RepositionButton.
    /// </summary>
    public void CreateMenuButton(string menuName, int npcId, int menuId, int menuInt)
    {

        var prefab = UnityEngine.Resources.Load(functionBtnPath) as GameObject;
        var child = NGUITools.AddChild(missionGrid.gameObject, prefab);
        child.name = menuId + "_" + menuInt;

        missionBtnList.Add(child);

        var onClick = child.GetComponent<FunctionBtn>();

        onClick.setNpcId(npcId);
        onClick.SetLabel(menuName, NPCFunctionType.DIALOGMENU);
    }

    public void RepositionButton(bool repositionNow)
    {
        missionGrid.repositionNow = repositionNow;
    }

    private void CloseBtnClick(GameObject button)
    {
        UnLoad(Panels.MissionTitlePanel);
    }
    /// <summary>
    /// The model currently shown and its Animator, both replaced by each ShowModel callback.
    /// </summary>
    private GameObject TempModel;
    private Animator ModelAnim;

    /// <summary>
    /// Overwrites the dialogue text; this needs missionDescribe resolved by an earlier Init call.
    /// </summary>
    public void ChangeMissionDescribe(string s)
    {
        missionDescribe.text = s;
    }
}
