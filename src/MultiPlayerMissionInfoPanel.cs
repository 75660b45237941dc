/*
 * Adds a go button to a texture info panel and sends its click to one of two activity travel
 * flows. A click is refused with a tip in activity scenes, and the tip differs for gang home
 * scenes. Otherwise copyActivityBase.id is compared with entries of two config constants, and an
 * id that matches neither does nothing. Both flows check the opening time and then close the
 * CopyScenePanel.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class MultiPlayerMissionInfoPanel : TextureInfoPanel
{
    const string mGoAcceptBtn = "ExtroInfo/BtnGo";

    UIImageButton goAcceptBtn;
    
    public override void Init()
    {
        try
        {
            base.Init();
            goAcceptBtn = AddSubObject<UIImageButton>(mGoAcceptBtn);
            // Plain assignment replaces any earlier click handler, so calling Init again does not
            // stack handlers.
            UIEventListener.Get(goAcceptBtn.gameObject).onClick = OnGoAcceptClick;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Normal);
        }
    }

    

    void OnGoAcceptClick(GameObject button)
    {
        if (null == copyActivityBase)
        {
            return;
        }

        if (GameUtility.IsActivityTypeScene())
        {
            if (GameUtility.IsGangHomeScene(SceneManager.Instance.CurrentSceneID))
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7090)._CN, 
                    Color.red);
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9706)._CN, 
                    Color.red);
            }
            return;
        }

        // 做特殊处理的
        Constant npccons = Config.GetConstant("jian_dan_qin_xin");
        Constant npccons2 = Config.GetConstant("chao_du");
        // The activity id is read from index 7 of the first constant and index 1 of the second.
        // The first match wins.
        if (npccons != null && npccons.constant7[7] == copyActivityBase.id)
        {
            GoJDQX();
        }
        else if (npccons2 != null && npccons2.constant7[1] == copyActivityBase.id)
        {
            GoChaoDu();
        }
    }

    private void GoJDQX()
    {
	    bool checkTime = MultiPlayerMissionManager.Instance.JDQXCheckOpenTime();
        // In the editor the opening-time check is skipped.
        if (!checkTime && !Application.isEditor)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308029)._CN,
                Color.red);
            return;
        }
        Constant npccons = Config.GetConstant("jian_dan_qin_xin");
        if (npccons != null)
        {
            // Index 3 minus one gives the mission id. Index 4 is the target id passed to both
            // SetupUseXiaoFeiXie and FindWay.
            MissionBase taskbase = Config.GetMissionBase(npccons.constant7[3] - 1);
            if (taskbase != null)
            {
                int idmap = npccons.constant7[4];
                SHJXCORE.Singleton<QuestManager>.Instance.SetupUseXiaoFeiXie(idmap);
                MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, QuestTool.GetTargetScene(taskbase.taskTarget, taskbase),
                        PathFindingType.CNpc, 0, idmap);
            }
        }


        // The panel is closed even when the constant or the mission lookup fails and no path is
        // started.
        CopyScenePanel copyPanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
        if (null != copyPanel)
        {
            copyPanel.CloseCurrentShowingSubPanel();
            copyPanel.UnLoad(Panels.CopyScenePanel);
        }
    }

    private void GoChaoDu()
    {
        // Unlike GoJDQX, this time check also applies in the editor.
        if( false == SHJXCORE.Singleton<ChaoDuYouHunManager>.Instance.CheckOpenTime() )
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(308116)._CN,
                Color.red);

            return;
        }

        SHJXCORE.Singleton<ChaoDuYouHunManager>.Instance.GoToEntranceNpc();

        CopyScenePanel copyPanel = UIControl.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
        if (null != copyPanel)
        {
            copyPanel.CloseCurrentShowingSubPanel();
            copyPanel.UnLoad(Panels.CopyScenePanel);
        }
    }
}
