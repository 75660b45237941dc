/*
 * Makes a world-map entry act as a teleport button for the scene whose id is the object's name.
 * Start hides its Icon child unless that scene is the current one. A click runs a chain of checks:
 * the prison-scene check, a level of at least 20, the scene's transfer flag, camp, the
 * VIP-adjusted cooldown and not being in the target scene already. Passing all of them opens a
 * confirmation whose OK action stops the player, closes the world map and starts a progress bar.
 */
using UnityEngine;
using SHJXCORE;

public class WorldTransferIcon : MonoBehaviour
{
    Transform icon;
    UILabel levelLabel;

    int sceneId;
    SceneBase sceneBase_Tbl;

    string mIcon = "Icon";
    string mLevel = "Level";

    void Awake()
    {
        icon = transform.Find(mIcon).transform;
        levelLabel = transform.Find(mLevel).GetComponent<UILabel>();

        // A non-numeric object name leaves sceneId at 0.
        int.TryParse(gameObject.name, out sceneId);
        sceneBase_Tbl = Config.GetSceneBase(sceneId);

    }

	// Use this for initialization
	void Start () 
    {
        if (SceneManager.Instance.CurrentSceneID != sceneId)
        {
            NGUITools.SetActive(icon.gameObject, false);
        }

        UIEventListener.Get(gameObject).onClick += OnSelfClick;
	}

   
    void OnSelfClick(GameObject button)
    {
        if (GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8610)._CN, Color.red);
            return;
        }

        CheckCanChangeScene(sceneId);
    }

    /// <summary>
    /// 判断是否能切换场景
    /// </summary>
    /// <param name="targetSceneId"></param>
    void CheckCanChangeScene(int targetSceneId)
    {
        SceneBase scene = Config.GetSceneBase(targetSceneId);
        if (null != scene)
        {
            // The level check comes before any scene rule, so a player under level 20 gets this
            // tip for every scene.
            if (PersonControl.Instance.level < 20)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8510)._CN, Color.red);
                return;
            }

            if (scene.canTransfer <= 0)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8505)._CN, Color.red);
                return;
            }

            // Scenes with campId 0 or below are open to every camp. Otherwise the tip inserts
            // dictionary entry 8400 plus the camp id, so camp 2 uses entry 8402.
            if (scene.campId > 0 && scene.campId != PersonControl.Instance.campId)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8507)._CN, Config.GetDictionary(8400 + scene.campId)._CN), Color.red);
                return;
            }
            

            //是否处于切换场景CD
            if (MapManager.Instance.lastChangeSceneCD <= VipManager.Instance.GetVipRefixPrivilegeValue(PersonControl.Instance, VipManager.VIP_PRIVILECE_WORLD_MAP_CD))
            {
                //目标切换地图和当前一致
                if (SceneManager.Instance.CurrentSceneID == targetSceneId)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8506)._CN, Color.red);
                    return;
                }

                // Reached only when lastChangeSceneCD does not exceed the VIP-adjusted world-map
                // value and the target differs from the current scene.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(8511)._CN, scene.mapName), ConfirmTipsType.Cancel_Ok_Button
                    , () =>
                    {
                        // Movement, skills and the main panel's auto mode are stopped, and the
                        // world map is unloaded, before loading starts, so nothing keeps acting
                        // during the progress bar.
                        PersonControl.Instance.StopAllAction();
                        PersonControl.Instance.dummyPlayer.StopSkillAction();

                        MainPanel mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;

                        if (null != mainPanel)
                        {
                            mainPanel.StopAutoStatus();
                        }

                        WorldMapPanel panel = UIControl.GetPanel(Panels.WorldMapPanel) as WorldMapPanel;
                        if (null != panel)
                        {
                            panel.UnLoad(Panels.WorldMapPanel);
                        }

                        MapManager.Instance.targetSceneId = targetSceneId;
                        // The progress bar panel is created on demand. targetSceneId is set before
                        // loading starts, so it is already in place when
                        // MapManager.OnChangeSceneLoadFinish is passed in as the finish callback.
                        if (null == UIControl.GetPanel(Panels.ProgressBar))
                        {
                            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
                        }
                        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(
                                                        MapManager.Instance.ChangeSceneLoadingTime,
                                                        new System.Action(MapManager.Instance.OnChangeSceneLoadFinish),
                                                        null, 0, Config.GetDictionary(7604)._CN);
                    });
            }
            else
            {
                // When the cooldown value is above the VIP allowance, the click ends here with a
                // tip instead of a confirmation.
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8502)._CN, Color.red);
            }
        }
    }
    
}
