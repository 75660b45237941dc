/*
 * Displays one gem slot, either an inlay slot on equipment or a bag entry, depending on its
 * GemCellType. Init must run first to find the child widgets and hook the toggle. InitType then
 * records the slot's position and index and asks GemManager whether the slot is open and at what
 * level it opens. OnInlayState fills the cell from an ItemData, and OnEmptyState clears it,
 * showing a lock and the opening level when the slot is still closed. When the cell's toggle
 * becomes selected, its type, item and slot index are forwarded to the gem panel held by
 * EquipPanel.gemPanel.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System;
using SHJXCORE;

public class GemCell : MonoBehaviour
{
    /// <summary>
    /// Child paths relative to this cell's transform; only Label1 is allowed to be absent.
    /// </summary>
    const string mBg = "BagCell/Bg";
    const string mIcon = "BagCell/Icon";
    const string mFore = "BagCell/Fore";
    const string mQuality = "BagCell/Quality";
    const string mInvaild = "Invaild";
    const string mstackCount = "BagCell/StackCount";
    const string mLabel1 = "Label1";
    const string mLock = "BagCell/Lock";
    const string mName = "Name";
    const string mInfo = "Info";


    private UISprite spriteBg;
    private UITexture spriteIcon;
    private UISprite quality;
    private UISprite fore;
    private UILabel stackCount;
    private UILabel label1;
    private UILabel name;
    private UILabel info;
    private UISprite spriteLock;
    private Transform lockPic;
    private UIToggle toggle;

    /// <summary>
    /// Null while the cell is empty; this is what GetItemdata returns and what the click passes to
    /// the gem panel.
    /// </summary>
    ItemData itemData;
    ItemDef.GemCellType gemCellType;
    int slotIndex;
    int posIndex;
    int openLevel;
    /// <summary>
    /// Stays true until InitType asks GemManager; it then decides which branch OnEmptyState takes.
    /// </summary>
    bool canUse = true;

    public void Init()
    {
        try
        {
            spriteBg = transform.FindChild(mBg).GetComponent<UISprite>();
            spriteIcon = transform.FindChild(mIcon).GetComponent<UITexture>();
            fore = transform.FindChild(mFore).GetComponent<UISprite>();
            quality = transform.FindChild(mQuality).GetComponent<UISprite>();
            name = transform.FindChild(mName).GetComponent<UILabel>();
            info = transform.FindChild(mInfo).GetComponent<UILabel>();
            stackCount = transform.FindChild(mstackCount).GetComponent<UILabel>();
            toggle = GetComponent<UIToggle>();

            // Label1 exists only on some cell prefabs, so it is looked up without requiring it.
            Transform tran = transform.FindChild(mLabel1);
            if (null != tran)
            {
                label1 = tran.GetComponent<UILabel>();
            }

            // The lock starts hidden and is shown only by OnEmptyState for a slot that is not
            // open.
            lockPic = transform.FindChild(mLock);
            NGUITools.SetActive(lockPic.gameObject, false);

            // The toggle is optional; cells without one never forward clicks.
            if (null != toggle) EventDelegate.Add(toggle.onChange, OnToggleChange);
        }
        catch (UnityException e)
        {
            LogManager.Log("GemCell:Awake, " + e.ToString(), LogType.Exception);
        }
    }

    public void InitType(ItemDef.GemCellType gemCellType, int posIndex, int slotIndex, bool vaild = true)
    {
        try
        {
            this.gemCellType = gemCellType;
            this.slotIndex = slotIndex;
            this.posIndex = posIndex;
            // Also fills openLevel through the out parameter, which the locked empty state and the
            // locked-slot tip display.
            canUse = GemManager.Instance.GetInlaySlotOpen(posIndex, slotIndex, out openLevel);
        }
        catch (UnityException e)
        {
            LogManager.Log("GemCell:InitType, " + e.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Shows the foreground and quality frame first. If the template has no item config, nothing
    /// else changes and itemData keeps its previous value.
    /// </summary>
    public void OnInlayState(ItemData data)
    {
        try
        {
            fore.alpha = 1.0f;
            NGUITools.SetActive(quality.gameObject, true);
            Item item = Config.GetItem(data.templateId);
            if (null != item)
            {
                itemData = data;
                spriteIcon.mainTexture = ItemHelper.GetIconTexture(item);

                //change quality
                quality.color = UIUtility.GetQualityColor(item.quality);

                name.text = UIUtility.GetEncodeColor(item.quality) + item.name;

                Gem gem = Config.GetGem(data.templateId);//需要逻辑确保，数据正确
                if (null != gem)
                {
                    // Each stat line is the text of dictionary entry 9200 plus the stat id, then
                    // "+" and the amount. For example, gemPara1 = {3, 25} gives entry 9203's text
                    // followed by "+25".
                    string str1 = string.Format("{0}+{1}", Config.GetDictionary(9200 + gem.gemPara1[0])._CN, gem.gemPara1[1]);

                    string str2 = str1;
                    // A second stat line is added only when gemPara2 has a stat id above 0.
                    if (gem.gemPara2[0] > 0)
                    {
                        string str1_1 = string.Format("{0}+{1}", Config.GetDictionary(9200 + gem.gemPara2[0])._CN, gem.gemPara2[1]);
                        str2 = str1 + "\n" + str1_1;
                    }

                    info.text = str2;
                }
                else
                {
                    info.text = string.Empty;
                }

                // The stack count is hidden for None cells and shown for Bag cells; any other type
                // leaves it as it was.
                if (ItemDef.GemCellType.None == gemCellType)
                {
                    NGUITools.SetActive(stackCount.gameObject, false);
                }
                else if (ItemDef.GemCellType.Bag == gemCellType)
                {
                    NGUITools.SetActive(stackCount.gameObject, true);
                    stackCount.text = data.stackCount + string.Empty;
                }

                if (null != label1)
                {
                    // Label1 shows the item name without its last four characters, followed by the
                    // first two characters of the gem-type entry at GEM_TYPE_START_INDEX plus
                    // subType. For example, a ten-character name keeps its first six characters.
                    label1.text = item.name.Substring(0, item.name.Length - 4) + Config.GetDictionary(GemManager.GEM_TYPE_START_INDEX
                        + item.subType)._CN.Substring(0, 2);
                }                
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemCell:OnInlayState, " + e.ToString(), LogType.Exception);
        }
    }

    public void OnEmptyState()
    {
        try
        {
         
            // An open slot gets a hidden foreground and the empty-slot name; a closed slot shows
            // the lock and the level at which it opens.
            if (canUse)
            {
                fore.alpha = 0.0f;
                NGUITools.SetActive(lockPic.gameObject, false);
                itemData = null;
                spriteIcon.mainTexture = null;
                NGUITools.SetActive(quality.gameObject, false);
                name.text = Config.GetDictionary(8840)._CN;
                info.text = string.Empty;
                stackCount.text = string.Empty;
            }
            else
            {
                NGUITools.SetActive(lockPic.gameObject, true);
                itemData = null;
                spriteIcon.mainTexture = null;
                quality.alpha = 0.0f;
                NGUITools.SetActive(quality.gameObject, false);
                name.text = string.Empty;
                info.text = string.Format(Config.GetDictionary(7025)._CN, openLevel);
                stackCount.text = string.Empty;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemCell:OnEmptyState, " + e.ToString(), LogType.Exception);
        }
    }

    public ItemData GetItemdata() 
    {
        return itemData;
    }

    /// <summary>
    /// Setting the toggle value fires onChange when it changes, which runs OnToggleChange and
    /// notifies the gem panel.
    /// </summary>
    public void ChoseMe()
    {
        toggle.value = true;
    }

    /// <summary>
    /// Acts only when the toggle becomes selected. A closed inlay slot shows a tip with its opening
    /// level but is still forwarded to the panel.
    /// </summary>
    void OnToggleChange()
    {
        try
        {
            if (toggle.value)
            {
                if (ItemDef.GemCellType.None == gemCellType && !canUse)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(8841)._CN, openLevel), Color.red);
                }

                GemPanel panel = EquipPanel.gemPanel;
                if (null == panel)
                {
                    return;
                }

                // The cell is kept selected before the panel handles the click.
                if (null != toggle)
                {
                    toggle.value = true;
                }
                
                panel.OnGemCellClick(gemCellType, itemData, slotIndex);
                
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GemCell:OnSelfClick, " + e.ToString(), LogType.Exception);
        }
    }
}
