/*
 * Shows one equipment entry in the inherit panel's list and lets the player choose it as the
 * inherit target. Init must run first, because it caches the child widgets by name and attaches
 * the button handler. Setting Data then redraws the cell through Refresh. Selection state lives in
 * the shared EquipDataModle fields (origin, target and curInheritEquip). Refresh reads them to
 * mark the chosen cell, and OnBtnClick checks them before passing the item to EquipInheritPanel.
 */
using UnityEngine;
using SHJXCORE;

public class InheritCell : MonoBehaviour
{
    private const string mIcon = "Icon";
    private const string mName = "Name";
    private const string mQulity = "Quality";
    private const string mStrenthLv = "StrenthLv";
    private const string mStar = "StarLvl";

    private const string mBtn = "Btn";
    private const string mChose = "Chose";
    private const string mEquip = "Equip";

    private UITexture icon;
    private UILabel name;
    private UISprite quality;
    private UILabel strengthLv;
    private UILabel starLv;

    private EquipInheritPanel parentPanel;

    private Transform chose;
    private Transform equip;
    private Transform btnChose;


    /// <summary>
    /// Each child name must exist under this transform, because the result of FindChild is used
    /// without a null check. ep is kept so that OnBtnClick can hand the chosen item back to the
    /// panel.
    /// </summary>
    public void Init(EquipInheritPanel ep)
    {
        parentPanel = ep;
        icon = transform.FindChild(mIcon).GetComponent<UITexture>();
        name = transform.FindChild(mName).GetComponent<UILabel>();
        quality = transform.FindChild(mQulity).GetComponent<UISprite>();
        strengthLv = transform.FindChild(mStrenthLv).GetComponent<UILabel>();
        starLv = transform.FindChild(mStar).GetComponent<UILabel>();
        chose = transform.FindChild(mChose);
        equip = transform.FindChild(mEquip);
        btnChose = transform.FindChild(mBtn);
        UIEventListener.Get(btnChose.gameObject).onClick += OnBtnClick;
    }

    private ItemData data;
    /// <summary>
    /// The setter redraws the cell as soon as a value is assigned. The getter only returns the
    /// stored item.
    /// </summary>
    public ItemData Data
    {
        get { return data; }
        set
        {
            data = value;
            Refresh();
        }
    }

    /// <summary>
    /// Null data or an unknown template leaves the previous contents shown unchanged.
    /// </summary>
    public void Refresh()
    {
        if (data == null)
            return;

        Item item = Config.GetItem(data.templateId);
        if (item == null)
            return;

        icon.mainTexture = ItemHelper.GetIconTexture(item);
        // The name starts with the colour code for the item's quality, so it is tinted in the same
        // way as the quality frame.
        name.text = UIUtility.GetEncodeColor(item.quality) + item.name;
        quality.color = UIUtility.GetQualityColor(item.quality);
        // The strength and star levels come from this ItemData instance. The name, icon and
        // quality come from the shared template.
        strengthLv.text = string.Format(Config.GetDictionary(3082)._CN, data.strengthLevel);
        starLv.text = string.Format(Config.GetDictionary(3101)._CN, data.starLevel);

        // The current target shows the "chosen" marker instead of the button. The match is by
        // itemId.
        if (EquipDataModle.Instance.curTargetItemdata != null && data.itemId == EquipDataModle.Instance.curTargetItemdata.itemId)
        {
            NGUITools.SetActive(btnChose.gameObject, false);
            NGUITools.SetActive(chose.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(btnChose.gameObject, true);
            NGUITools.SetActive(chose.gameObject, false);
        }

        // The worn marker is shown only for items flagged as worn.
        NGUITools.SetActive(equip.gameObject, data.inBagOrWareOn == (int)EquipDataModle.InBagOrWareOn.Ware);
    }

    void OnBtnClick(GameObject obj)
    {
        // Clicking a cell that has no data does nothing and shows no tip.
        if (data == null)
            return;

        // An origin equip must be chosen before a target, and the target cannot be the origin
        // itself.
        if (EquipDataModle.Instance.curOriginItemdata == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522801)._CN, Color.red);
            return;
        }

        if (data.itemId == EquipDataModle.Instance.curOriginItemdata.itemId)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522815)._CN, Color.red);
            return;
        }

        // The level compared below comes from this item's template, not from the ItemData.
        Item item = Config.GetItem(data.templateId);

        // The target's level must be at least the level of curInheritEquip.
        if (item.level >= EquipDataModle.Instance.curInheritEquip.level)
        {
            if (parentPanel != null)
            {
                parentPanel.setTarget(data);
                parentPanel.ChoseTargetEquips(false);
            }
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6822)._CN, Color.red);
            return;
        }
    }
}
