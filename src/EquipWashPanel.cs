/*
 * Runs the equipment re-roll screen for one selected item: it shows that item's random attributes
 * and combat power, lets the player lock some of them with six toggles, and sends a wash request
 * whose lock choice is a bit mask. The roll result arrives in OnRecvWashRet, which shows it beside
 * the current attributes and sets needSave. While needSave is set, the wash button is swapped for
 * save and don't-save buttons, both of which send CGEquipWashSave. OnWashSaved and OnWashNotSaved
 * clear the flag and redraw. Widgets are registered by path in Init and fetched back through the
 * same path constants everywhere else.
 */
using UnityEngine;
using ShjxCore;
using System.Collections.Generic;
using SHJX_CORE;
using System.Text;
using selnero.message;

public class EquipWashPanel : PanelBase
{
    /// <summary>
    /// Paths of child widgets relative to the panel. Other is the root that is hidden when the item
    /// has no random attributes, with EmptyTipPath shown in its place.
    /// </summary>
    private const string EmptyTipPath = "Tips/NoEquip";
    private const string OtherRoot = "Other";
    private const string EquipCellPath = "Other/Equip/EquipCell";
    private const string EquipCellNamePath = "Other/Equip/NameLabel";
    private const string EquipCellStatePath = "Other/Equip/StateLabel";
    private const string BeforeNamePath = "Other/Before/NameLabel";
    private const string BeforeValuePath = "Other/Before/ValueLabel";
    private const string BeforeFightValuePath = "Other/Before/Fight/ValueLabel";
    private const string BeforeLockPath = "Other/Before/Lock";
    private const string AfterNamePath = "Other/After/NameLabel";
    private const string AfterValuePath = "Other/After/ValueLabel";
    private const string AfterFightValuePath = "Other/After/Fight/ValueLabel";
    private const string CostWashItemPath = "Other/Cost/Wash/EquipCell";
    private const string CostWashItemCountPath = "Other/Cost/Wash/CountLabel";
    private const string CostLockItemPath = "Other/Cost/Lock/EquipCell";
    private const string CostLockItemCountPath = "Other/Cost/Lock/CountLabel";
    private const string SaveBtnPath = "Other/Btns/Save";
    private const string WashBtnPath = "Other/Btns/Wash";
    private const string DontSaveBtnPath = "Other/Btns/DontSave";

    /// <summary>
    /// True between receiving a wash result and saving or discarding it; it gates both save
    /// handlers and decides what SetBtnState shows.
    /// </summary>
    private bool needSave = false;
    private ItemData currentData;
    private EquipPanel FatherPanel;
    /// <summary>
    /// Combat power of the current attributes and of the rolled result, set in OnRecvWashRet and
    /// compared by the save handlers to decide whether to ask for confirmation.
    /// </summary>
    private int beforeFightValue;
    private int afterFightValue;
    /// <summary>
    /// Assigning through the property, unlike writing the field, also resets the buttons to the
    /// wash state, refreshes the cost labels and clears the result column, regardless of the value
    /// assigned.
    /// </summary>
    public bool NeedSave
    {
        get { return needSave; }
        set
        {
            needSave = value;
            SetBtnState(false);
            RefreshCost();
            ClearAfterInfo();

        }
    }

