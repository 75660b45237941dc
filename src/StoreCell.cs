/*
 * Shows one storage or bag slot and sends a move request when the slot is clicked. Awake finds the
 * child widgets, hides the overlays and hooks the click. Init then copies the item into the cell's
 * own ItemData and picks one of three looks: locked, empty, or filled. A filled slot is drawn one
 * of two ways, depending on whether the item's profession matches the player's career. A click on
 * a filled slot sends a move request through StoreManager; the cell does not change itself,
 * because the refresh comes from the manager's handlers.
 */
using UnityEngine;
using SHJXCORE;
/// <summary>
/// The constants are child object names under the cell; Awake looks each one up with FindChild, so
/// the prefab's children must use these names.
/// </summary>
public class StoreCell : MonoBehaviour
{
    private const string mBg = "Bg";
    private const string mIcon = "Icon";
    private const string mFore = "Fore";
    private const string mQuality = "Quality";
    private const string mLock = "Lock";
    private const string mInvaild = "Invaild";
    private const string mCountLabel = "CountLabel";
    private const string mAuthen = "Authen";
    private const string mBind = "Bind";


    /// <summary>
    /// Decides which way a click moves the item: a Bag cell sends it to storage, a Store cell sends
    /// it to the bag.
    /// </summary>
    public enum StoreCellType
    {
        Store = 0,
        Bag = 1,
    }

    UISprite spriteBg;
    UITexture spriteIcon;
    UISprite spriteFore;
    UISprite spriteQuality;
    UISprite spriteLock;
    UISprite spriteInvaild;
    UILabel countLabel;
    UISprite spriteAuthen;
    UISprite SpritePlayer;

    StoreCellType currentStoreCellType;

    /// <summary>
    /// The cell's own copy, created in Awake; Init copies the incoming item into it, so Init relies
    /// on Awake having run first.
    /// </summary>
    ItemData data;

