/*
 * Tracks the current function preview entry and decides whether its button shows and whether its
 * reward can be claimed. RequestPreFunctionData sends an open-function award request and also asks
 * for copy scene data. SetCurrentGottenFunctionID moves the preview to the entry after the given
 * id, and it and OnLevelUp refresh the main panel's preview button. The check methods all look up
 * Config.GetPreFunction with the shared currentPreviewFunctionID, and OnBackCopySceneData reloads
 * the preview panel when it exists.
 */
using selnero.message;
using SHJXCORE;

public class PreFunctionManager : Singleton<PreFunctionManager>
{
    public void RequestPreFunctionData()
    {
        CGOpenFuncAward proto = new CGOpenFuncAward();
        proto.FuncId = -1; //初始状态，必须为-1
        proto.FuncType = 1;//已结束            
        SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(proto);
        /*非正常策划需求，代码加上去的。
        需求通过预告界面进一步**所有副本每日的领取宝箱相关功能*/
        CopySceneManager.Instance.ReqCopySceneData();
    }

    public void SetCurrentGottenFunctionID(int gottenID)
    {
        // The preview is the entry after the last one obtained; for example, gottenID 3 makes
        // entry 4 current.
        currentPreviewFunctionID = gottenID + 1;
        UpdatePreviewFunction();
    }

    /// <summary>
    /// Stays 0 until set, so lookups made before UpdatePreviewFunction runs use id 0.
    /// </summary>
    private int currentPreviewFunctionID;

    public PreFunction GetCurrentPreviewFucntion()
    {
        return Config.GetPreFunction( currentPreviewFunctionID );
    }
    public void OnCommitMission(MissionBase mission_tbl)
    { 
            
    }

    public void OnDialogDone(MissionBase mission_tbl)
    {

    }

    public void OnLevelUp()
    {
        UpdatePreviewFunction();
    }

    public void UpdatePreviewFunction()
    {
        // Ids of 0 or below are raised to 1; for example, gottenID -1 gives 0, which becomes 1.
        if (currentPreviewFunctionID <= 0)
        {
            currentPreviewFunctionID = 1;
        }
        MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel(Panels.MainPanel) as MainPanel;
        if (mainPanel != null)
        {
            mainPanel.RefreshPreFunctionButton();
        }
    }

    public bool CanShowButton()
    {
        PreFunction currentPreFunc = Config.GetPreFunction(currentPreviewFunctionID);
        // The button shows when the entry exists and either it has no opening task or that task's
        // mission state is true.
        return currentPreFunc != null && ( currentPreFunc.openTask <= 0 || ( currentPreFunc.openTask > 0 && QuestTool.GetMissionState( currentPreFunc.openTask ) ) );
    }

    public bool CanGetReawrd()
    {
        PreFunction currentPreFunc = Config.GetPreFunction(currentPreviewFunctionID);
        if (currentPreFunc == null)
        {
            return false;
        }
        return CanGetReawrd(currentPreFunc);
    }

    public bool CanGetReawrd(PreFunction preFunc)
    {
        if (preFunc == null)
        {
            return false;
        }
        bool isCanGetReawrd = false;
        int copyID = preFunc.copy;
        CommonActivityReference opentype = Config.GetCommonActivityReference(copyID); //活动开放tbl

        // When the copy has no activity reference, the activity condition passes and only level
        // and reward task decide the result.
        if (opentype == null)
        {
            isCanGetReawrd = true;
        }
        else if (opentype.id == 8) //乱斗（跨服战）活动有永久的
        {
            PKDataModel pkData = PKDataModel.Instance;
            if (pkData.OfflinePkPanelData != null)
            {
                // Needs at least one finished PK, and stays false when the offline PK data is
                // absent.
                isCanGetReawrd = pkData.OfflinePkPanelData.DonePKCount > 0 ? true : false;
            }
        }
        else if (opentype.id == 7)
        {
            // Activity 7 needs at least one completed daily mission.
            isCanGetReawrd = SHJXCORE.Singleton<QuestManager>.Instance.CompleteDailyMissionNum > 0 ?true : false;
        }
        else
        {
            selnero.message.Msg_CopyInfo copyInfoData = null;
            if (SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(opentype.id))
            {
                copyInfoData = SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic[opentype.id];
            }
            if (copyInfoData != null)
            {
                // The activity must be open and at least one count must be below its limit.
                // cleanOutTimes packs two limits: the hundreds give the free limit and the
                // remainder gives the paid limit, so 305 means free 3 and paid 5.
                isCanGetReawrd = CopySceneManager.Instance.GetActivityOpenStatus(opentype.id) == true && (copyInfoData.LeftTodaySingleTimes < opentype.singleTimes
                    || copyInfoData.LeftTodayTeamTimes < opentype.mulTimes
                    || copyInfoData.FreeCleanTowerTimes < opentype.cleanOutTimes / 100
                    || copyInfoData.PayCleanTowerTimes < opentype.cleanOutTimes % 100);
            }
            else
            {
                isCanGetReawrd = false;
            }
        }
        // Without a player instance, the method logs and returns false whatever the activity check
        // found.
        if (false == PersonControl.Instance)
        {
            UnityEngine.Debug.LogError("PersonControl.Instance is null");
            return false;
        }
        // All three must hold: the player's level reaches the entry's level, the reward task is
        // unset or its state is true, and the activity check passed.
        return (
            PersonControl.Instance.level >= preFunc.level
            && (preFunc.rewardTask <= 0 || QuestTool.GetMissionState(preFunc.rewardTask)) && isCanGetReawrd
            );

    }

    public void OnBackCopySceneData()
    {
        // The panel is reloaded only if it is currently available.
        PreFunctionPanel preFuncPanel = UIControl.GetPanel(Panels.PreFunctionPanel) as PreFunctionPanel;
        if (preFuncPanel != null)
        {
            preFuncPanel.InitData();
        }
    }
}