    //序号
    private int dicStartIndex = 9200;
    //锁
    private UIToggle[] lockToggles = new UIToggle[6];
    /// <summary>
    /// Registers every child under its path. Lock toggles are the children of Before/Lock named 0
    /// to 5, so lockToggles[i] is bit i of the lock mask sent with a wash.
    /// </summary>
    public override void Init()
    {
        base.Init();
        AddSubObject<UILabel>(EmptyTipPath);
        AddSubObject<Transform>(OtherRoot);
        AddSubObject<Transform>(EquipCellPath);
        AddSubObject<UILabel>(EquipCellNamePath);
        AddSubObject<UILabel>(EquipCellStatePath);
        AddSubObject<UILabel>(BeforeNamePath);
        AddSubObject<UILabel>(BeforeValuePath);
        AddSubObject<UILabel>(BeforeFightValuePath);
        Transform lockTransform = AddSubObject<Transform>(BeforeLockPath);
        for (int i = 0; i < lockToggles.Length; i++)
        {
            lockToggles[i] = lockTransform.FindChild("" + i).GetComponent<UIToggle>();
        }
        AddSubObject<UILabel>(AfterNamePath);
        AddSubObject<UILabel>(AfterValuePath);
        AddSubObject<UILabel>(AfterFightValuePath);

        AddSubObject<Transform>(CostWashItemPath);
        AddSubObject<UILabel>(CostWashItemCountPath);
        AddSubObject<Transform>(CostLockItemPath);
        AddSubObject<UILabel>(CostLockItemCountPath);

        AddSubObject<UIImageButton>(SaveBtnPath);
        AddSubObject<UIImageButton>(WashBtnPath);
        AddSubObject<UIImageButton>(DontSaveBtnPath);
        // The owning list panel, whose RefreshToggles is called on every SetBeforeInfo.
        FatherPanel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;

    }
    /// <summary>
    /// Attaches the click listeners, including one shared OnLockClick for all six toggles.
    /// </summary>
    void Start()
    {
        UIImageButton btn = FindSubObject<UIImageButton>(SaveBtnPath);
        UIEventListener.Get(btn.gameObject).onClick += OnSaveClick;

        btn = FindSubObject<UIImageButton>(DontSaveBtnPath);
        UIEventListener.Get(btn.gameObject).onClick += OnDontSaveClick;

        btn = FindSubObject<UIImageButton>(WashBtnPath);
        UIEventListener.Get(btn.gameObject).onClick += OnWashClick;

        for (int i = 0; i < lockToggles.Length; i++)
        {
            UIEventListener.Get(lockToggles[i].gameObject).onClick += OnLockClick;
        }

        UIEventListener.Get(FindSubObject<Transform>(CostWashItemPath).gameObject).onClick += OnCostItemClick;

        UIEventListener.Get(FindSubObject<Transform>(CostLockItemPath).gameObject).onClick += OnLockItemClick;
        #region

        // Fills the two cost cells once, with icon and quality colours from the wash item and lock
        // item configs.
        Item item = Config.GetItem(GameDefines.EquipWashItemID);
        Transform trans = FindSubObject<Transform>(CostWashItemPath);
        trans.FindChild("Fg").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item.quality);
        trans.FindChild("Quality").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item.quality);
        trans.FindChild("Icon").GetComponent<UITexture>().mainTexture = ItemHelper.GetIconTexture(item);

        item = Config.GetItem(GameDefines.EquipWashLockItemID);
        trans = FindSubObject<Transform>(CostLockItemPath);
        trans.FindChild("Fg").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item.quality);
        trans.FindChild("Quality").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item.quality);
        trans.FindChild("Icon").GetComponent<UITexture>().mainTexture = ItemHelper.GetIconTexture(item);
        #endregion
        RefreshCost();

    }

    /// <summary>
    /// Does nothing unless a rolled result is pending. A result with lower combat power than the
    /// current one, e.g. 120 before and 100 after, asks for confirmation first; otherwise the save
    /// is sent at once with the item's id.
    /// </summary>
    void OnSaveClick(GameObject btn)
    {
        if (needSave)
        {
            if (beforeFightValue > afterFightValue)
            {
                string str = Config.GetDictionary(522308)._CN;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, str, ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    CGEquipWashSave msg = new CGEquipWashSave();
                    msg.Guid = currentData.itemId;
                    NetManager.Instance.SendToGameServer(msg);
                });
            }
            else
            {
                CGEquipWashSave msg = new CGEquipWashSave();
                msg.Guid = currentData.itemId;
                NetManager.Instance.SendToGameServer(msg);
            }
        }
    }
    /// <summary>
    /// Discard path: the same message type, but with Guid -1 instead of an item id. Confirmation is
    /// asked only when the rolled result was stronger than the current attributes.
    /// </summary>
    void OnDontSaveClick(GameObject btn)
    {
        if (needSave)
        {
            if (beforeFightValue < afterFightValue)
            {
                string str = Config.GetDictionary(522313)._CN;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, str, ConfirmTipsType.Cancel_Ok_Button, () =>
                 {
                     CGEquipWashSave msg = new CGEquipWashSave();
                     msg.Guid = -1;
                     NetManager.Instance.SendToGameServer(msg);
                 });
            }
            else
            {
                CGEquipWashSave msg = new CGEquipWashSave();
                msg.Guid = -1;
                NetManager.Instance.SendToGameServer(msg);
            }

        }

    }
    /// <summary>
    /// Checks stock before sending: at least one wash item, and at least getLockCostCount lock
    /// items. Each failed check shows a red floating tip and sends nothing.
    /// </summary>
    void OnWashClick(GameObject btn)
    {
        int count = ItemHelper.GetItemCount(GameDefines.EquipWashItemID, true);
        if (count < 1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522307)._CN, Color.red);
            return;
        }
        int lockCount = ItemHelper.GetItemCount(GameDefines.EquipWashLockItemID, true);

        if (lockCount < getLockCostCount())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522311)._CN, Color.red);
            return;
        }

        int isLockNO = 0;
        for (int i = 0; i < lockToggles.Length; i++)
        {
            // Sets bit i for each checked toggle i, e.g. toggles 0 and 2 checked give 1 | 4 = 5.
            isLockNO |= ((lockToggles[i].value ? 1 : 0) << i);
        }
        EquipManager.Instance.SendEquipWashMsg(currentData.itemId, isLockNO);
    }
    /// <summary>
    /// Counts the toggles that are currently on. When that count reaches the item's random
    /// attribute count, the clicked toggle is switched back off and a tip is shown instead of the
    /// costs being refreshed.
    /// </summary>
    void OnLockClick(GameObject btn)
    {
        int lockCount = 0;
        for (int i = 0; i < lockToggles.Length; i++)
        {
            lockCount += lockToggles[i].value ? 1 : 0;
        }

        if (lockCount >= currentData.randAttrCount)
        {
            btn.GetComponent<UIToggle>().value = false;
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522310)._CN, Color.red);
            return;
        }

        RefreshCost();
    }

    void OnCostItemClick(GameObject btn)
    {
        OpenUIFuncUtil.Instance.OpenItemGetPanel(GameDefines.EquipWashItemID, btn.transform.position, currentData);
    }
    void OnLockItemClick(GameObject btn)
    {
        OpenUIFuncUtil.Instance.OpenItemGetPanel(GameDefines.EquipWashLockItemID, btn.transform.position, currentData);
    }

    /// <summary>
    /// The lock item cost grows as a power of three of the checked toggles: (int)Pow(3, n - 1)
    /// gives 0 for none (one third truncates to 0), 1 for one, 3 for two and 9 for three.
    /// </summary>
    int getLockCostCount()
    {
        int lockCount = 0;
        for (int i = 0; i < lockToggles.Length; i++)
        {
            lockCount += lockToggles[i].value ? 1 : 0;
        }
        int needLockCount = 1 * (int)Mathf.Pow(3, lockCount - 1);
        return needLockCount;
    }

    /// <summary>
    /// Shows owned/needed for both consumables, red when stock is short. For example, two lock
    /// items with two locks checked reads 2/3 in red. The wash cost is fixed at one.
    /// </summary>
    void RefreshCost()
    {
        int needWashCount = 1;
        int needLockCount = getLockCostCount();

        int washCount = ItemHelper.GetItemCount(GameDefines.EquipWashItemID, true);
        FindSubObject<UILabel>(CostWashItemCountPath).text = washCount + "/" + needWashCount;
        FindSubObject<UILabel>(CostWashItemCountPath).color = needWashCount > washCount ? Color.red : Color.green;

        int lockCount = ItemHelper.GetItemCount(GameDefines.EquipWashLockItemID, true);
        FindSubObject<UILabel>(CostLockItemCountPath).text = lockCount + "/" + needLockCount;
        FindSubObject<UILabel>(CostLockItemCountPath).color = needLockCount > lockCount ? Color.red : Color.green;


    }


    /// <summary>
    /// With firstTime, keeps the item already shown if there is one; otherwise it picks the model's
    /// washTempEquipItem, then the first body equipment, and records the choice as curEquipWash.
    /// Without firstTime, a null item is ignored and any other item becomes curEquipWash at once.
    /// </summary>
    public void SetCurrentEquip(ItemData data, bool firstTime)
    {

        if (firstTime)
        {
            if (currentData != null)
            {
                data = currentData;
            }
            else
            {
                if (EquipDataModle.Instance.washTempEquipItem != null)
                {
                    EquipDataModle.Instance.curEquipWash = EquipDataModle.Instance.washTempEquipItem;
                }
                else if (EquipDataModle.Instance.bodyEquipCellItemsList.Count > 0)
                {
                    EquipDataModle.Instance.curEquipWash = EquipDataModle.Instance.bodyEquipCellItemsList[0];
                }
                else
                {
                    EquipDataModle.Instance.curEquipWash = null;
                }
                data = EquipDataModle.Instance.curEquipWash;
            }
        }
        else
        {
            if (data == null)
            {
                return;
            }
            EquipDataModle.Instance.curEquipWash = data;
        }

        // When firstTime ends with no item, data is null here and there is nothing to show.
        if (data == null)
        {
            return;
        }
        // Picking the item already shown changes nothing, so a firstTime call while an item is
        // shown has no effect. Switching items while a result is pending asks for confirmation; on
        // OK the pending state is reset locally, and this lambda sends nothing to the server.
        bool sameAsCurrent = (currentData != null && currentData.itemId == data.itemId);
        if (needSave && !sameAsCurrent)
        {
            string str = Config.GetDictionary(522309)._CN;
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, str, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                currentData = data;
                needSave = false;
                SetBtnState(false);
                SetBeforeInfo(data, true);
                RefreshCost();
                ClearAfterInfo();
            });

        }
        else if (!sameAsCurrent)
        {
            currentData = data;
            needSave = false;
            SetBtnState(false);
            SetBeforeInfo(data, true);
            RefreshCost();
            ClearAfterInfo();
        }
    }

    /// <summary>
    /// Called after a save goes through: the returned data becomes current, the lock toggles keep
    /// their state because refreshLock is not passed, and the result column is cleared.
    /// </summary>
    public void OnWashSaved(ItemData data)
    {
        needSave = false;
        currentData = data;
        SetBtnState(false);
        SetBeforeInfo(data);
        RefreshCost();
        ClearAfterInfo();

    }
    /// <summary>
    /// Called after a discard: the current data and locks are unchanged, and only the pending
    /// state, buttons, costs and result column are reset.
    /// </summary>
    public void OnWashNotSaved()
    {
        needSave = false;
        SetBtnState(false);
        RefreshCost();
        ClearAfterInfo();
    }
    /// <summary>
    /// The parameter shadows the field. With true, Save is enabled, Wash is hidden and DontSave is
    /// shown; with false, Save is disabled and Wash returns.
    /// </summary>
    void SetBtnState(bool needSave)
    {
        FindSubObject<UIImageButton>(SaveBtnPath).isEnabled = needSave;
        FindSubObject<UIImageButton>(WashBtnPath).gameObject.SetActive(!needSave);
        FindSubObject<UIImageButton>(DontSaveBtnPath).gameObject.SetActive(needSave);
    }

    /// <summary>
    /// Redraws the current-attributes column. Any random attributes select the full view; otherwise
    /// the empty tip shows one of two texts chosen by randPropertyGenType being 3. refreshLock,
    /// passed when the item changes, unchecks every lock and shows only the first randAttrCount
    /// toggles.
    /// </summary>
    void SetBeforeInfo(ItemData data, bool refreshLock = false)
    {
        FatherPanel.RefreshToggles();

        Equip equipCfg = Config.GetEquip(data.templateId);
        bool hasRand = data.randAttrCount <= 0 && equipCfg.randPropertyGenType == 3;
        bool hasWash = data.randAttrCount > 0;

        NGUITools.SetActive(FindSubObject<UnityEngine.Transform>(OtherRoot).gameObject, hasWash);
        NGUITools.SetActive(FindSubObject<UILabel>(EmptyTipPath).gameObject, !hasWash);
        FindSubObject<UILabel>(EmptyTipPath).text = hasWash ? string.Empty :
            (hasRand ? Config.GetDictionary(522306)._CN : Config.GetDictionary(522312)._CN);
        if (hasWash)
        {

            Item item = Config.GetItem(data.templateId);

            FindSubObject<UILabel>(EquipCellNamePath).text = UIUtility.GetEncodeColor(item.quality) + item.name;
            FindSubObject<UILabel>(EquipCellStatePath).text = data.inBagOrWareOn == 0 ? "#Red#"+Config.GetDictionary(522808)._CN : "#Green#" + Config.GetDictionary(522809)._CN;

            Transform trans = FindSubObject<Transform>(EquipCellPath);
            trans.FindChild("Fg").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item.quality);
            trans.FindChild("Quality").GetComponent<UISprite>().color = UIUtility.GetQualityColor(item.quality);
            trans.FindChild("Icon").GetComponent<UITexture>().mainTexture = ItemHelper.GetIconTexture(item);

            if (refreshLock)
            {
                //lock reset
                for (int i = 0; i < lockToggles.Length; i++)
                {
                    lockToggles[i].value = false;
                    NGUITools.SetActive(lockToggles[i].gameObject, false);
                }
                // Indexes lockToggles directly, so randAttrCount must not exceed the six toggles.
                for (int i = 0; i < data.randAttrCount; i++)
                {
                    NGUITools.SetActive(lockToggles[i].gameObject, true);
                }
            }

            //set info
            string name;
            string value;
            GetAttrString(data, out name, out value);

            FindSubObject<UILabel>(BeforeNamePath).text = name;
            FindSubObject<UILabel>(BeforeValuePath).text = value;
            FindSubObject<UILabel>(BeforeFightValuePath).text = "#Green#"+Config.GetDictionary(522813)._CN + AttrUtility.CalEquipRandAttrCombatPower(PersonControl.Instance.careerId, data);
        }
    }

    void ClearAfterInfo()
    {
        FindSubObject<UILabel>(AfterNamePath).text = string.Empty;
        FindSubObject<UILabel>(AfterValuePath).text = string.Empty;
        FindSubObject<UILabel>(AfterFightValuePath).text = string.Empty;
    }


    /// <summary>
    /// Handles the roll result: switches to save/discard mode and fills the result column from a
    /// new ItemData. Both combat powers are stored for the save handlers. The lower side's label is
    /// red, and a tie marks the before side red, e.g. 100 against 100 gives a red before label and
    /// a green after label.
    /// </summary>
    public void OnRecvWashRet(Msg_ItemData msgData)
    {
        needSave = true;
        SetBtnState(true);
        RefreshCost();
        ItemData data = new ItemData();
        data.Init(msgData);
        string name;
        string value;
        GetAttrString(data, out name, out value);
        FindSubObject<UILabel>(AfterNamePath).text = name;
        FindSubObject<UILabel>(AfterValuePath).text = value;

        beforeFightValue = AttrUtility.CalEquipRandAttrCombatPower(PersonControl.Instance.careerId, currentData);
        afterFightValue = AttrUtility.CalEquipRandAttrCombatPower(PersonControl.Instance.careerId, data);

        string fightName = Config.GetDictionary(522813)._CN;
        string beforeFightStr = beforeFightValue <= afterFightValue ? "#Red#" + fightName : "#Green#" + fightName;
        string afterFightStr = beforeFightValue > afterFightValue ? "#Red#" + fightName : "#Green#" +fightName;

        FindSubObject<UILabel>(AfterFightValuePath).text = afterFightStr + afterFightValue;
        FindSubObject<UILabel>(BeforeFightValuePath).text =  beforeFightStr + beforeFightValue;
    }

    /// <summary>
    /// Builds two parallel newline-separated lists with one line per random attribute, coloured by
    /// attribute quality and closed with [-]. randAttrCal 1 appends a plain value and 0 a
    /// percentage. As a side effect, it shows the lock toggle for each attribute.
    /// </summary>
    void GetAttrString(ItemData data, out string nameString, out string valueString)
    {
        StringBuilder name = new StringBuilder();
        StringBuilder value = new StringBuilder();

        for (int i = 0; i < data.randAttrCount; i++)
        {
            NGUITools.SetActive(lockToggles[i].gameObject, true);
            string color = UIUtility.GetEncodeColorForAttr(data.randAttrQuality[i]);
            // The name key is dicStartIndex plus the attribute type, e.g. type 3 looks up 9203.
            Dictionary dic = Config.GetDictionary(dicStartIndex + data.randAttrType[i]);
            if (dic != null)
            {
                name.Append(color + dic._CN + "[-]\n");
            }
            else
            {
                name.Append("what\n");
            }
            if (data.randAttrCal[i] == 1)
            {
                value.Append(color + "+" + data.randAttrValue[i] + "[-]\n");
            }
            else if (data.randAttrCal[i] == 0)
            {
                value.Append(color + "+" + data.randAttrValue[i] + "%[-]\n");
            }
        }

        // Drops the trailing newline, since every appended line ends with one.
        if (name.Length > 1)
        {
            name.Remove(name.Length - 1, 1);
        }
        if (value.Length > 1)
        {
            value.Remove(value.Length - 1, 1);
        }

        nameString = name.ToString();
        valueString = value.ToString();
    }

}
