/*
 * Drives the gem-inlay screen: a column of equipment-position toggles, the five inlaid slots of
 * the chosen position, and a pooled list of bag gems that fit that position. The chosen position,
 * chosen slot and clicked gems live in GemManager.Instance, which this panel both reads and
 * writes; toggles and cells call back into OnGemToggleClick and OnGemCellClick. Worn gems sit in
 * one flat list, where position p owns entries p*5+1 to p*5+5, so position 2 maps to entries 11 to
 * 15. Init must run first: it binds the child widgets, and StartInit then builds equipment data,
 * passes it to the toggles and selects position 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;

public class GemPanel : PanelBase
{
    #region 各组件名
    //切换宝石切换按钮
    private const string mToggleGem = "TitleBtns/GemInlay";

    //宝石界面
    private const string mGem = "Gem";

    //界面部分
    //装备宝石内容框
    private const string mGemGrid = "Gem/Gems/GemGrid";
    //关闭按钮
    private const string mCloseBtn = "BgAndTiTle/CloseBtn";

    //操作部分
    //已镶嵌列表
    private const string mInlayReadyList = "InlayReady/ScrollView/List";
    //可镶嵌列表
    private const string mInlayCanList = "InlayCan/ScrollView/List";

    //卸下按钮
    private const string mBtnPickOff = "Btns/PickOff";
    private const string mBtnLevelUp = "Btns/LevelUp";
    //镶嵌按钮
    private const string mBtnInlay = "Btns/Inlay";
    //没有可用宝石
    private const string mNoCan = "NoCan";
    //获取按钮
    private const string mNoCanGet = "NoCan/getBtn";
    //动画
    private const string mAnimation = "InlayReady/ScrollView/Animation";

    /// <summary>
    /// Hidden toggle that is switched on wherever the panel drops its current gem selection,
    /// usually together with CloseAllBtn.
    /// </summary>
    private const string mNotUseToggle = "NotUseToggle";
    #endregion

    #region 组件变量定义

    private Transform gem;
    private UIGrid gemGird;
    private UIGrid inlayReadyGrid;
    private UIGrid inlayCanGrid;
    private List<GemToggle> gemToggles;
    private GameObject gemCellPrefab;
    private UIImageButton btnPickOff;
    private UIImageButton btnLevelUp;
    private UIImageButton btnInlay;
    private Transform animat;
    private Transform noCan;
    private UIButton noCanGet;
    private UIToggle toggleGem;

    #endregion



    //镶嵌界面的操作宝石列表
    private GemCell[] inlayCellList = new GemCell[5];
    //可镶嵌的宝石列表
    private List<GemCell> canInlayCellList = new List<GemCell>();
    //可镶嵌的宝石ItemData列表
    private List<ItemData> canInlayDataList = new List<ItemData>();

    /// <summary>
    /// Cell kind last passed to UpdateInfo; it decides which action buttons are visible.
    /// </summary>
    ItemDef.GemCellType curType;

    private const int GemShopID = 3009;

    #region 虚函数

    /// <summary>
    /// Binds child widgets by path, so nothing else should read these fields before Init has run.
    /// StartInit at the end relies on gemToggles and inlayCellList already being filled.
    /// </summary>
    public override void Init()
    {
        noCanGet = AddSubObject<UIButton>(mNoCanGet);
        UIEventListener.Get(noCanGet.gameObject).onClick = OnNoCanGet;
        base.Init();

        UIEventListener.Get(AddSubObject<UIButton>(mCloseBtn).gameObject).onClick = OnCloseBtnClick;

        gemCellPrefab = Resources.Load("UI/Main/Equip/GemItem") as GameObject;

        //操作部分
        gem = AddSubObject<Transform>(mGem);
        gemGird = AddSubObject<UIGrid>(mGemGrid);
        gemToggles = new List<GemToggle>();
        // Adds one GemToggle per grid child, in child order; RefreshEquip_Gem later treats that
        // order as the position index.
        for (int i = 0; i < gemGird.transform.childCount; i++)
        {
            gemToggles.Add(gemGird.transform.GetChild(i).GetComponent<GemToggle>());
        }

        //切换宝石镶嵌
        toggleGem = AddSubObject<UIToggle>(mToggleGem);
        EventDelegate.Add(toggleGem.onChange, OnToggleGemInlayChange);

        inlayReadyGrid = AddSubObject<UIGrid>(mInlayReadyList);
        // The ready grid's children fill the five-entry inlayCellList, so the grid should hold no
        // more than five cells.
        for (int i = 0; i < inlayReadyGrid.transform.childCount; i++)
        {
            this.inlayCellList[i] = inlayReadyGrid.transform.GetChild(i).GetComponent<GemCell>();
            this.inlayCellList[i].Init();
        }

        animat = AddSubObject<Transform>(mAnimation);

        inlayCanGrid = AddSubObject<UIGrid>(mInlayCanList);

        btnPickOff = AddSubObject<UIImageButton>(mBtnPickOff);
        btnLevelUp = AddSubObject<UIImageButton>(mBtnLevelUp);
        btnInlay = AddSubObject<UIImageButton>(mBtnInlay);
        UIEventListener.Get(btnPickOff.gameObject).onClick += OnPickOffClick;
        UIEventListener.Get(btnLevelUp.gameObject).onClick += OnLevelUpClick;
        UIEventListener.Get(btnInlay.gameObject).onClick += OnInlayClick;

        noCan = AddSubObject<Transform>(mNoCan);

        AddSubObject<UIToggle>(mNotUseToggle);

        StartInit();
    }

    /// <summary>
    /// Rebuilds the equipment data before the toggles read it, then forces position 0 as the first
    /// selection.
    /// </summary>
    void StartInit()
    {
        RefreshEquipDatas();
        RefreshEquip_Gem();

        SetNewGemPos(true);
    }

    public void Reset()
    {
        for(int i = 0; i < inlayCellList.Length; i++)
        {
            inlayCellList[i].OnEmptyState();
        }

        NGUITools.SetActive(inlayCanGrid.gameObject, false);
        NGUITools.SetActive(noCan.gameObject, false);
    }

    /// <summary>
    /// With isFirst the position is reset to 0. Otherwise a negative currentPosIndex empties the
    /// slot cells, hides both bag views and stops there. For a valid position, the toggles, inlaid
    /// slots and bag list are redrawn, and all buttons stay hidden until a cell is clicked.
    /// </summary>
    public void SetNewGemPos(bool isFirst = false)
    {
        //1，根据当前位置来设置当前位置信息
        if (isFirst)
        {
            GemManager.Instance.currentPosIndex = 0;
        }
        else
        {
            if (GemManager.Instance.currentPosIndex < 0)
            {
                Reset();
                return;
            }
        }
        //2，设置toggle选中状态
        RefreshToggles();

        //3，镶嵌部分刷新
        RefreshInlayReady();
        // Runs as a coroutine because RefreshInlayCan may wait before it fills the list.
        StartCoroutine(RefreshInlayCan());

        FindSubObject<UIToggle>(mNotUseToggle).value = true;

        CloseAllBtn();
    }

    public void CloseAllBtn()
    {
        NGUITools.SetActive(btnPickOff.gameObject, false);
        NGUITools.SetActive(btnLevelUp.gameObject, false);
        NGUITools.SetActive(btnInlay.gameObject, false);
    }
    #endregion

    #region 按钮按下处理（以及与之绑定的函数）
    /// <summary>
    /// 处理镶嵌与卸下操作之后刷新内容与选中状态等
    /// </summary>
    /// <param name="type"></param>
    public void DealWithInlay(int type)
    {
        //刷新已镶嵌
        RefreshInlayReady();

        // When type is 1 and no slot is selected, the bag list waits briefly after the selection
        // is reset; otherwise it refreshes at once. ResetToggle then applies the same type rule to
        // the selection.
        if (type == 1 && GemManager.Instance.currentSlotIndex == -1)
        {
            StartCoroutine(RefreshInlayCan(true));
        }
        else
        {
            StartCoroutine(RefreshInlayCan());
        }

        //重置选中toggle
        ResetToggle(type);
    }

    #region 刷新镶嵌界面

        /// <summary>
        /// 刷新已经镶嵌的宝石界面
        /// </summary>
    public void RefreshInlayReady()
    {
        try
        {
            //刷新左侧已镶嵌宝石信息
            int index = 0;
            // Flat index of slot 0 for this position; for currentPosIndex 3 this is 16, so the
            // loop covers entries 16 to 20.
            int mPos = GemManager.Instance.currentPosIndex * 5 + 1;

            for (int i = mPos; i < mPos + 5; i++)
            {
                if (i >= mPos + 5)
                    break;
                
                // Each slot cell is retagged with the current position and its slot number before
                // its contents are set.
                this.inlayCellList[index].InitType(ItemDef.GemCellType.Inlay, GemManager.Instance.currentPosIndex, index, true);

                ItemData itemData = GemManager.Instance.BodyGemList[i];

                // Entries that are null or have an itemId of 0 or below are drawn as empty slots.
                if (itemData != null && itemData.itemId > 0)          //已镶嵌
                {
                    this.inlayCellList[index].OnInlayState(itemData);
                }
                else        //空状态
                {
                    this.inlayCellList[index].OnEmptyState();
                }

                ++index;
            }

            inlayReadyGrid.repositionNow = true;
            inlayReadyGrid.Reposition();
        }
        catch(System.Exception e)
        {
            // An exception stops the loop and is logged; slots not yet reached keep their previous
            // state.
            Logger.LogError(e.ToString());
        }
    }
    /// <summary>
    /// 刷新可以镶嵌的宝石的内容以及数量
    /// </summary>
    /// <param name="resetToggle"></param>
    IEnumerator RefreshInlayCan(bool resetToggle = false)
    {
        // With resetToggle the selection is dropped first, and the list fills 0.2 s later.
        if (resetToggle)
        {
            FindSubObject<UIToggle>(mNotUseToggle).value = true;
            yield return new WaitForSeconds(0.2f);
        }

        //获取可以镶嵌的宝石的数据
        canInlayDataList.Clear();

        canInlayDataList = GemManager.Instance.GetCanInlayDataList(GemManager.Instance.currentPosIndex);
        // When no gem fits, the list is hidden and the noCan block with its shop button is shown
        // instead.
        if(canInlayDataList.Count == 0)
        {
            NGUITools.SetActive(inlayCanGrid.gameObject, false);
            NGUITools.SetActive(noCan.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(inlayCanGrid.gameObject, true);
            NGUITools.SetActive(noCan.gameObject, false);

            //超出现有cell数量，则对现有内容进行刷新，缺少的进行实例化
            if (canInlayCellList.Count >= canInlayDataList.Count)
            {
                for (int i = 0; i < canInlayDataList.Count; ++i)
                {
                    canInlayCellList[i].OnInlayState(canInlayDataList[i]);
                    NGUITools.SetActive(canInlayCellList[i].gameObject, true);
                }
                for (int i = canInlayDataList.Count; i < canInlayCellList.Count; ++i)
                {
                    NGUITools.SetActive(canInlayCellList[i].gameObject, false);
                }
            }
            else
            {
                //刷新原有的Cell
                for (int i = 0; i < canInlayCellList.Count; ++i)
                {
                    // When the pool is too small, every existing cell is refilled and new cells
                    // are made for the rest; for example, 3 cells and 5 gems reuses 3 and creates
                    // 2.
                    canInlayCellList[i].OnInlayState(canInlayDataList[i]);
                    NGUITools.SetActive(canInlayCellList[i].gameObject, true);
                }
                //补充Cell
                for (int i = canInlayCellList.Count; i < canInlayDataList.Count; ++i)
                {
                    // New cells are made from the GemItem prefab under the bag grid; a GemCell
                    // component is added if the prefab lacks one.
                    GameObject obj = NGUITools.AddChild(inlayCanGrid.gameObject, gemCellPrefab);
                    if (obj != null)
                    {
                        GemCell cell = obj.GetComponent<GemCell>();
                        if (!cell)
                            cell = obj.AddComponent<GemCell>();
                        cell.Init();
                        // Bag cells carry -1 for both position and slot because they belong to no
                        // inlay slot.
                        cell.InitType(ItemDef.GemCellType.Bag, -1, -1, true);
                        cell.OnInlayState(canInlayDataList[i]);
                        canInlayCellList.Add(cell);
                    }
                }
            }
        }

        inlayCanGrid.repositionNow = true;
        inlayCanGrid.Reposition();
    }
    #endregion

    /// <summary>
    /// Re-reads the worn equipment and reassigns it to the toggles without changing the selected
    /// position.
    /// </summary>
    public void RefreshWearList()
    {
        RefreshEquipDatas();
        RefreshEquip_Gem();
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);

        // Clears the shared inlay state in GemManager when the panel is unloaded.
        GemManager.Instance.ResetGemInlay();
    }

    //切换toggle选中状态
    public void ResetToggle(int type)
    {
        // Type 1 drops the selection only when no slot is chosen; type 2 always drops it and hides
        // the buttons. Any other value does nothing.
        if(type == 1)
        {
            if (GemManager.Instance.currentSlotIndex == -1)
            {
                FindSubObject<UIToggle>(mNotUseToggle).value = true;
                CloseAllBtn();
            }
        }
        else if(type == 2)
        {
            FindSubObject<UIToggle>(mNotUseToggle).value = true;
            CloseAllBtn();
        }
    }

    //更新宝石信息提示
    public void UpdateInfo(ItemDef.GemCellType type)
    {
        // An inlaid cell shows the remove and level-up buttons only when GemManager holds a
        // clicked inlaid gem. A bag cell shows only the inlay button, and any other kind leaves
        // the buttons unchanged.
        curType = type;

        switch (curType)
        {
            case ItemDef.GemCellType.Inlay:
                if (GemManager.Instance.itemDataInlay == null)
                {
                    NGUITools.SetActive(btnPickOff.gameObject, false);
                    NGUITools.SetActive(btnLevelUp.gameObject, false);
                    NGUITools.SetActive(btnInlay.gameObject, false);
                }
                else
                {
                    NGUITools.SetActive(btnPickOff.gameObject, true);
                    NGUITools.SetActive(btnLevelUp.gameObject, true);
                    NGUITools.SetActive(btnInlay.gameObject, false);
                }
                break;
            case ItemDef.GemCellType.Bag:
                NGUITools.SetActive(btnPickOff.gameObject, false);
                NGUITools.SetActive(btnLevelUp.gameObject, false);
                NGUITools.SetActive(btnInlay.gameObject, true);
                break;
            default:
                break;
        }
    }

    #endregion

    #region 按钮绑定函数
    private void OnToggleGemInlayChange()
    {
        if (toggleGem.value)
        {
        }
    }

    void OnNoCanGet(GameObject go)
    {
        // Opens the ingot shop at the item given by GemShopID.
        IngotShopManager.Instance.OpenIngotShopByItem(GemShopID);
    }

    private void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GemPanel);
    }

    private void OnPickOffClick(GameObject obj)
    {
        // Converts the current position and slot to a flat body index; for example, position 1 and
        // slot 2 send 8.
        GemManager.Instance.SendGemRemoveMsg(GemManager.Instance.currentPosIndex * 5 + GemManager.Instance.currentSlotIndex + 1);
    }

    /// <summary>
    /// While a level-up is pending, a red tip is shown and the method returns; otherwise the inlaid
    /// gem clicked last is handed to GemManager.
    /// </summary>
    private void OnLevelUpClick(GameObject obj)
    {
        //判断，正在宝石合成则返回提示正在进行宝石合成，请稍后
        if (GemManager.Instance.isOnLevelUp)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red);
            return;
        }
        //解析itemDataInlay.itemId，获取宝石信息
        GemManager.Instance.GemLevelUp(GemManager.Instance.itemDataInlay);
    }

    /// <summary>
    /// The checks run in order, and the first one that fails shows a red tip and returns: an inlay
    /// already pending, no bag gem chosen, a gem of the same kind already in this position, all
    /// five slots filled, or a gem type not allowed for this career and position. Only when every
    /// check passes is an inlay message sent.
    /// </summary>
    private void OnInlayClick(GameObject obj)
    {
        try
        {
            //判断，正在宝石镶嵌则返回提示正在进行宝石镶嵌，请稍后
            if (GemManager.Instance.isOnInlay)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red);
                return;
            }

            var posIndex = GemManager.Instance.currentPosIndex;
            ItemData bag = GemManager.Instance.itemDataBag;

            bool flag = false;
            int count = 0;
            int emptyPosIdx = -1;
            //解析已镶嵌孔中是否有种类相同的宝石，有提示不许
            
            if (bag != null && bag.itemId > 0)        // 仅镶嵌操作才能进入此处
            {
                int mPos = posIndex * 5 + 1;

                // Walks the position's five flat entries (1 to 5 for position 0) and records the
                // first empty one as the inlay target.
                for (int i = mPos; i <= (posIndex + 1) * 5; i++)
                {
                    ItemData cur = GemManager.Instance.BodyGemList[i];

                    if (cur != null && cur.itemId > 0)
                    {
                        Item item = Config.GetItem(cur.templateId);
                        if (item != null)
                        {
                            // Only filled slots whose item config is found count toward the
                            // five-slot limit.
                            count++;

                            Item bagitem = Config.GetItem(bag.templateId);
                            // Matching type and subType together mean the same kind of gem; the
                            // tip names the kind through GEM_TYPE_START_INDEX plus subType.
                            if (bagitem != null && item.type == bagitem.type && item.subType == bagitem.subType)
                            {
                                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                  string.Format(Config.GetDictionary(8820)._CN, Config.GetDictionary(GemManager.GEM_TYPE_START_INDEX + item.subType)._CN), Color.red);
                                return;
                            }
                        }
                    }
                    else if (emptyPosIdx == -1)
                        emptyPosIdx = i;
                }

                if (count >= 5)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                  Config.GetDictionary(522814)._CN, Color.red);
                    return;
                }

                // The gem config supplies gemType, which must appear in the inlayList of a
                // GemInlay row that matches both the player's career and this position; one
                // matching row is enough.
                Gem tmpGem = Config.GetGem(bag.templateId);

                //宝石与镶嵌数据是否对应
                if (tmpGem != null)
                {
                    foreach (KeyValuePair<int, GemInlay> pair in GemInlay.m_dicValues)
                    {
                        GemInlay item = pair.Value;

                        if (item.careerId == PersonControl.Instance.careerId &&
                            item.posId == posIndex)
                        {
                            for (int i = 0; i < item.inlayList.Length; i++)
                            {
                                if (tmpGem.gemType == item.inlayList[i])
                                {
                                    flag = true;
                                }
                            }
                        }
                    }
                }

                if (flag)
                {
                    // emptyPosIdx is a flat BodyGemList index, not a slot number from 0 to 4.
                    GemManager.Instance.SendGemInlayMsg(emptyPosIdx, bag.itemId);
                }
                else{
                    TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                      Config.GetDictionary(8821)._CN, Color.red);
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips,
                                  Config.GetDictionary(8836)._CN, Color.red);
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("GemPame;:OnInlayBtnClick, " + err.ToString(), LogType.UIWindow);
        }
    }
    #endregion

    #region 动画


    /// <summary>
    /// Playing sets the sprite to 256x256 on its first frame, resets the AnimaPlayManager to the
    /// Strength type and starts the legacy Animation. Stopping starts the fade coroutine by name
    /// and passes type on.
    /// </summary>
    public void playerAnima(bool isPlay, int type)
    {
        try
        {
            if (isPlay)
            {
                UISprite fg = animat.GetComponent<UISprite>();
                fg.width = 256;
                fg.height = 256;
                fg.spriteName = "qianghua_00";

                AnimaPlayManager apm = animat.GetComponent<AnimaPlayManager>();
                apm.setType(animType.Strength);
                apm.ReSet();

                NGUITools.SetActive(animat.gameObject, true);
                animat.animation.Play();
            }
            else
            {
                StartCoroutine("AlphaChange", type);
            }
        }
        catch (UnityException err)
        {
            LogManager.Log("RoleGem:playerAnima, " + err.ToString(), LogType.UIWindow);
        }
    }

    /// <summary>
    /// Plays the effect for one second, then fades it out.
    /// </summary>
    IEnumerator playAnima(int type)
    {
        playerAnima(true, type);
        //播放动画
        yield return new WaitForSeconds(1f);
        playerAnima(false, type);
    }

    /// <summary>
    /// The tween fades toward 0 over 0.4 s but is removed after 0.2 s. The sprite is then set back
    /// to full alpha and the atlas's first sprite, and hidden, ready for the next play.
    /// </summary>
    IEnumerator AlphaChange(int type)
    {
        TweenAlpha alpha = animat.gameObject.AddComponent<TweenAlpha>();
        alpha.duration = 0.4f;
        alpha.to = 0f;

        yield return new WaitForSeconds(0.2f);
        Destroy(animat.gameObject.GetComponent<TweenAlpha>());

        UISprite us = animat.GetComponent<UISprite>();
        us.alpha = 1f;
        us.spriteName = us.atlas.spriteList[0].name;
        NGUITools.SetActive(animat.gameObject, false);
    }

    #endregion

    #region 刷新装备和宝石数据

    //刷新装备的数据
    public void RefreshEquipDatas()
    {
        // The list is rebuilt from scratch on each call; wear entries with a templateId of 0 or
        // below are skipped, and each kept entry is copied into a new ItemData.
        EquipDataModle.Instance.bodyEquipCellItemsList.Clear();
        foreach (var item in BagManager.Instance.Wear_EquipList)
        {
            if (item.Value.templateId > 0)
            {
                ItemData baseItem = new ItemData();
                baseItem.Init(item.Value);
                EquipDataModle.Instance.bodyEquipCellItemsList.Add(baseItem);
            }
        }
    }

    //将身上穿戴的宝石分配到各个装备上
    void RefreshEquip_Gem()
    {
        // For each toggle index, the first worn item whose Equip config position equals that index
        // goes to the toggle, or null if there is none. Because each toggle reads its own position
        // from its object name, child order and names have to agree.
        int mGemCount = gemToggles.Count;
        for (int posIndex = 0; posIndex < mGemCount; ++posIndex)
        {
            ItemData itemData = null;
            for (int i = 0; i < EquipDataModle.Instance.bodyEquipCellItemsList.Count; ++i)
            {
                Equip equip = ItemHelper.GetConfigEquip(EquipDataModle.Instance.bodyEquipCellItemsList[i].templateId);
                if (equip != null && equip.postion == posIndex)
                {
                    itemData = EquipDataModle.Instance.bodyEquipCellItemsList[i];
                    break;
                }
            }
            gemToggles[posIndex].Init(itemData, this);
        }
    }

    //刷新各toggle的选中状态
    void RefreshToggles()
    {
        for (int i = 0; i < gemToggles.Count; i++)
        {
            gemToggles[i].RefreshToggle();
        }
    }

    #endregion


    /// <summary>
    /// 镶嵌的宝石等级更新
    /// </summary>
    public void RefreshGemLvlUp()
    {
        //刷新界面的镶嵌宝石
        RefreshInlayReady();
    }

    //检查toggle上提示是否显示
    public void RefreshGem_Toggles()
    {
        // Updates the gem tip on EquipPanel, then each toggle redraws its own tip and gem icons.
        EquipPanel.instance.SetGemTip();

        for (int i = 0; i < gemToggles.Count; i++)
        {
            gemToggles[i].UpdateInfo();
        }
    }

    //刷新宝石镶嵌界面
    public void RefreshGemPanel(int type)
    {
        DealWithInlay(type);
    }

    //镶嵌界面toggle点击响应函数
    public void OnGemToggleClick(int pos)
    {
        // Clicking the position that is already selected does nothing, so its lists are not
        // rebuilt.
        if (pos == GemManager.Instance.currentPosIndex) return;

        GemManager.Instance.currentPosIndex = pos;
        SetNewGemPos();
    }

    public void OnGemCellClick(ItemDef.GemCellType type, ItemData data, int slotIndex)
    {
        // The slot index is stored for every cell kind, but only the matching data field is
        // replaced; the other field keeps its earlier gem.
        GemManager.Instance.currentSlotIndex = slotIndex;
        switch (type)
        {
            case ItemDef.GemCellType.Inlay:
                GemManager.Instance.itemDataInlay = data;
                break;
            case ItemDef.GemCellType.Bag:
                GemManager.Instance.itemDataBag = data;
                break;
            default:
                break;
        }
        UpdateInfo(type);
    }
}
