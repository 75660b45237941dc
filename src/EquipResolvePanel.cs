/*
 * Lets the player pick equipment to break down and shows what the breakdown would yield. Init
 * binds the input cells under ResolveBefore and the output cells under ResolveAfter, then wires
 * the two buttons. SetCurrentEquipData adds an item to EquipDataModle.Instance.curResolveList,
 * asking for confirmation first when the item is in certain states. UpdateAll then recalculates
 * the result, refreshes the parent EquipPanel's bag and redraws both rows through RefreshUI.
 * Resolve copies the selected item ids into one list and sends them through EquipManager, and the
 * essence label is rewritten on each main player data change while the component is enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;

public class EquipResolvePanel : PanelBase {

    #region path

    const string mResolveBefore = "Infor/ResolveBefore";
    const string mResolveAfter = "Infor/ResolveAfter";
    const string mMyEssence = "Infor/MyEssence";

    const string mBtnYiJian = "Btns/YijianFangRu";
    const string mBtnResolve = "Btns/Resolve";

    #endregion
    /// <summary>
    /// Largest stack one output cell shows; RefreshUI splits larger result counts across
    /// consecutive cells.
    /// </summary>
    const int cellCountTotal = 9999;
    /// <summary>
    /// Input cells in child order of ResolveBefore; cell i shows curResolveList[i].
    /// </summary>
    private List<BagCell> beforeResolve = new List<BagCell>();
    /// <summary>
    /// Output cells in child order of ResolveAfter, filled from resultDic in dictionary order.
    /// </summary>
    private List<BagCell> afterResolve = new List<BagCell>();

    private Transform resolveBefore, resolveAfter;
    private UILabel myEssence;
    private UIImageButton btnYijian, btnResolve;

    /// <summary>
    /// Looked up in Init; UpdateAll calls RefreshBagCell on it, so UpdateAll must not run before
    /// Init.
    /// </summary>
    EquipPanel fatherPanel;
    #region 基本
    public EquipResolvePanel()
    {

    }

    public override void Show(bool active)
    {

        base.Show(active);
    }

    public override void Hide(bool disable)
    {

        base.Hide(disable);
    }

    #endregion

    #region 初始化
    public override void Init()
    {
        resolveBefore = AddSubObject<Transform>(mResolveBefore);
        resolveAfter = AddSubObject<Transform>(mResolveAfter);

        // Every child of ResolveBefore must carry a BagCell, and the number of children caps how
        // many selected items RefreshUI can display.
        for (int i = 0; i < resolveBefore.childCount; i++)
        {
            BagCell cell = resolveBefore.GetChild(i).GetComponent<BagCell>();
            cell.Init(ItemDef.EquipCellClickShowType.Resolve);
            beforeResolve.Add(cell);
        }

        for (int i = 0; i < resolveAfter.childCount; i++)
        {
            BagCell cell = resolveAfter.GetChild(i).GetComponent<BagCell>();
            cell.Init(ItemDef.EquipCellClickShowType.EquipShow);
            afterResolve.Add(cell);
        }

        myEssence = AddSubObject<UILabel>(mMyEssence);
        btnYijian = AddSubObject<UIImageButton>(mBtnYiJian);
        btnResolve = AddSubObject<UIImageButton>(mBtnResolve);

        UIEventListener.Get(btnYijian.gameObject).onClick = OnBtnYijianFangRuClick;
        UIEventListener.Get(btnResolve.gameObject).onClick = OnBtnResolveClick;

        fatherPanel = UIControl.Instance.PanelManager.GetPanel(Panels.EquipPanel) as EquipPanel;
        SetMyEssence();
    }

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so the label only follows player data while
        // the panel is enabled.
        AttrUtility.OnMainPlayerDataChanged += OnMyEssenceChange;
    }

    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= OnMyEssenceChange;
    }
    #endregion

    #region 回调
    private void OnBtnYijianFangRuClick(GameObject button)
    {
        // Once 12 items are selected, the one-click fill does nothing; otherwise EquipDataModle
        // fills the remaining slots.
        if (EquipDataModle.Instance.curResolveList.Count == 12)
        {
            return;
        }
        EquipDataModle.Instance.GetOutTheRestEquip();
    }



    void OnMyEssenceChange()
    {
        SetMyEssence();
    }

    private void OnBtnResolveClick(GameObject button)
    {
        bool isShowTips = false;
        // An empty selection sends nothing and shows a yellow floating hint instead.
        if (EquipDataModle.Instance.curResolveList.Count != 0)
        {

            // When isShowTips is set, Resolve runs only after the player confirms the dialog;
            // cancelling does nothing.
            if (isShowTips)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",Config.GetDictionary(6827)._CN ,ConfirmTipsType.Cancel_Ok_Button,() => { Resolve(); }, () => { return; });

            }
            else
            {
                Resolve();
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(6828)._CN, Color.yellow, 0f);
        }

    }

    public void Resolve()
    {
        // Cleared first so ids from an earlier request never carry over; the whole selection goes
        // out in one message.
        EquipDataModle.Instance.curResolveIdList.Clear();
        for (int i = 0; i < EquipDataModle.Instance.curResolveList.Count; i++)
        {
            EquipDataModle.Instance.curResolveIdList.Add(EquipDataModle.Instance.curResolveList[i].itemId);
        }
        EquipManager.Instance.SendEquipResolveMsg(EquipDataModle.Instance.curResolveIdList);
    }

    #endregion

    public void RefreshUI()
    {
        // Cells past the end of curResolveList are cleared. An item whose template is not found
        // keeps its m_data but is not redrawn.
        for (int i = 0; i < beforeResolve.Count; i++)
        {
            if (i < EquipDataModle.Instance.curResolveList.Count)
            {
                beforeResolve[i].m_data = EquipDataModle.Instance.curResolveList[i];
                Item item = Config.GetItem(EquipDataModle.Instance.curResolveList[i].templateId);
                if (item != null)
                {
                    beforeResolve[i].RefrenshDataWhenShow(item);
                }
            }
            else
            {
                beforeResolve[i].m_data = null;
                beforeResolve[i].RefrenshDataWhenShow(null);

            }
        }

        // j is the next free output cell and is shared across all result entries, so entries fill
        // cells back to back.
        int j = 0;
        int _num = 0;
        bool endPanduan = false;
        foreach (KeyValuePair<int, int> item in EquipDataModle.Instance.resultDic)
        {
            if (j >= afterResolve.Count)
            {
                break;
            }
            _num = item.Value;
            endPanduan = false;

            // Example: a count of 25000 fills three cells with 9999, 9999 and 5002; exactly 9999
            // fills one cell; zero or less fills none.
            while (_num > 0)
            {
                ItemData tmpData = new ItemData();
                if (_num > cellCountTotal)
                {
                    _num -= cellCountTotal;

                    tmpData.templateId = item.Key;
                    tmpData.stackCount = cellCountTotal;
                }
                else
                {
                    tmpData.templateId = item.Key;
                    tmpData.stackCount = _num;
                    endPanduan = true;
                }
                afterResolve[j].m_data = tmpData;
                afterResolve[j].RefeshCell(tmpData);
                j++;
                if (endPanduan)
                {
                    break;
                }
                // Stops when cells run out; further results are not shown.
                if (j >= afterResolve.Count)
                {
                    break;
                }

            }
        }
        // Output cells not used this time are cleared so results from an earlier selection do not
        // linger.
        if (j < afterResolve.Count)
        {
            for (int k = j; k < afterResolve.Count; k++)
            {
                afterResolve[k].m_data = null;
                afterResolve[k].RefeshCell(null);
            }
        }
    }

    public void SetMyEssence()
    {
        // The change event can fire before Init has bound the label, so the label is looked up
        // here when missing.
        if (myEssence == null)
        {
            myEssence = AddSubObject<UILabel>(mMyEssence);
        }

        if (myEssence != null)
        {
            myEssence.text = PersonControl.Instance.equipEssence+string.Empty;
        }
    }

    public void SetCurrentEquipData(ItemData data)
    {
        // A null item adds nothing; it only recalculates and redraws.
        if (data == null)
        {
            UpdateAll(null);
            return;
        }
        // The checks run in order and only the first matching one prompts. Confirming adds the
        // item through UpdateAll, and cancelling leaves the selection unchanged. At 12 items
        // nothing is added and a red floating hint appears.
        if (EquipDataModle.Instance.curResolveList.Count < 12)
        {
            if (data.bindState == 0)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",Config.GetDictionary(6829)._CN,ConfirmTipsType.Cancel_Ok_Button,() => { UpdateAll(data); }, () => { return; });
            }
            else if (!EquipDataModle.Instance.CheckPower(data))
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",Config.GetDictionary(6835)._CN,ConfirmTipsType.Cancel_Ok_Button,() => { UpdateAll(data); }, () => { return; });
            }
            else if (data.starLevel > 0)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",Config.GetDictionary(6830)._CN,ConfirmTipsType.Cancel_Ok_Button,() => { UpdateAll(data); }, () => { return; });
            }
            else if (data.strengthCurExp > 0 || data.strengthLevel > 0)
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",Config.GetDictionary(6831)._CN,ConfirmTipsType.Cancel_Ok_Button,() => { UpdateAll(data); }, () => { return; });
            }
            else if (!EquipDataModle.Instance.CheckQuality(data))
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips,"提示",Config.GetDictionary(6836)._CN,ConfirmTipsType.Cancel_Ok_Button,() => { UpdateAll(data); }, () => { return; });
            }
            else
            {
                UpdateAll(data);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips,Config.GetDictionary(6834)._CN,Color.red, 0f);
        }
    }

    void UpdateAll(ItemData data)
    {
        if (data != null)
        {
            // Added before CalResolveResult so the recalculated result includes the new item.
            EquipDataModle.Instance.curResolveList.Add(data);

        }
        EquipDataModle.Instance.CalResolveResult();
        fatherPanel.RefreshBagCell();
        RefreshUI();
    }

    /// <summary>
    /// Clears every cell's display but leaves curResolveList and resultDic untouched, so a later
    /// RefreshUI redraws the selection.
    /// </summary>
    public void SetDefault()
    {
        for (int i = 0; i < beforeResolve.Count; i++)
        {
            beforeResolve[i].m_data = null;
            beforeResolve[i].RefrenshDataWhenShow(null);
        }
        for (int j = 0; j < afterResolve.Count; j++)
        {
            afterResolve[j].m_data = null;
            afterResolve[j].RefrenshDataWhenShow(null);
        }
    }
}
