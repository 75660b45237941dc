/*
 * Drives a dialog for spending soul experience items on the currently selected soul. Each of the
 * three rows pairs two item ids whose counts are added together. The player picks a row, sets a
 * count kept between minCount and maxCount, and confirms; a request then goes to the server. Awake
 * finds the widgets and Start wires the buttons before calling InitAttr, which labels the rows and
 * selects row 0. Each count change works out the total experience and shows the waste label when
 * the soul's experience check says so.
 */
using UnityEngine;
using System;
using SHJXCORE;

public class UseSoulExpItemPanel : PanelBase
{
    private const string mTitle = "Title/Label";
    private const string mBtnOk = "BtnOk";
    private const string mBtnNo = "BtnNo";
    private const string mBtnReduce = "BtnReduce";
    private const string mBtnAdd = "BtnAdd";
    private const string mCountLabel = "CountLabel";
    private const string mCountInput = "CountInput";
    private const string mNameLabel = "NameLabel";
    private const string mSelections = "Selections";
    private const string mExpWaste = "ExpWaste";
    UILabel titleLabel;
    UIImageButton btnOk;
    UIImageButton btnNo;
    UIButton btnReduce;
    UIButton btnAdd;
    UILabel countLabel;
    UIInput countInput;
    UILabel nameLabel;
    GameObject go_select;
    UILabel expWasteLabel;

    /// <summary>
    /// Row index into items, set from the name of the clicked selection child.
    /// </summary>
    int currentSelect = 0;
    int maxCount = 1;
    int minCount = 1;
    int CurrentCount = 1;

    /// <summary>
    /// Each row holds two ids: column 0 is read as the item id, and column 1 is read into
    /// itemBindId. Both are counted together when working out availability.
    /// </summary>
    int[,] items = new int[3, 2]{
        { 611006, 611001 },
        { 611007, 611002 },
        { 611008, 611003 }
    };

    public void Awake()
    {
        expWasteLabel = base.transform.FindChild(mExpWaste).GetComponent<UILabel>();
        titleLabel = base.transform.FindChild(mTitle).GetComponent<UILabel>();
        btnReduce = base.transform.FindChild(mBtnReduce).GetComponent<UIButton>();
        btnAdd = base.transform.FindChild(mBtnAdd).GetComponent<UIButton>();
        btnOk = base.transform.FindChild(mBtnOk).GetComponent<UIImageButton>();
        btnNo = base.transform.FindChild(mBtnNo).GetComponent<UIImageButton>();

        countInput = base.transform.FindChild(mCountInput).GetComponent<UIInput>();
        if (null != countInput)
        {
            EventDelegate.Add(countInput.onChange, OnCountInputValueChange);
        }
        nameLabel = base.transform.FindChild(mNameLabel).GetComponent<UILabel>();

        go_select = base.transform.FindChild(mSelections).gameObject;
    }

    void Start()
    {
        UIEventListener.Get(btnReduce.gameObject).onClick += OnBtnReduceClick;
        UIEventListener.Get(btnAdd.gameObject).onClick += OnBtnAddClick;
        UIEventListener.Get(btnOk.gameObject).onClick += OnBtnOkClick;
        UIEventListener.Get(btnNo.gameObject).onClick += OnBtnNoClick;

        // The selection children must be named "0", "1" and "2"; OnSelectBtn turns the clicked
        // child's name back into a row index.
        for (int i = 0; i < items.GetLength(0); ++i)
        {
            UIEventListener.Get(go_select.transform.FindChild(i.ToString()).gameObject).onClick += OnSelectBtn;
        } 
        
        InitAttr();
    }

    public void InitAttr()
    {
        UILabel vLabel = null;
        for (int i = 0; i < items.GetLength(0); i++)
        {
            int itemId = items[i, 0];
            int itemBindId = items[i, 1];
            vLabel = go_select.transform.FindChild(i.ToString()+"/Value").GetComponent<UILabel>();
            // A row whose label, either config entry, type 6 / subtype 11 check, or equal soulExp
            // check fails is skipped and keeps its prefab text.
            if (vLabel == null) continue;

            Item cfg = Config.GetItem(itemId);
            if (cfg == null) continue;

            Item binditemcfg = Config.GetItem(itemBindId);
            if (binditemcfg == null) continue;

            if (cfg.type != 6 || cfg.subType != 11) continue;//是否武魂类型
            if (binditemcfg.type != 6 || binditemcfg.subType != 11) continue;//是否武魂类型
            if (cfg.soulExp != binditemcfg.soulExp) continue;//是否经验相同

            // The two ids are counted separately and then added, so 3 of one and 2 of the other
            // show a total of 5.
            int currentCount = ItemHelper.GetItemCount(itemId, true);
            int currentBindCount = ItemHelper.GetItemCount(itemBindId, true);
            int totalCount = currentCount + currentBindCount;

            vLabel.text = cfg.name;

            if (totalCount > 0) {
                vLabel.text += "  [00FF00](" + Config.GetDictionary(6870)._CN +" : " + totalCount + " )[-]";
            }
            else
            {
                vLabel.text += "  [00FF00](" + Config.GetDictionary(6870)._CN + " : " + totalCount + " )[-]";
            }
        }

        expWasteLabel.text = Config.GetDictionary(301567)._CN;
        expWasteLabel.enabled = false;
        Select(currentSelect);
    }

