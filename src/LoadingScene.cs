/*
 * Clears the UI while a scene loads. Awake marks the scene type as loading and switches off the
 * main UI when the main panel exists. It also closes the tips, bag tips, level-up, skill, item,
 * title and tips panels and the top bar, and clears MainScene.bInit. Start destroys the player's
 * name board and initialises LoadingMng. Update hides the tips panel every frame, so a tip raised
 * during loading is closed by the next frame.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour
{
    void Awake()
    {
        SceneManager.Instance.mSceneType = GameDefines.SceneType.ST_LOADING;

        // Each panel is fetched and checked for null first, because any of them may not have been
        // loaded yet.
        if (null != UIControl.GetPanel(Panels.MainPanel))
        {
            UIUtility.SwitchUI(false, false);
        }

        UIUtility.HideTipsPanel();
        BagTipsManager.Instance.OnDestoryTipsObj(false);
        if (null != UIControl.GetPanel(Panels.LevelUpPanel))
        {
            UIControl.GetPanel(Panels.LevelUpPanel).Hide(true);
        }
        if (null != UIControl.GetPanel(Panels.OpenSkillPanel))
        {
            UIControl.GetPanel(Panels.OpenSkillPanel).Hide(true);
        }
        if (null != UIControl.GetPanel(Panels.GetItemTipsPanel))
        {
            UIControl.GetPanel(Panels.GetItemTipsPanel).Hide(true);
        }
        NewTitlePanel titlePanel = UIControl.GetPanel(Panels.NewTitlePanel) as NewTitlePanel;
        if (null != titlePanel)
        {
            titlePanel.HideEx();
        }
        TipsPanel tipsPanel = UIControl.GetPanel(Panels.TipPanel) as TipsPanel;
        if (null != tipsPanel)
        {
            tipsPanel.HideEx();
        }

        UIUtility.SetTopBarVisible(false);

        MainScene.bInit = false;
    }

    void Start()
    {
        if (null != PersonControl.Instance && null != PersonControl.Instance.nameBoardObj)
        {
            Destroy(PersonControl.Instance.nameBoardObj);
            // The reference is cleared as well, so later checks on nameBoardObj see nothing.
            PersonControl.Instance.nameBoardObj = null;
        }

        LoadingMng.Instance.Init();
    }

    void Update()
    {
        TipsPanel tipsPanel = UIControl.GetPanel(Panels.TipPanel) as TipsPanel;
       
		if (null != tipsPanel)
        {
             tipsPanel.HideEx();
        }
    }
}
