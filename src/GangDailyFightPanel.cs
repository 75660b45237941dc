/*
 * Activity panel for the gang daily fight, with a button to enter the PK scene and a button to
 * view the pairings. The view button builds the group panel as a child the first time it is
 * clicked. It then requests fight data and passes the seconds left until 21:00 server time.
 * Instance is set only while the panel is enabled, and InitGangDailyFightData forwards a redraw to
 * the group panel once that panel exists.
 */
using System;
using UnityEngine;

public class GangDailyFightPanel : TextureInfoPanel
{
    public static GangDailyFightPanel Instance = null;

    private const string DAILY_FIGHT_GROUP_PANEL_PATH = "UI/Main/CopyScene/GangDailyFightGroupPanel";
    private GameObject dailyFightGroupPanelPrefab;
    private GangDailyFightGroupPanel gangDailyFightGroupPanel;
    private const string enterGangPKSceneBtnPath = "ExtroInfo/Buttons/EnterScene";
    private UIImageButton enterGangPKSceneBtn;
    private const string viewGroupBtnPath = "ExtroInfo/Buttons/ViewGroup";
    private UIImageButton viewGroupBtn;

    public override void Init()          
    {
        try
        {
            base.Init();
            // The prefab is loaded once here and only instantiated on the first view click.
            dailyFightGroupPanelPrefab = Resources.Load(DAILY_FIGHT_GROUP_PANEL_PATH) as GameObject;
            enterGangPKSceneBtn = AddSubObject<UIImageButton>(enterGangPKSceneBtnPath);
            UIEventListener.Get(enterGangPKSceneBtn.gameObject).onClick = OnEnterPKSceneButtonClick;
            viewGroupBtn = AddSubObject<UIImageButton>(viewGroupBtnPath);
            UIEventListener.Get(viewGroupBtn.gameObject).onClick = OnViewGroupButtonClick;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Bug);
        }
    }

    void OnEnable()
    {
        Instance = this;
    }

    void OnDisable()
    {
        // Instance is cleared on disable, so callers holding the static see null while the panel
        // is hidden.
        Instance = null;
    }

    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            base.SetInfo(paraData, playerLayer);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Bug);
        }
    }

    private void OnEnterPKSceneButtonClick(GameObject button)
    {
        // Only a negative gangId gets the float tip. Otherwise GangManager's JoinInGangDailyFight
        // decides whether to join.
        if (PersonControl.Instance.gangId < 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6631)._CN, Color.red);
            return;
        }
        if (!GangManager.Instance.JoinInGangDailyFight(false, true))
        {
            return;
        }
    }

    private void OnViewGroupButtonClick(GameObject button)
    {
        try
        {
            DateTime nowTime = TimeUtils.ConvertIntDateTime(TimeStamp.ServerNowTimeStamp);
            // Before the refresh hour the tip shows that hour and the pairings are not opened.
            if (nowTime.Hour < GangManager.Instance.RefreshGangDailyFightGroupTime)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                    string.Format(Config.GetDictionary(6627)._CN, GangManager.Instance.RefreshGangDailyFightGroupTime), Color.red);
                return;
            }
            DateTime beginTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 21, 0, 0);
            // Ticks are 100 ns, so dividing by 10,000,000 gives seconds. For example, 20:30 gives
            // 1800. After 21:00 the value is negative and the group panel's label is left as is.
            int var = (int)((beginTime.Ticks - nowTime.Ticks) / 10000000);
            // The group panel is created once as a child of this panel and needs an explicit Init,
            // which Show alone does not run.
            if (gangDailyFightGroupPanel == null)
            {
                GameObject obj = NGUITools.AddChild(gameObject, dailyFightGroupPanelPrefab);
                gangDailyFightGroupPanel = obj.GetComponent<GangDailyFightGroupPanel>();
                gangDailyFightGroupPanel.Init();
            }
            // The data request goes out before Show. The cells are filled later through
            // InitGangDailyFightData.
            GangModel.instance.ReqCGAskDailyFightInfo();
            gangDailyFightGroupPanel.InitTime(var);
            gangDailyFightGroupPanel.Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Bug);
        }
    }

    public void InitGangDailyFightData()
    {
        if (null != gangDailyFightGroupPanel)
        {
            gangDailyFightGroupPanel.InitGangDailyFightData();
        }
    }
}