    /// <summary>
    /// Example: with 3 + 2 items in stock the count range becomes 1..5; with none it becomes 0..0.
    /// The current input is then clamped to the new range.
    /// </summary>
    public void Select(int index)
    {
        Item itemCfg = Config.GetItem(items[index, 0]);
        if (itemCfg == null) return;

        maxCount = ItemHelper.GetItemCount(items[index, 1], true) + ItemHelper.GetItemCount(items[index, 0], true);

        if (maxCount < 1)
        {
            minCount = 0;
        }
        else
        {
            minCount = 1;
        }

        OnCountInputValueChange();
    }

    void OnBtnReduceClick(GameObject button)
    {
        int.TryParse(countInput.value, out CurrentCount);

        // At the minimum the count wraps around to the maximum; for example, with a range of 1..5,
        // pressing reduce at 1 gives 5.
        if (CurrentCount == minCount)
        {
            CurrentCount = maxCount;
        }
        else
        {
            CurrentCount--;
        }

        countInput.value = CurrentCount.ToString();
    }

    void OnBtnAddClick(GameObject button)
    {
        int.TryParse(countInput.value, out CurrentCount);

        // Adding does not wrap around; at the maximum it shows a red tip and leaves the value
        // unchanged.
        if (CurrentCount >= maxCount)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9737)._CN, Color.red, 0f);
            return;
        }

        CurrentCount++;
        countInput.value = CurrentCount.ToString();
    }

    
    void SendToServer()
    {
        SoulData soul_data = null;
        soul_data = SoulManager.Instance.GetSoulById(SoulPanel.SelectedSoulID);
        if (null != soul_data)
        {
            Item cfg = Config.GetItem(items[currentSelect, 0]);
            //检测经验是否已经达到武魂最大上限
            if (!SoulManager.Instance.CanAddSoulExp(soul_data, PersonControl.Instance.level, true))
            {
                return;
            }

            // Stock is counted again at send time rather than trusting maxCount, so a count above
            // the current total is refused, and so is 0.
            int.TryParse(countInput.value, out CurrentCount);
            int currentCount = ItemHelper.GetItemCount(items[currentSelect, 0], true);
            int currentBindCount = ItemHelper.GetItemCount(items[currentSelect, 1], true);
            int totalCount = currentCount + currentBindCount;

            if (CurrentCount == 0 || CurrentCount > totalCount)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300601)._CN, Color.red, 0f);//请先选择物品
                return;
            }

            // The request carries the soul's index (not its id), both item ids of the row, and the
            // requested total.
            selnero.message.CGSoulUseExpItem cgvipbuyjoinvip = new selnero.message.CGSoulUseExpItem();
            cgvipbuyjoinvip.SoulIndex = SoulManager.Instance.GetSoulIndex(SoulPanel.SelectedSoulID);
            cgvipbuyjoinvip.Item0 = items[currentSelect, 0];
            cgvipbuyjoinvip.Item1 = items[currentSelect, 1];
            cgvipbuyjoinvip.Total = CurrentCount;
            NetManager.Instance.SendToGameServer(cgvipbuyjoinvip);
        }
    }

    void OnBtnOkClick(GameObject button)
    {
        SendToServer();
    }

    void OnBtnNoClick(GameObject button)
    {
        // Closing the dialog turns the SoulPanel model camera back on.
        UnLoad(SoulPanel.mUseSoulExpItemPanel);
        SoulPanel panel = UIControl.GetPanel<SoulPanel>(Panels.SoulPanel);
        if (null != panel)
        {
            panel.SetModelCamera(true);
        }
    }

    void OnSelectBtn(GameObject button)
    {
        currentSelect = Convert.ToInt32(button.name);
        Select(currentSelect);
    }

    void OnCountInputValueChange()
    {
        // Text that fails to parse leaves CurrentCount at 0, which the minimum clamp then raises
        // to minCount.
        int.TryParse(countInput.value, out CurrentCount);

        if (CurrentCount < minCount)
        {
            CurrentCount = minCount;
            countInput.value = CurrentCount.ToString();
        }

        if (CurrentCount > maxCount)
        {
            CurrentCount = maxCount;
            countInput.value = CurrentCount.ToString();
        }

        Item cfg = Config.GetItem(items[currentSelect, 0]);
        if (cfg == null) return;

        // Example: soulExp 100 with a count of 4 gives 400 experience, which is passed to the
        // soul's experience check.
        int vCurrentExp = cfg.soulExp * CurrentCount;
        bool bWill = false;
        int nAddExp = 0;
        int nLeftExp = 0;
        //检测是否会超经验上限
        if (!SoulManager.Instance.TryAddExp(SoulPanel.SelectedSoulID, vCurrentExp, out nAddExp, out nLeftExp, out bWill))
        {

        }

        //预计浪费多少经验
        if (expWasteLabel != null)
        {
            // bWill from TryAddExp alone decides whether the waste warning is shown.
            expWasteLabel.enabled = bWill;
        }
    }
}
