/*
 * Gang home hub: Init binds each building or feature button under a fixed path to its handler, and
 * Show refreshes the building levels. The other public methods are refresh hooks that read
 * GangManager state: tree points, welfare, daily-fight state and badge flags. The build and shop
 * buttons forward to GangPanel only when their building row exists with a level above 0. The room
 * and red-packet sub-panels are loaded on the first click and then reused. RefreshGangTreePoint
 * decides whether a tree fruit is collectable and stores the answer in
 * GangManager.bHasGangTreeFruit, which the tree button reads.
 */
using UnityEngine;

public class GangHomePanel : PanelBase
{
    private const string closeButtonPath = "1_CloseBtn";
    private const string gangTreeBtnPath = "3_GangTreeBtn";
    private const string gangTreePointLabelPath = "3_GangTreeBtn/TreePointLabel";
    private const string gangTreeFruitIconPath = "3_GangTreeBtn/Texture";
    private const string gangRoomBtnPath = "4_GangRoomBtn";
    private const string gangRoomLevelLabelPath = "4_GangRoomBtn/LevelLabel";
    private const string gangRoomBtnTipsPath = "4_GangRoomBtn/Tips";
    private const string gangBuildBtnPath = "5_GangBuildBtn";
    private const string gangBuildLevelLabelPath = "5_GangBuildBtn/LevelLabel";
    private const string gangShopBtnPath = "6_GangShopBtn";
    private const string gangShopLevelLabelPath = "6_GangShopBtn/LevelLabel";
    private const string gangSceneBtnPath = "7_GangSceneBtn";
    private const string gangWelfareBtnPath = "10_GangWelfare";
    private const string gangWelfareBtnTipsPath = "10_GangWelfare/Tips";
    private const string arrowBtnPath = "9_Arrow";
    private const string gangDailyFightBtnPath = "11_GangDailyFight";
    private const string gangRedpacketBtnPath = "12_GangRed-packet";
    private const string gangRedpacketTipsPath = "12_GangRed-packet/Tips";

    private const string GANG_ROOM_PREFAB_PATH = "UI/Main/Gang/GangRoomPanel";
    private const string GANG_REDPACKET_PREFAB_PATH = "UI/Main/Gang/GangRedpacketPanel";

    private UIButton closeButton;
    private UIButton gangTreeBtn;
    private UILabel gangTreePointLabel;
    private UISprite gangTreeFruitIcon;
    private UIButton gangRoomBtn;
    private UILabel gangRoomLevelLabel;
    private UISprite gangRoomTips;
    private UIButton gangBuildBtn;
    private UILabel gangBuildLevelLabel;
    private UIButton gangShopBtn;
    private UILabel gangShopLevelLabel;
    private UIButton gangSceneBtn;
    private UIButton gangWelfareBtn;
    private UISprite gangWelfareTips;
    private UIButton arrowBtn;
    private UIButton gangDailyFightBtn;
    private UIButton gangRedpacketBtn;
    private UISprite gangRedpacketTips;

    private GangRoomPanel gangRoomPanel;
    private GangRedpacketPanel gangRedpacketPanel;