    void Awake()
    {
        data = new ItemData();
        data.Reset();

        spriteBg = transform.FindChild(mBg).GetComponent<UISprite>();
        spriteIcon = transform.FindChild(mIcon).GetComponent<UITexture>();
        spriteIcon.mainTexture = null;
        spriteFore = transform.FindChild(mFore).GetComponent<UISprite>();
        spriteQuality = transform.FindChild(mQuality).GetComponent<UISprite>();
        spriteLock = transform.FindChild(mLock).GetComponent<UISprite>();
        spriteInvaild = transform.FindChild(mInvaild).GetComponent<UISprite>();
        countLabel = transform.FindChild(mCountLabel).GetComponent<UILabel>();
        spriteAuthen = transform.FindChild(mAuthen).GetComponent<UISprite>();
        SpritePlayer = transform.FindChild(mBind).GetComponent<UISprite>();

        NGUITools.SetActive(spriteFore.gameObject, false);
        NGUITools.SetActive(spriteQuality.gameObject, false);
        NGUITools.SetActive(spriteLock.gameObject, false);
        NGUITools.SetActive(spriteInvaild.gameObject, false);
        NGUITools.SetActive(spriteAuthen.gameObject, false);
        NGUITools.SetActive(SpritePlayer.gameObject, false);

        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    /// <summary>
    /// A lock wins over everything else. An empty slot (itemId &lt;= 0) is drawn blank. Only the
    /// remaining cases go on to read the item table.
    /// </summary>
    public void Init(ItemData data, StoreCellType storeCellType, bool bLocked)
    {
        this.data.Init(data);
        currentStoreCellType = storeCellType;
        if (bLocked)
        {
            LockCell();
        }
        else if (this.data == null || this.data.itemId <= 0)
        {
            EmptyCell();
        }
        else
        {
            VaildCell();
        }
    }

    /// <summary>
    /// If the template is missing from the item table, the slot falls back to the empty look. A
    /// profession of 0 counts as usable by any career.
    /// </summary>
    private void VaildCell()
    {
        Item item_tbl = Config.GetItem(data.templateId);
        if (null == item_tbl)
        {
            EmptyCell();
            return;
        }

        if (item_tbl.profession != 0 && item_tbl.profession != PersonControl.Instance.careerId)
        {//职业不符

            OnCellStateMisMatch(item_tbl);
        }
        else
        {//状态相符
            OnCellStateMatch(item_tbl);
        }

        //如果可以叠加
        if (item_tbl.composition > 0)
        {
            countLabel.text = data.stackCount.ToString();
        }
        else
        {
            countLabel.text = string.Empty;
        }

        // The bind marker shows for bindState 1 or 2 and is hidden for any other value.
        NGUITools.SetActive(SpritePlayer.gameObject, data.bindState == 2 || data.bindState == 1);
    }

    //状态相符
    private void OnCellStateMatch(Item item_tbl)
    {
        //显示和锁定状态的状态集合不同
        SetLock(false);

        spriteIcon.mainTexture = ItemHelper.GetIconTexture(item_tbl);

        //显示品质底
        ShowQuality(item_tbl.quality);

        //去除无效标识
        NGUITools.SetActive(spriteInvaild.gameObject, false);

        //仅装备才显示鉴定标识
        if (item_tbl.type == 2)
        {
            Equip equip_tbl = Config.GetEquip(item_tbl.id);
            if (null != equip_tbl)
            {
                NGUITools.SetActive(spriteAuthen.gameObject, equip_tbl.randPropertyGenType == 3 && !(data.randAttrCount > 0));
            }
        }
        else
        {
            NGUITools.SetActive(spriteAuthen.gameObject, false);
        }
    }

    //状态不相符
    private void OnCellStateMisMatch(Item item_tbl)
    {
        //显示和锁定状态的状态集合不同
        SetLock(false);

        spriteIcon.mainTexture = ItemHelper.GetIconTexture(item_tbl);

        //显示品质底
        ShowQuality(item_tbl.quality);

        //添加无效标识
        NGUITools.SetActive(spriteInvaild.gameObject, true);

        //去除鉴定标识
        NGUITools.SetActive(spriteAuthen.gameObject, false);
    }

    //空白状态
    private void EmptyCell()
    {
        //显示和锁定状态的状态集合不同
        SetLock(false);

        //清除图标
        spriteIcon.mainTexture = null;

        //去除品质底
        HideQuality();

        //去除无效标识
        NGUITools.SetActive(spriteInvaild.gameObject, false);

        //去除数量标识
        countLabel.text = string.Empty;

        //去除鉴定标识
        NGUITools.SetActive(spriteAuthen.gameObject, false);

        NGUITools.SetActive(SpritePlayer.gameObject, false);
    }

    //锁定状态
    private void LockCell()
    {
        //显示和锁定状态的状态集合不同
        SetLock(true);

        //清除图标
        spriteIcon.mainTexture = null;

        //去除品质底
        HideQuality();

        //去除无效标识
        NGUITools.SetActive(spriteInvaild.gameObject, false);

        //去除数量标识
        countLabel.text = string.Empty;

        //去除鉴定标识
        NGUITools.SetActive(spriteAuthen.gameObject, false);

        NGUITools.SetActive(SpritePlayer.gameObject, false);
    }

    //单体点击响应处理
    private void OnSelfClick(GameObject button)
    {
        //空白格子则不响应
        if (data == null || data.itemId <= 0)
        {
            return;
        }

        if (currentStoreCellType == StoreCellType.Bag)//背包到仓库
        {
            StoreManager.Instance.SendMoveToStoreMsg(data.itemId);
        }
        else if (currentStoreCellType == StoreCellType.Store)//仓库到背包
        {
            StoreManager.Instance.SendMoveToBagMsg(data.itemId);
        }
    }

    //显示品质底
    private void ShowQuality(int quality)
    {
        NGUITools.SetActive(spriteFore.gameObject, true);
        spriteFore.color = UIUtility.GetQualityColor(quality);

        if (null != spriteQuality)
        {
            NGUITools.SetActive(spriteQuality.gameObject, true);
            spriteQuality.color = UIUtility.GetQualityColor(quality);
        }
    }

    //隐藏品质底
    private void HideQuality()
    {
        NGUITools.SetActive(spriteFore.gameObject, false);

        if (null != spriteQuality)
        {
            NGUITools.SetActive(spriteQuality.gameObject, false);
        }
    }

    private void SetLock(bool lk)
    {
        if (null != spriteLock)
        {
            NGUITools.SetActive(spriteLock.gameObject, lk);
        }
    }

}
