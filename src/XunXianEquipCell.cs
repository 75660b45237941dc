/*
 * Drives one equipped-treasure slot. It finds its child widgets and takes its slot id from its
 * GameObject name. It then shows either the worn treasure (icon, quality colour, lock mark, level
 * and name) or an empty slot, which carries a level-requirement tip while the player is below the
 * slot's level. XunXianEquipCellManager calls Init and then OnWareOnState or OnWareOffState. A
 * click reaches the manager only while a treasure is shown.
 */
using UnityEngine;

public class XunXianEquipCell : MonoBehaviour
{
    private const string mIcon = "Icon";
    private const string mFore = "Fg";
    private const string mLock = "Lock";
    private const string mInvalid = "Invalid";
    private const string mTip = "Tip";

    private const string mLevel = "Level";
    private const string mName = "Name";

    UITexture spriteIcon;
    UISprite spriteFore;
    UISprite spriteLock;
    UISprite spriteInvalid;
    UILabel tipLabel;
    UILabel levelLabel;
    UILabel nameLabel;

    /// <summary>
    /// Parsed from the GameObject name, so a cell named "3" gets 3 and a non-numeric name leaves 0.
    /// It is the key into both the slot config and the worn list.
    /// </summary>
    public int equipCellId;

    /// <summary>
    /// Non-null only while a treasure is shown. OnSelfClick uses it to decide whether to react.
    /// </summary>
    TreasureData itemData { get; set; }

    void Awake()
    {
        try
        {
            spriteIcon = this.transform.FindChild(mIcon).GetComponent<UITexture>();
            spriteFore = this.transform.FindChild(mFore).GetComponent<UISprite>();
            spriteLock = this.transform.FindChild(mLock).GetComponent<UISprite>();
            spriteInvalid = this.transform.FindChild(mInvalid).GetComponent<UISprite>();
            tipLabel = this.transform.FindChild(mTip).GetComponent<UILabel>();
            levelLabel = this.transform.FindChild(mLevel).GetComponent<UILabel>();
            nameLabel = this.transform.FindChild(mName).GetComponent<UILabel>();

            NGUITools.SetActive(spriteLock.gameObject, false);
            NGUITools.SetActive(spriteInvalid.gameObject, false);
            tipLabel.text = string.Empty;
            int.TryParse(this.gameObject.name, out  this.equipCellId);

            // Every cell starts empty, and this needs the equipCellId parsed just above for its
            // slot lookup.
            OnWareOffState();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString());
        }
    }

    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
    }

    public void Init()
    {
        try
        {
            // A zero id means Awake has not filled the fields yet, or the parse failed, so lookup
            // and parsing are done again.
            if (this.equipCellId == 0)
            {
                spriteIcon = this.transform.FindChild(mIcon).GetComponent<UITexture>();
                spriteFore = this.transform.FindChild(mFore).GetComponent<UISprite>();
                spriteLock = this.transform.FindChild(mLock).GetComponent<UISprite>();
                spriteInvalid = this.transform.FindChild(mInvalid).GetComponent<UISprite>();
                tipLabel = this.transform.FindChild(mTip).GetComponent<UILabel>();
                levelLabel = this.transform.FindChild(mLevel).GetComponent<UILabel>();
                nameLabel = this.transform.FindChild(mName).GetComponent<UILabel>();

                NGUITools.SetActive(spriteLock.gameObject, false);
                NGUITools.SetActive(spriteInvalid.gameObject, false);
                tipLabel.text = string.Empty;
                int.TryParse(this.gameObject.name, out  this.equipCellId);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString());
        }
    }

    public void OnWareOnState(TreasureData data)
    {
        // If the template has no config row, nothing changes and the previous state, including
        // itemData, stays.
        Treasure treasureTbl = Config.GetTreasure(data.templateId);
        if (null != treasureTbl)
        {
            itemData = data;
            spriteIcon.mainTexture = TreasureUtility.GetIconTexture(treasureTbl);
            spriteFore.gameObject.SetActive(true);
            spriteFore.color = TreasureUtility.GetColor(treasureTbl.treasureQuality);
            
            spriteLock.gameObject.SetActive(data.lockState == 1);
            NGUITools.SetActive(spriteInvalid.gameObject, false);
            tipLabel.text = string.Empty;
            // For example, level 5 shows "Lv.5".
            levelLabel.text = "Lv." + treasureTbl.treasureLevel;
            nameLabel.text = treasureTbl.treasureName;
            nameLabel.color = TreasureUtility.GetColor(treasureTbl.treasureQuality);
        }
    }

    public void OnWareOffState()
    {
        itemData = null;
        this.spriteIcon.mainTexture = null;
        levelLabel.text = string.Empty;
        nameLabel.text = string.Empty;
        spriteFore.gameObject.SetActive(false);
        spriteLock.gameObject.SetActive(false);

        // The slot's config row gives its unlock level, and the slot counts as open when the
        // player's level is at least that. With a slot level of 30 and player level 25, the tip
        // shows dictionary text 7025 formatted with 30, and the invalid overlay appears.
        TreasureSlot dataTable = Config.GetTreasureSlot(this.equipCellId);

        if (PersonControl.Instance.level >= dataTable.level)
        {
            this.tipLabel.text = string.Empty;
            NGUITools.SetActive(this.spriteInvalid.gameObject, false);
        }
        else
        {
            this.tipLabel.text = string.Format(Config.GetDictionary(7025)._CN, dataTable.level);
            NGUITools.SetActive(this.spriteInvalid.gameObject, true);
        }
    }

    void OnSelfClick(GameObject button)
    {
        // Empty slots ignore clicks, so tips open only for a worn treasure.
        if (itemData == null)
        {
            return;
        }

        XunXianEquipCellManager.Instance.OnCellClickHandle(this.itemData);
    }

    /// <summary>
    /// Unlike OnWareOffState, this leaves the labels and tip text as they are and checks no level.
    /// </summary>
    public void SetDefaultState()
    {
        itemData = null;

        spriteIcon.mainTexture = null;
        spriteFore.gameObject.SetActive(false);
        NGUITools.SetActive(spriteLock.gameObject, false);
        NGUITools.SetActive(spriteInvalid.gameObject, false);
    }

    //高亮自己，触发点击事件
    public void HighLightMe()
    {
        // Passing null works because OnSelfClick ignores its argument. On an empty slot, nothing
        // happens.
        this.OnSelfClick(null);
    }

}
