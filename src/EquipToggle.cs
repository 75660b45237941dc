/*
 * Drives one equipment entry in a list owned by an EquipPanel, whose smelterType selects which of
 * the four modes checked here (Strength, Refine, Inherit, Wash) the entry displays. Init runs
 * first: it caches the child widgets found through the name constants and wires the button, and
 * the other methods read those cached references and the ItemData passed in. RefreshItem fills the
 * icon, the name and a mode-specific status line, and shows the Tip marker according to the mode's
 * rule. RreshFg shows the Fg highlight when the item is the model's current selection for that
 * mode. Clicks go back to the panel through OnEquipClick.
 */
using UnityEngine;
using ShjxCore;
using SHJX_CORE;

public class EquipToggle : MonoBehaviour
{
    /// <summary>
    /// Child paths under this entry's transform, each looked up once with FindChild in Init, so
    /// they must match the entry's child names.
    /// </summary>
    const string mIcon = "Icon";
    const string mName = "Name";
    const string mLevel = "Level";
    const string mFG = "Fg";
    const string mQuality = "Icon/Bg";
    const string mTip = "Tip";
    ItemData data;
    UIButton button;
    UITexture icon;
    UISprite quality;
    UILabel equipName;
    UILabel level;
    Transform fg;
    EquipPanel ep;
    Transform tip;
    /// <summary>
    /// Stores the item and the owning panel, caches every widget and attaches OnBtnClick to the
    /// button's onClick list.
    /// </summary>
    public void Init(ItemData data, EquipPanel ep)
    {
        this.ep = ep;
        this.data = data;
        icon = transform.FindChild(mIcon).GetComponent<UITexture>();
        fg = transform.FindChild(mFG);
        equipName = transform.FindChild(mName).GetComponent<UILabel>();
        level = transform.FindChild(mLevel).GetComponent<UILabel>();
        button = transform.GetComponent<UIButton>();
        quality = transform.FindChild(mQuality).GetComponent<UISprite>();
        tip = transform.FindChild(mTip);
        EventDelegate.Add(button.onClick, OnBtnClick);
    }

    public void RefreshItem()
    {
        // Everything below depends on the item template; if the template id has no config entry,
        // the widgets keep whatever they showed before.
        Item item = Config.GetItem(data.templateId);
        if (item != null)
        {
            quality.color = UIUtility.GetQualityColor(item.quality);
            icon.mainTexture = ItemHelper.GetIconTexture(item);
            equipName.color = UIUtility.GetQualityColor(item.quality);
            // item.level fills the format text from dictionary entry 3082, and the result is
            // appended in parentheses after the name.
            equipName.text = item.name + "(" + string.Format(Config.GetDictionary(3082)._CN, item.level) + ")";

            // Stays empty when the panel is in none of the four modes, or in Refine mode when the
            // template has no EquipPlay entry, so the level label is cleared in those cases.
            string lv = string.Empty;
            if (ep.smelterType == EquipSmelterType.Strength)
            {              
                // Three strength cases: untouched (level 0 and no accumulated exp), exactly level
                // 30 (formatted 30 plus an extra dictionary suffix), and anything else shown as
                // "+level", e.g. level 7 gives "+7".
                if (data.strengthLevel == 0 && data.strengthCurExp == 0)
                {
                    lv = "#Green#" + Config.GetDictionary(522803)._CN;
                }
                else if (data.strengthLevel == 30)
                {
                    lv = "#Green#" + Config.GetDictionary(522804)._CN + string.Format(Config.GetDictionary(3082)._CN, 30)+Config.GetDictionary(6816)._CN;
                }
                else
                {
                    lv = "#Green#" + Config.GetDictionary(522804)._CN + "+" + data.strengthLevel;
                }
                NGUITools.SetActive(tip.gameObject, EquipDataModle.Instance.CanStrength(data));
                
            }
            else if (ep.smelterType == EquipSmelterType.Refine)
            {
                EquipPlay equipPlay = Config.GetEquipPlay(data.templateId);
                if (equipPlay != null)
                {
                    // refineMax 0 is tested before starLevel and shown in red; otherwise the text
                    // is chosen by star level 0, star level equal to refineMax (which adds the
                    // suffix), or the formatted star level.
                    if (equipPlay.refineMax == 0)
                    {
                        lv = "#Red#" + Config.GetDictionary(522805)._CN;
                    }
                    else if (data.starLevel == 0)
                    {
                        lv = "#Green#" + Config.GetDictionary(522806)._CN;
                    }
                    else if (data.starLevel == equipPlay.refineMax)
                    {
                        lv = "#Green#" + Config.GetDictionary(522807)._CN + string.Format(Config.GetDictionary(3082)._CN, data.starLevel)+Config.GetDictionary(6816)._CN;
                    }
                    else
                    {
                        lv = "#Green#" + Config.GetDictionary(522807)._CN + string.Format(Config.GetDictionary(3082)._CN, data.starLevel);
                    }
                }
                // Runs even when equipPlay is null, so the tip still follows CanRefine.
                NGUITools.SetActive(tip.gameObject, EquipDataModle.Instance.CanRefine(data));
            }

            else if (ep.smelterType == EquipSmelterType.Inherit)
            {
                // inBagOrWareOn 0 selects the first of two location texts; any other value selects
                // the second.
                if (data.inBagOrWareOn == 0)
                {
                    lv = Config.GetDictionary(522808)._CN;
                }
                else
                {
                    lv = Config.GetDictionary(522809)._CN;
                }
                // The tip shows when the item carries any strength level, strength exp or star
                // level.
                NGUITools.SetActive(tip.gameObject, data.strengthLevel>0||data.strengthCurExp>0||data.starLevel>0);
            }
            else if (ep.smelterType == EquipSmelterType.Wash)
            {
                Equip equipCfg = Config.GetEquip(data.templateId);
                // Same test as EquipWashPanel.SetBeforeInfo: green text when the item already has
                // random attributes, otherwise one of two red texts chosen by randPropertyGenType
                // being 3.
                bool hasRand = data.randAttrCount <= 0 && equipCfg.randPropertyGenType == 3;
                bool hasWash = data.randAttrCount > 0;

                lv = hasWash ? "#Green#" + Config.GetDictionary(522810)._CN :
                    (hasRand ? "#Red#" + Config.GetDictionary(522811)._CN : "#Red#" + Config.GetDictionary(522812)._CN);
                // The tip is never shown in Wash mode.
                NGUITools.SetActive(tip.gameObject, false);
            }

            level.text = lv;

        }
    }

