/*
 * Runs the costume screen. Init finds the widgets, wires the click handlers and starts
 * LoadCategory, which builds one button per category row. Start asks FashionManager for the owned
 * list, and Refresh, once called, unlocks the detail area and selects again. Picking a category
 * rebuilds the pooled item grid, sorted by FashionManager.FashionComparer, and clicks its first
 * item. That click reaches OnSelectFashion, which fills the name, bonus, price and time fields,
 * shows the buy or wear controls and loads a preview model asynchronously. The buy and wear
 * buttons only send requests through FashionManager; the screen changes only when data is
 * refreshed later.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Costume screen: category list, costume grid, 3D preview, buy and wear controls, and a
/// total-bonus overview.
/// </summary>
public class FashionPanel : PanelBase
{
    private UIButton mCloseBtn;
    private UIGrid mCategoryGrid;
    private UIGrid mFashionGrid;

    private UIButton mOverViewBtn;

    /// <summary>
    /// A plain button used as a toggle: clicking it sends a put-on or take-off request, and
    /// mPutOnCheck shows whether the selected costume is the one worn.
    /// </summary>
    private UIButton mPutOnToggle;
    private UISprite mPutOnCheck;
    /// <summary>
    /// Shown for costumes that are not owned and for owned time-limited ones.
    /// </summary>
    private UIImageButton mBuyBtn;

    private UILabel mAttrAddLabel;
    private UILabel mFashionNameLabel;
    private UILabel mPriceLabel;
    private UILabel mTimeLabel;

    /// <summary>
    /// Shown only for an owned costume whose limitTime is 0 or less.
    /// </summary>
    private UISprite mOwnStateSprite;

    /// <summary>
    /// Overlay for the total-bonus text; the preview model is hidden while it is open.
    /// </summary>
    private Transform attrViewRoot;
    private UILabel attrDetailLabel;
    private UIButton mAttrCloseBtn;

    private GameObject mFashionCategoryPrefab;
    private GameObject mFashionItemPrefab;

    /// <summary>
    /// Current preview instance, set in the load callback of RefreshFashionModel; LateUpdate moves
    /// it to the UI model layer.
    /// </summary>
    public GameObject model;
    /// <summary>
    /// Its target is pointed at each new preview so dragging rotates that model.
    /// </summary>
    private SpinWithMouse mSpinWithMouse;
    /// <summary>
    /// Parent of the preview; all of its children are destroyed whenever a new preview is
    /// requested.
    /// </summary>
    private Transform mModelRoot;

    private UIButton bagBtn;
    private UIButton ShiZhuangBtn;
    private UIButton attrBtn;

    /// <summary>
    /// Set by OnSelectFashion and null until the first selection; the buy, put-on and preview code
    /// all read it.
    /// </summary>
    private Fashion currentSelectFashion;

    /// <summary>
    /// Stays false until Refresh runs, so selections made before the owned list arrives only update
    /// highlights, not the detail area.
    /// </summary>
    private bool receivedServerData;

    /// <summary>
    /// Maps fashionType to its table rows; filled once by GetFashionCfgByCategory.
    /// RefreshCurrentCat sorts these cached lists in place.
    /// </summary>
    private Dictionary<int, List<Fashion>> mFashionCfgCategoryDic = new Dictionary<int, List<Fashion>>();
    /// <summary>
    /// Category buttons in table iteration order; RedirectWearingCat searches it by cfg.id.
    /// </summary>
    private List<FashionCategory> mFashionCatList = new List<FashionCategory>();
    /// <summary>
    /// Pooled grid items; after RefreshCurrentCat, item i shows the i-th sorted row of the current
    /// category.
    /// </summary>
    private List<FashionItem> mFashionItemList = new List<FashionItem>();

    /// <summary>
    /// Starts at 1, the same category that LoadCategory selects first.
    /// </summary>
    private int currentSelectCategory = 1;

   

    /// <summary>
    /// This handler opens the BAG page but is wired to the button found at Category/BtnEquip; the
    /// neighbouring handler is wired the other way round.
    /// </summary>
    void OnAttrBtnClick(GameObject go)
    {
        // The costume panel is unloaded before the role panel opens, so the two are not open
        // together.
        OnCloseClick(null);
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.BAG);
    }

    void OnBagBtnClick(GameObject go)
    {
        OnCloseClick(null);
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenRolePanel(RolePanel.RolePanelType.ATTR);
    }

    void OnhiZhuangBtn(GameObject go)
    {

    }

    public override void Init()
    {
        try
        {
            base.Init();

            attrBtn = AddSubObject<UIButton>("Category/BtnAttr");
            bagBtn = AddSubObject<UIButton>("Category/BtnEquip");
            ShiZhuangBtn = AddSubObject<UIButton>("Category/Btnshizhuang");

            // These use += while the buttons below use =, which replaces any listener already on
            // them.
            UIEventListener.Get(attrBtn.gameObject).onClick += OnBagBtnClick;
            UIEventListener.Get(bagBtn.gameObject).onClick += OnAttrBtnClick;
            UIEventListener.Get(ShiZhuangBtn.gameObject).onClick += OnhiZhuangBtn;

            mCloseBtn = AddSubObject<UIButton>("BtnClose");
            mCategoryGrid = AddSubObject<UIGrid>("CategoryList/ScrollView/Grid");
            mFashionGrid = AddSubObject<UIGrid>("FashionGrid/ScrollView/Grid");

            mOverViewBtn = AddSubObject<UIButton>("Model/BtnOverView");

            mPutOnToggle = AddSubObject<UIButton>("Model/BtnPutOn");
            mPutOnCheck = AddSubObject<UISprite>("Model/BtnPutOn/check");
            mBuyBtn = AddSubObject<UIImageButton>("FashionGrid/BtnBuy");

            mAttrAddLabel = AddSubObject<UILabel>("Model/AttrAdd/Detail");
            mFashionNameLabel = AddSubObject<UILabel>("FashionGrid/Title/Title");
            mPriceLabel = AddSubObject<UILabel>("FashionGrid/PriceLabel");
            mTimeLabel = AddSubObject<UILabel>("FashionGrid/TimeLabel");

            mOwnStateSprite = AddSubObject<UISprite>("FashionGrid/OwnState");

            attrViewRoot = AddSubObject<Transform>("ViewAttr");
            attrDetailLabel = AddSubObject<UILabel>("ViewAttr/AttrDetail");
            mAttrCloseBtn = AddSubObject<UIButton>("ViewAttr/BtnClose");

            // Preview models are parented under mModelRoot, and mSpinWithMouse rotates whichever
            // model is current.
            mSpinWithMouse = transform.FindChild("Model/Char/Bg").GetComponent<SpinWithMouse>();
            mModelRoot = transform.FindChild("Model/Char/Bg/Anchor/Camera").GetComponent<Transform>();

            mFashionCategoryPrefab = Resources.Load("UI/Main/Fashion/FashionCategory") as GameObject;
            mFashionItemPrefab = Resources.Load("UI/Main/Fashion/FashionItem") as GameObject;

            UIEventListener.Get(mCloseBtn.gameObject).onClick = OnCloseClick;
            UIEventListener.Get(mOverViewBtn.gameObject).onClick = OnOverViewClick;
            UIEventListener.Get(mBuyBtn.gameObject).onClick = OnBuyClick;
            UIEventListener.Get(mPutOnToggle.gameObject).onClick = OnPutOnToggleChange;
            UIEventListener.Get(mAttrCloseBtn.gameObject).onClick = OnAttrCloseClick;

            // These controls stay hidden until a costume is selected after server data is present.
            NGUITools.SetActive(mPutOnToggle.gameObject, false);
            NGUITools.SetActive(mBuyBtn.gameObject, false);
            NGUITools.SetActive(attrViewRoot.gameObject, false);
            NGUITools.SetActive(mOwnStateSprite.gameObject, false);

            // Category buttons are built in a coroutine, one frame after Init.
            StartCoroutine(LoadCategory());
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// The owned list is requested once when the panel starts; the reply is expected to call
    /// Refresh.
    /// </summary>
    void Start()
    {
        try
        {
            FashionManager.Instance.AskFashionList();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    void LateUpdate()
    {
        // A loaded model may arrive on another layer; this moves it and every child to the UI
        // model layer so only the preview camera renders it. Runs once per change because of the
        // layer check.
        if (model != null && model.layer != LayerMask.NameToLayer(GameDefines.LayerUIModel))
        {
            model.layer = LayerMask.NameToLayer(GameDefines.LayerUIModel);
            Transform[] children = model.gameObject.GetComponentsInChildren<Transform>();
            for (int i = 0; i < children.Length; ++i)
            {
                Transform child = children[i];
                child.gameObject.layer = LayerMask.NameToLayer(GameDefines.LayerUIModel);
            }
        }
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    /// <summary>
    /// Waits one frame before building the category buttons. Only rows with fashionType 0 are
    /// categories, and a category with id 1 must exist or firstCategory stays null and SetSelected
    /// throws.
    /// </summary>
    private IEnumerator LoadCategory()
    {
        yield return null;

        try
        {
            FashionCategory firstCategory = null;

            // Iteration order of Fashion.m_dicValues decides the order in which the buttons are
            // added to the grid.
            foreach (var item in Fashion.m_dicValues)
            {
                Fashion cfg = item.Value;
                if (cfg.fashionType == 0)
                {
                    GameObject newItem = NGUITools.AddChild(mCategoryGrid.gameObject, mFashionCategoryPrefab);
                    // The GameObject is named after the row id, so row 3 becomes "3".
                    newItem.name = "" + cfg.id;
                    FashionCategory itemScript = newItem.GetComponent<FashionCategory>();
                    itemScript.Init(cfg);
                    // The button passes its category id to OnSelectCategory.
                    itemScript.onClickMe += OnSelectCategory;

                    mFashionCatList.Add(itemScript);

                    if (cfg.id == 1)
                    {
                        firstCategory = itemScript;
                    }
                }
            }

            firstCategory.SetSelected(true);

            mCategoryGrid.Reposition();
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Sets receivedServerData before reselecting, otherwise the default selection would skip the
    /// detail update.
    /// </summary>
    public void Refresh()
    {
        receivedServerData = true;
        RefreshCurrentCat();
        SetSelectDefaultFashion();
    }

    /// <summary>
    /// Selects the category button whose id equals the worn costume's fashionType, so category ids
    /// and costume fashionType values must match. If the lookup returns null, nothing changes.
    /// </summary>
    public void RedirectWearingCat()
    {
        Fashion fashionCfg = Config.GetFashion(PersonControl.Instance.fashionId);
        if (fashionCfg != null)
        {
            int type = fashionCfg.fashionType;
            for (int i = 0; i < mFashionCatList.Count; i++)
            {
                if (mFashionCatList[i].cfg.id == type)
                {
                    mFashionCatList[i].SetSelected(true);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Items are reused by index: the list grows to fit and surplus items are hidden rather than
    /// destroyed.
    /// </summary>
    public void RefreshCurrentCat()
    {
        List<Fashion> cfgList = GetFashionCfgByCategory(currentSelectCategory);

        // The comparer reads the owned list and the worn id, so the order reflects the state at
        // sort time. The cached list itself is reordered.
        cfgList.Sort(new FashionManager.FashionComparer());

        // Example: 8 rows and 5 pooled items creates 3 more; with enough items, none are created.
        ExpandFashionItemList(cfgList.Count);

        for (int i = 0; i < cfgList.Count; i++)
        {
            Fashion cfg = cfgList[i];
            FashionItem item = mFashionItemList[i];

            // Each item is given a new row on every refresh, so its contents follow the sorted
            // order rather than its old row.
            item.Init(cfg);

            NGUITools.SetActive(item.gameObject, true);
        }

        // Example: going from 8 rows to 3 hides items 3 to 7 and keeps them for later use.
        for (int i = cfgList.Count; i < mFashionItemList.Count; i++)
        {
            FashionItem item = mFashionItemList[i];
            NGUITools.SetActive(item.gameObject, false);
        }
        // The flag makes the grid lay out its active children again, so hidden items leave no
        // gaps.
        mFashionGrid.repositionNow = true;
    }

    /// <summary>
    /// The category map is built lazily once from the whole table, including the category rows
    /// themselves under type 0. A category with no costumes throws KeyNotFoundException.
    /// </summary>
    private List<Fashion> GetFashionCfgByCategory(int cat)
    {
        // An empty dictionary means the map is not built yet. Each row is appended under its
        // fashionType, so type 0 holds the category rows and every other key holds the costumes of
        // that category.
        if (mFashionCfgCategoryDic.Count == 0)
        {
            foreach (var item in Fashion.m_dicValues)
            {
                Fashion cfg = item.Value;
                List<Fashion> li = null;
                if (mFashionCfgCategoryDic.ContainsKey(cfg.fashionType))
                {
                    li = mFashionCfgCategoryDic[cfg.fashionType];
                }
                else
                {
                    li = new List<Fashion>();
                    mFashionCfgCategoryDic.Add(cfg.fashionType, li);
                }

                li.Add(cfg);
            }
        }

        return mFashionCfgCategoryDic[cat];
    }

    private void ExpandFashionItemList(int totalCount)
    {
        // Negative or zero when the pool is already large enough, so nothing is created.
        int needExpand = totalCount - mFashionItemList.Count;
        if (needExpand > 0)
        {
            for (int i = 0; i < needExpand; i++)
            {
                GameObject newItem = NGUITools.AddChild(mFashionGrid.gameObject, mFashionItemPrefab);
                FashionItem itemScript = newItem.GetComponent<FashionItem>();
                // Clicks on a pooled item reach OnSelectFashion with the row the item holds at
                // that time.
                itemScript.onClickMe += OnSelectFashion;

                mFashionItemList.Add(itemScript);
            }
        }
    }

    private void OnSelectCategory(int catType)
    {
        // Every category change rebuilds the grid and resets the selection to its first item.
        currentSelectCategory = catType;

        RefreshCurrentCat();
        SetSelectDefaultFashion();
    }

    private void OnSelectFashion(Fashion fashionCfg)
    {
        // Stored before the server-data check, so the buy and put-on handlers see the latest click
        // even before the owned list arrives.
        currentSelectFashion = fashionCfg;

        // Only the other items are deselected; the clicked item's own state is left to the item.
        for (int i = 0; i < mFashionItemList.Count; i++)
        {
            FashionItem item = mFashionItemList[i];
            if (item.cfg.id != fashionCfg.id)
            {
                item.SetSelected(false);
            }
        }

        if (!receivedServerData)
        {
            return;
        }

        try
        {
            mFashionNameLabel.text = fashionCfg.name;
            mAttrAddLabel.text = GetFashionAttrText(fashionCfg);

            // Ownership is found by table id; null means the costume is not in FashionManager's
            // list.
            FashionData ownData = FashionManager.Instance.GetFashionData(currentSelectFashion.id);
            if (ownData == null)//未拥有
            {
                NGUITools.SetActive(mPutOnToggle.gameObject, false);
                NGUITools.SetActive(mBuyBtn.gameObject, true);
                NGUITools.SetActive(mOwnStateSprite.gameObject, false);

                // cost[0] is the item id and cost[1] the count. Example: cost {100003, 500} gives
                // "500" followed by that item's name.
                mPriceLabel.text = fashionCfg.cost[1].ToString() + UIUtility.TransferItemName(fashionCfg.cost[0]);
                mTimeLabel.text = string.Empty;
            }
            else//已拥有
            {
                NGUITools.SetActive(mPutOnToggle.gameObject, true);
                // The check mark is visible only when this costume is the one worn.
                NGUITools.SetActive(mPutOnCheck.gameObject, PersonControl.Instance.fashionId == currentSelectFashion.id);

                // Time-limited costumes stay buyable to extend them; permanent ones show the owned
                // badge instead.
                NGUITools.SetActive(mBuyBtn.gameObject, ownData.limitTime > 0);
                NGUITools.SetActive(mOwnStateSprite.gameObject, ownData.limitTime <= 0);

                mPriceLabel.text = ownData.limitTime > 0 ? fashionCfg.cost[1].ToString() + UIUtility.TransferItemName(fashionCfg.cost[0]) : string.Empty;
                // Remaining days round up by adding one. Example: 90000 seconds left gives 1 +
                // 90000 / 86400 = 2.
                int remainDay = 1 + (ownData.gotTime + ownData.limitTime - (int)(TimeStamp.ServerNowTimeStamp / 1000)) / 86400;
                // Dictionary entry 523206 is used as a format string and receives remainDay.
                mTimeLabel.text = ownData.limitTime > 0 ? string.Format(Config.GetDictionary(523206)._CN, remainDay) : string.Empty;
            }

            // The preview is loaded again on every selection that passes the server-data check.
            RefreshFashionModel();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.ERROR);
        }
    }

    /// <summary>
    /// Throws if no item has been created yet, which happens when the first category shown has no
    /// costumes.
    /// </summary>
    private void SetSelectDefaultFashion()
    {
        FashionItem firstItem = mFashionItemList[0];
        // Calls the item's own click handler, so the first row reaches OnSelectFashion through
        // onClickMe like a real click.
        firstItem.OnSelfClicked(null);
    }

    private void OnCloseClick(GameObject btn)
    {
        // This override of UnLoad also calls UIUtility.SwitchUI after the base unload.
        UnLoad(Panels.FashionPanel);
    }

    private void OnOverViewClick(GameObject btn)
    {
        NGUITools.SetActive(attrViewRoot.gameObject, true);
        // The model is hidden so the overlay is not drawn over the 3D preview.
        NGUITools.SetActive(model, false);

        // The text is rebuilt each time, so it reflects the owned list as it is when the button is
        // clicked.
        attrDetailLabel.text = GetAllOwnedFashionAttrText();
    }

    private void OnAttrCloseClick(GameObject btn)
    {
        NGUITools.SetActive(attrViewRoot.gameObject, false);
        NGUITools.SetActive(model, true);
    }

    private void OnBuyClick(GameObject btn)
    {
        // Copied into locals so the checks and the confirm callback use the same values.
        int itemId = currentSelectFashion.cost[0];
        int costCount = currentSelectFashion.cost[1];

        // Item 100003 is paid from bound plus unbound bank money; any other item is counted from
        // the bag.
        if (itemId == 100003)
        {
            // Both balances count together. Example: 300 bound plus 250 unbound covers a cost of
            // 500.
            int curMoney = PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney;
            if (curMoney < costCount)
            {
                string tips1 = Config.GetDictionary(523200)._CN;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, tips1, Color.red, 0);
                return;
            }
        }
        else
        {
            int ownItemCount = ItemHelper.GetItemCount(itemId, true);
            if (ownItemCount < costCount)
            {
                // Both branches show the same red floating text from dictionary entry 523200 and
                // stop before any confirmation.
                string tips1 = Config.GetDictionary(523200)._CN;
                TipsManager.SetTips(TipsSystemType.FloatWordTips, tips1, Color.red, 0);
                return;
            }
        }

        Item cfg = Config.GetItem(itemId);
        // Dictionary entry 523201 is a format string that receives the count and the paying item's
        // name.
        string tips = string.Format(Config.GetDictionary(523201)._CN, costCount, cfg.name);
        // The confirm callback uses the costume captured here, so a selection change while the
        // dialog is open does not change what is bought.
        int buyFashionId = currentSelectFashion.id;
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tips, ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            if (itemId == 100003)
            {
                // For bank money, the request is sent only from inside the callback given to
                // CheckCostBankMoneyTip.
                GameUtility.CheckCostBankMoneyTip(costCount, () =>
                {
                    FashionManager.Instance.AskBuyFashion(buyFashionId);
                }, null);
            }
            else
            {
                FashionManager.Instance.AskBuyFashion(buyFashionId);
            }
        }, null);
    }

    private void OnPutOnToggleChange(GameObject btn)
    {
        // Costumes that are not owned can't be worn, so the click does nothing.
        FashionData fd = FashionManager.Instance.GetFashionData(currentSelectFashion.id);
        if (fd == null)
        {
            return;
        }

        // Clicking on the worn costume takes it off (FashionId 0); any other owned costume is put
        // on. The check mark updates only when the panel is refreshed.
        if (PersonControl.Instance.fashionId == currentSelectFashion.id)
        {
            FashionManager.Instance.AskTakeOffFashion();
        }
        else
        {
            FashionManager.Instance.AskPutOnFashion(currentSelectFashion.id);
        }
    }

    private void RefreshFashionModel()
    {
        if (currentSelectFashion == null)
        {
            return;
        }

        // Old previews are cleared before loading and again in the callback, since several async
        // loads can finish after quick reselection.
        for (int i = 0; i < mModelRoot.childCount; ++i)
        {
            // Unity's Destroy is deferred until the end of the frame, so childCount stays the same
            // during this loop and every child is reached.
            Destroy(mModelRoot.GetChild(i).gameObject);
        }

        // Captured for the callback; after the panel is destroyed, Unity's null check on this
        // Transform is true.
        Transform TempParent = mModelRoot;

        // uiBundleId is indexed by career minus one, so career 1 reads index 0.
        int resId = currentSelectFashion.uiBundleId[PersonControl.Instance.careerId - 1];
        ResourceManager.Instance.CreateGameObjectAsync(resId, (int tblId, UnityEngine.Object obj, object param) =>
        {
            if (obj != null)
            {
                GameObject prefab = obj as GameObject;
                // GetPanel is used to see whether the panel is still loaded when the asset
                // arrives.
                PanelBase _panel = UIControl.GetPanel(Panels.FashionPanel);
                // If the panel has closed before loading finishes, the loaded object is deleted
                // instead of shown.
                if (_panel != null && TempParent != null)
                {
                    for (int j = 0; j < TempParent.childCount; ++j)
                    {
                        Destroy(TempParent.GetChild(j).gameObject);
                    }

                    // Example: 1920 by 1080 gives 1.778.
                    float screenFactor = Screen.width * 1f / Screen.height;

                    // Stored so LateUpdate moves the new instance and its children to the UI model
                    // layer.
                    model = prefab;
                    mSpinWithMouse.target = prefab.transform;
                    Transform trans = prefab.transform;
                    trans.parent = TempParent;

                    // uiPosition holds male x, y, z at 0 to 2 and female x, y, z at 3 to 5; sexId
                    // values other than 0 and 1 fall back to the male offsets.
                    int index = 0;
                    if (PersonControl.Instance.sexId == (int)GameDefines.SexType.Male)
                    {
                        index = 0;
                    }
                    else if (PersonControl.Instance.sexId == (int)GameDefines.SexType.Female)
                    {
                        index = 3;
                    }

                    // Depth is scaled against a 1.775 aspect. Example: on 16:9 (1.778) z stays
                    // almost unchanged; on 4:3 (1.333) z grows by about a third.
                    trans.localPosition = new Vector3(currentSelectFashion.uiPosition[index], currentSelectFashion.uiPosition[index + 1], currentSelectFashion.uiPosition[index + 2] * 1.775f / screenFactor);
                    trans.localScale = Vector3.one;
                    // Turns the model half a turn about Y from its loaded orientation.
                    trans.Rotate(new Vector3(0, 180, 0));
                }
                else
                {
                    SpriteManager.DeleteGameObject(prefab);
                }
            }
        }, null, TempParent);
    }

    /// <summary>
    /// 创建时装的属性信息
    /// </summary>
    public string GetFashionAttrText(Fashion fashionCfg)
    {
        // A null row or a career id other than 1 to 4 returns an empty string.
        string attrInfo = string.Empty;
        try
        {
            if (fashionCfg != null)
            {
                // These one-element zero arrays are used when the career matches no case, so both
                // attr[0] checks fail and no text is added.
                int[] attr1 = new int[1];
                int[] attr2 = new int[1];
                int jobID = PersonControl.Instance.careerId;
                switch (jobID)
                {
                    case 1: attr1 = fashionCfg.jiankeAttr1; attr2 = fashionCfg.jiankeAttr2; break;
                    case 3: attr1 = fashionCfg.qiangkeAttr1; attr2 = fashionCfg.qiangkeAttr2; break;
                    case 2: attr1 = fashionCfg.gongshouAttr1; attr2 = fashionCfg.gongshouAttr2; break;
                    case 4: attr1 = fashionCfg.fashiAttr1; attr2 = fashionCfg.fashiAttr2; break;
                }

                // Each attribute array holds id, type and value; type 1 is a flat value, anything
                // else a percent. Ids 27 to 32 are stored tenfold and shown divided by 10, so 55
                // shows as 5%.
                if (attr1[0] != 0)
                {
                    int attrId = attr1[0];
                    // Attribute names come from dictionary id 9200 plus the attribute id; for
                    // example, id 5 reads entry 9205.
                    int attrNameId = 9200 + attr1[0];
                    if (attrId >= 27 && attrId <= 32)
                    {
                        // Example: id 28 with value 55 gives "+5%", since integer division drops
                        // the remainder.
                        attrInfo += Config.GetDictionary(attrNameId)._CN + "+" + (attr1[2] / 10) + "%\n";
                    }
                    else
                    {
                        // Example: type 1 with value 120 gives "+120"; type 2 with value 8 gives
                        // "+8%".
                        attrInfo += Config.GetDictionary(attrNameId)._CN + "+" + attr1[2] + (attr1[1] == 1 ? "\n" : "%\n");
                    }
                }

                // The second attribute follows the same rules and adds its own line.
                if (attr2[0] != 0)
                {
                    int attrId = attr2[0];
                    int attrNameId = 9200 + attr2[0];
                    if (attrId >= 27 && attrId <= 32)
                    {
                        attrInfo += Config.GetDictionary(attrNameId)._CN + "+" + (attr2[2] / 10) + "%\n";
                    }
                    else
                    {
                        attrInfo += Config.GetDictionary(attrNameId)._CN + "+" + attr2[2] + (attr2[1] == 1 ? "\n" : "%\n");
                    }
                }
            }
        }
        catch (UnityException e)
        {
            Logger.Log(e.StackTrace.ToString(), LogType.ERROR);
        }
        return attrInfo;
    }

    public string GetAllOwnedFashionAttrText()
    {
        StringBuilder attrInfoSB = new StringBuilder();
        try
        {
            // Groups bonuses from all owned costumes by attribute id, so one attribute with both
            // flat and percent entries prints two lines.
            Dictionary<int, List<int[]>> dic = new Dictionary<int, List<int[]>>();

            // Only owned entries count, and each uses the row stored in its tbl.
            for (int i = 0; i < FashionManager.Instance.FashionDataList.Count; i++)
            {
                Fashion fashionCfg = FashionManager.Instance.FashionDataList[i].tbl;

                int[] attr1 = new int[1];
                int[] attr2 = new int[1];
                int jobID = PersonControl.Instance.careerId;
                switch (jobID)
                {
                    case 1: attr1 = fashionCfg.jiankeAttr1; attr2 = fashionCfg.jiankeAttr2; break;
                    case 3: attr1 = fashionCfg.qiangkeAttr1; attr2 = fashionCfg.qiangkeAttr2; break;
                    case 2: attr1 = fashionCfg.gongshouAttr1; attr2 = fashionCfg.gongshouAttr2; break;
                    case 4: attr1 = fashionCfg.fashiAttr1; attr2 = fashionCfg.fashiAttr2; break;
                }

                // A list is created the first time an attribute id appears; later entries with
                // that id join it.
                if (attr1[0] != 0)
                {
                    if (dic.ContainsKey(attr1[0]))
                    {
                        dic[attr1[0]].Add(attr1);
                    }
                    else
                    {
                        List<int[]> li = new List<int[]>();
                        dic.Add(attr1[0], li);
                        li.Add(attr1);
                    }
                }

                if (attr2[0] != 0)
                {
                    if (dic.ContainsKey(attr2[0]))
                    {
                        dic[attr2[0]].Add(attr2);
                    }
                    else
                    {
                        List<int[]> li = new List<int[]>();
                        dic.Add(attr2[0], li);
                        li.Add(attr2);
                    }
                }
            }

            // Lines follow the dictionary's enumeration order, not the attribute id order.
            var it = dic.Values.GetEnumerator();
            while (it.MoveNext())
            {
                StringBuilder line1 = new StringBuilder();
                StringBuilder line2 = new StringBuilder();

                // Every entry in a list shares the same attribute id, so the first entry supplies
                // it for the name and the range check.
                int id = it.Current[0][0];
                int nameId = 9200 + it.Current[0][0];

                line1.Append(Config.GetDictionary(nameId)._CN + "+");
                line2.Append(Config.GetDictionary(nameId)._CN + "+");

                int addInt = 0;
                int addPercent = 0;

                // Example: two flat entries of 50 and one percent entry of 3 for the same id give
                // addInt 100 and addPercent 3.
                for (int i = 0; i < it.Current.Count; i++)
                {
                    int[] property = it.Current[i];
                    if (id >= 27 && id <= 32)
                    {
                        // Each entry is divided before summing, so the integer remainders are
                        // dropped per costume: two entries of 15 add up to 2%, not 3%.
                        addPercent += (property[2] / 10);
                    }
                    else if (property[1] == 1)
                    {
                        addInt += property[2];
                    }
                    else
                    {
                        addPercent += property[2];
                    }
                }

                // A total of zero or less prints no line, so an attribute can show flat only,
                // percent only, both or neither.
                if (addInt > 0)
                {
                    line1.Append(addInt.ToString());
                    line1.Append("\n");
                    attrInfoSB.Append(line1);
                }

                if (addPercent > 0)
                {
                    line2.Append(addPercent.ToString());
                    line2.Append("%\n");
                    attrInfoSB.Append(line2);
                }
            }
        }
        catch (UnityException e)
        {
            Logger.Log(e.StackTrace.ToString(), LogType.ERROR);
        }
        // Returns an empty string when nothing is owned or all totals are zero.
        return attrInfoSB.ToString();
    }
}