    public override void Init()
    {
        try
        {
            base.Init();
            closeButton = AddSubObject<UIButton>(closeButtonPath);
            UIEventListener.Get(closeButton.gameObject).onClick = OnCancleClickHandle;
            gangTreeBtn = AddSubObject<UIButton>(gangTreeBtnPath);
            UIEventListener.Get(gangTreeBtn.gameObject).onClick = OnGangTreeClickHandle;
            gangRoomBtn = AddSubObject<UIButton>(gangRoomBtnPath);
            UIEventListener.Get(gangRoomBtn.gameObject).onClick = OnGangRoomClickHandle;
            gangBuildBtn = AddSubObject<UIButton>(gangBuildBtnPath);
            UIEventListener.Get(gangBuildBtn.gameObject).onClick = OnGangBuildClickHandle;
            gangShopBtn = AddSubObject<UIButton>(gangShopBtnPath);
            UIEventListener.Get(gangShopBtn.gameObject).onClick = OnGangShopClickHandle;
            gangSceneBtn = AddSubObject<UIButton>(gangSceneBtnPath);
            UIEventListener.Get(gangSceneBtn.gameObject).onClick = OnGangSceneClickHandle;
            gangWelfareBtn = AddSubObject<UIButton>(gangWelfareBtnPath);
            UIEventListener.Get(gangWelfareBtn.gameObject).onClick = OnGangWelfareClickHandle;
            arrowBtn = AddSubObject<UIButton>(arrowBtnPath);
            // The arrow button shares the scene-entry handler.
            UIEventListener.Get(arrowBtn.gameObject).onClick = OnGangSceneClickHandle;
            gangDailyFightBtn = AddSubObject<UIButton>(gangDailyFightBtnPath);
            UIEventListener.Get(gangDailyFightBtn.gameObject).onClick = OnGangDailyFightBtnClick;
            gangRedpacketBtn = AddSubObject<UIButton>(gangRedpacketBtnPath);
            UIEventListener.Get(gangRedpacketBtn.gameObject).onClick = OngangRedpacketBtnClick;

            // This only needs gangDailyFightBtn, which is assigned above, so it can run before the
            // remaining lookups.
            ShowGangDailyFightBtn();

            // These label and badge lookups come after the button bindings; an exception earlier
            // in Init leaves them null for the refresh methods.
            gangTreePointLabel = AddSubObject<UILabel>(gangTreePointLabelPath);
            gangTreeFruitIcon = AddSubObject<UISprite>(gangTreeFruitIconPath);
            gangRoomLevelLabel = AddSubObject<UILabel>(gangRoomLevelLabelPath);
            gangBuildLevelLabel = AddSubObject<UILabel>(gangBuildLevelLabelPath);
            gangShopLevelLabel = AddSubObject<UILabel>(gangShopLevelLabelPath);
            gangWelfareTips = AddSubObject<UISprite>(gangWelfareBtnTipsPath);
            gangRoomTips = AddSubObject<UISprite>(gangRoomBtnTipsPath);
            gangRedpacketTips = AddSubObject<UISprite>(gangRedpacketTipsPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }


    public override void Show(bool active)
    {
        base.Show(active);
        // Levels are read again every time the panel is shown, not only at Init.
        RefreshGnagHomePanel();
    }

    public void RefreshGnagHomePanel()
    {
        try
        {
            // The room button shows the gang's own level.
            gangRoomLevelLabel.text = "Lv" + GangManager.Instance.MyGangDetail.GangLevel;

            // Building 0 is the one the build button checks. Its level is clamped to 1–1000, so 0
            // displays as "Lv1" and 1500 as "Lv1000".
            int buildingLevel = Mathf.Clamp(GangManager.Instance.GetGangBuilding(0).buildingLevel, 1, 1000);
            gangBuildLevelLabel.text = "Lv" + buildingLevel;

            // Building 1 is the one the shop button checks, with the same clamp.
            int shopLevel = Mathf.Clamp(GangManager.Instance.GetGangBuilding(1).buildingLevel, 1, 1000);
            gangShopLevelLabel.text = "Lv" + shopLevel;
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.warning);
        }
    }

    public void RefreshGangTreePoint(bool bReceiveGangTreeFruit)
    {
        try
        {
            gangTreePointLabel.text = string.Format("培养度：{0}", GangManager.Instance.GangTreePoint);

            // The icon is hidden and the flag cleared first, so every early return leaves no fruit
            // offered.
            NGUITools.SetActive(gangTreeFruitIcon.gameObject, false);
            GangManager.Instance.bHasGangTreeFruit = false;

            //是否还有果实可以领取
            if (!bReceiveGangTreeFruit)
            {
                // When the caller reports that a fruit was just received, the icon stays hidden.
                CommonActivityReference car = Config.GetCommonActivityReference(GangManager.Instance.GangTreeActivityId);
                if (null != car)
                {
                    // If CheckCopyValidTime returns true for the activity's cycle, start and end
                    // values, the method returns with the fruit hidden.
                    if (DateUtils.CheckCopyValidTime(car.singleActCycle, car.singleActTime, car.singleEndTime))
                    {
                        return;
                    }

                    // The fruit ids come from the config row for the gang's current level.
                    UnionBase tbl_unionBase = Config.GetUnionBase(GangManager.Instance.MyGangDetail.GangLevel);
                    if (null != tbl_unionBase)
                    {
                        // The item id stays 0 when points are below GangTreePointLevel1, and no
                        // icon is shown unless Config.GetItem(0) returns a row.
                        int iItemId = 0;
                        string strFruitPath = string.Empty;
                        //玩家得到的灵树果为低级果实
                        if (GangManager.Instance.GangTreePoint >= GangManager.Instance.GangTreePointLevel1
                            && GangManager.Instance.GangTreePoint < GangManager.Instance.GangTreePointLevel2)
                        {
                            // The tier is chosen by threshold: Level1 ≤ points < Level2 uses slot
                            // 0, Level2 ≤ points < Level3 uses slot 1, and points ≥ Level3 use
                            // slot 2. For example, with thresholds 100/200/300 and 250 points,
                            // slot 1 is used.
                            iItemId = tbl_unionBase.treeappleID[0];
                            strFruitPath = "banghuiUI04_lingshu_gzl_04";
                        }
                        else if (GangManager.Instance.GangTreePoint >= GangManager.Instance.GangTreePointLevel2
                            && GangManager.Instance.GangTreePoint < GangManager.Instance.GangTreePointLevel3)
                        {
                            iItemId = tbl_unionBase.treeappleID[1];
                            strFruitPath = "banghuiUI04_lingshu_gzz_04";
                        }
                        else if (GangManager.Instance.GangTreePoint >= GangManager.Instance.GangTreePointLevel3)
                        {
                            iItemId = tbl_unionBase.treeappleID[2];
                            strFruitPath = "banghuiUI04_lingshu_gzj_04";
                        }

                        // The fruit is offered only if the chosen id resolves to an item row; only
                        // then is the flag set and the icon shown.
                        Item tbl_item = Config.GetItem(iItemId);
                        if (null != tbl_item)
                        {
                            GangManager.Instance.bHasGangTreeFruit = true;
                            NGUITools.SetActive(gangTreeFruitIcon.gameObject, true);
                            gangTreeFruitIcon.spriteName = strFruitPath;
                        }
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.warning);
        }
    }

    public void RefreshGangWelfare()
    {
        // The welfare sprite switches once HasReceiveGangWelfare is true.
        gangWelfareBtn.GetComponent<UISprite>().spriteName = GangManager.Instance.HasReceiveGangWelfare ? "banghuiUI04_fuli02_01" : "banghuiUI04_fuli_01";
    }

    public GangRoomPanel GetGangRoomPanel()
    {
        return gangRoomPanel;
    }

    #region onclick
    private void OnCancleClickHandle(GameObject button)
    {
        // The panel is hidden first, then the gang detail panel is asked to refresh activity data,
        // as the donation window also does.
        Hide(true);
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangPanel && null != gangPanel.getMyGangDetailPanel())
        {
            gangPanel.getMyGangDetailPanel().SendRefreshGangActivityMsg();
        }
    }

    private void OnGangTreeClickHandle(GameObject button)
    {
        //开启并可以领取
        if (GangManager.Instance.bHasGangTreeFruit)
        {
            // Nothing happens unless RefreshGangTreePoint has set the flag.
            GangModel.instance.ReqCGAskGangTreeFruit();
        }
    }

    private void OnGangRoomClickHandle(GameObject button)
    {
        if (null == gangRoomPanel)
        {
            // The room panel is created once and reused on later clicks.
            gangRoomPanel = LoadPanel<GangRoomPanel>(gameObject, GANG_ROOM_PREFAB_PATH);
        }
        gangRoomPanel.Show(true);
    }

    private void OnGangBuildClickHandle(GameObject button)
    {
        UnionBuilding tbl_unionBuilding = GangManager.Instance.GetGangBuilding(0);
        // A missing building row or a level of 0 or less shows tip 7080 instead of opening the
        // building view.
        if (null != tbl_unionBuilding && tbl_unionBuilding.buildingLevel > 0)
        {
            GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
            if (null != gangPanel)
            {
                gangPanel.OnGangBuildingBookBtnClick();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7080)._CN, Color.red);
        }
    }

    private void OnGangShopClickHandle(GameObject button)
    {
        UnionBuilding tbl_unionBuilding = GangManager.Instance.GetGangBuilding(1);
        if (null != tbl_unionBuilding && tbl_unionBuilding.buildingLevel > 0)
        {
            GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
            if (null != gangPanel)
            {
                gangPanel.OnGangShopBtnClick();
            }
        }
        else
        {
            // Same rule for building 1, with tip 7085.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7085)._CN, Color.red);
        }
    }

    private void OnGangSceneClickHandle(GameObject button)
    {
        // Entry is refused when already in the gang home scene and isEnemy(0) is false.
        if (CopySceneManager.Instance.IsGangHomeScene() && !PersonControl.Instance.isEnemy(0))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7089)._CN, Color.red);
            return;
        }

        // Automatic quest tracing is stopped before the request to enter the manor scene.
        QuestManager.Instance.BreakAutoMissionTracing();
        GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.manor, 0);
    }

    private void OnGangWelfareClickHandle(GameObject button)
    {
        GangModel.instance.ReqGangDayReward();
    }

    private void OnGangDailyFightBtnClick(GameObject button)
    {
        TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6623)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            // Only on OK: the gang panel is unloaded and the activity panel opens on its gang
            // daily fight entry.
            UnLoad(Panels.GangPanel);
            OpenUIFuncUtil.Instance.OpenActivityPanelNew(ActivityPanelNew.OpenPanelType.GangDailyFight, 38);
        });
    }

    void OngangRedpacketBtnClick(GameObject button)
    {
        if (null == gangRedpacketPanel)
        {
            gangRedpacketPanel = LoadPanel<GangRedpacketPanel>(gameObject, GANG_REDPACKET_PREFAB_PATH);
        }
        gangRedpacketPanel.Show(true);
    }
    #endregion

    public GangRedpacketPanel GetGangRedpacketPanel()
    {
        return gangRedpacketPanel;
    }

    public void ShowGangDailyFightBtn()
    {
        // The button is visible only for daily fight states 6 and 7.
        bool bShow = GangManager.Instance.GangDailyFightState == 7 || GangManager.Instance.GangDailyFightState == 6;
        NGUITools.SetActive(gangDailyFightBtn.gameObject, bShow);
    }

    /// <summary>
    /// The bShow argument does not affect the three badges here; it is only passed on to the room
    /// panel.
    /// </summary>
    public void SetLittleMarkStatus(bool bShow)
    {
        //福利角标
        NGUITools.SetActive(gangWelfareTips.gameObject, !GangManager.Instance.HasReceiveGangWelfare);

        //红包角标
        NGUITools.SetActive(gangRedpacketTips.gameObject, GangManager.Instance.HasGangRedpacket || GangManager.Instance.HasGangPlayerRedpacket);
        //帮会房间角标
        NGUITools.SetActive(gangRoomTips.gameObject, (GangManager.Instance.bCanLevelupGangHome 
            || GangManager.Instance.bCanLevelupGangShop 
            || GangManager.Instance.bCanLevelupGangStudy));

        // The room panel only exists after its button has been clicked once.
        if (null != GetGangRoomPanel())
        {
            GetGangRoomPanel().SetLittleMarkStatus(bShow);
        }
    }
}