    /// <summary>
    /// Clears icon and texts; the null checks let it run before Init has cached the widgets.
    /// </summary>
    public void ReSet()
    {
        if (icon != null)
        {
            icon.mainTexture = null;
        }
        if (equipName != null)
        {
            equipName.text = string.Empty;
        }
        if (level != null)
        {
            level.text = string.Empty;
        }
    }
    /// <summary>
    /// Forwards this item to the panel with the fixed arguments false and -1 in the four modes; in
    /// any other mode a click does nothing.
    /// </summary>
    void OnBtnClick()
    {
        if (ep.smelterType == EquipSmelterType.Strength
            || ep.smelterType == EquipSmelterType.Refine
            || ep.smelterType == EquipSmelterType.Inherit
            || ep.smelterType == EquipSmelterType.Wash)
        {
            ep.OnEquipClick(data, false, -1);
        }
    }
    /// <summary>
    /// Shows Fg when this entry's itemId matches the model's current selection for the active mode
    /// and hides it otherwise. Returns early while data is null; a null selection hides the
    /// highlight.
    /// </summary>
    public void RreshFg()
    {
        if (data == null)
        {
            return;
        }
        if (ep.smelterType == EquipSmelterType.Strength)
        {
            if (EquipDataModle.Instance.curEquipStrength == null)
            {
                NGUITools.SetActive(fg.gameObject, false);
                return;
            }
            if (EquipDataModle.Instance.curEquipStrength.itemId == data.itemId)
            {
                NGUITools.SetActive(fg.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(fg.gameObject, false);
            }
        }
        else if (ep.smelterType == EquipSmelterType.Refine)
        {
            if (EquipDataModle.Instance.curEquipRefine == null)
            {
                NGUITools.SetActive(fg.gameObject, false);
                return;
            }
            if (EquipDataModle.Instance.curEquipRefine.itemId == data.itemId)
            {
                NGUITools.SetActive(fg.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(fg.gameObject, false);
            }
        }
        else if (ep.smelterType == EquipSmelterType.Inherit)
        {
            // Inherit has two selections, origin and target, each possibly null on its own;
            // matching either one highlights the entry.
            if (EquipDataModle.Instance.curOriginItemdata == null && EquipDataModle.Instance.curTargetItemdata == null)
            {
                NGUITools.SetActive(fg.gameObject, false);
                return;
            }
            if ((EquipDataModle.Instance.curOriginItemdata != null && EquipDataModle.Instance.curOriginItemdata.itemId == data.itemId)
                || (EquipDataModle.Instance.curTargetItemdata != null && EquipDataModle.Instance.curTargetItemdata.itemId == data.itemId))
            {
                NGUITools.SetActive(fg.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(fg.gameObject, false);
            }
        }
        else if (ep.smelterType == EquipSmelterType.Wash)
        {
            if (EquipDataModle.Instance.curEquipWash == null)
            {
                NGUITools.SetActive(fg.gameObject, false);
                return;
            }
            if (EquipDataModle.Instance.curEquipWash.itemId == data.itemId)
            {
                NGUITools.SetActive(fg.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(fg.gameObject, false);
            }
        }
    }
}
