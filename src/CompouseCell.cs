/*
 * Drives one cell of a bag-style item grid: Awake looks up the child widgets by name once, and
 * RefeshCell or SetDefault then repaint them from an ItemData record. The cell compares its item
 * id with BagCellManager.Instance.curNeedIdList to show the Chose marker. A click on the cell
 * reports the item to BagCellManager as a bag-cell click, while the parameterless OnSelfClick sets
 * it as the current material unless it is already in that list. InitCell must run before
 * RefeshCell, because the stored id is checked against the player's bag size.
 */
using UnityEngine;
using SHJXCORE;

public class CompouseCell : MonoBehaviour
{
    /// <summary>
    /// Child object names that Awake passes to FindChild; a child missing from the prefab leaves
    /// its field null.
    /// </summary>
    private const string mBg = "Bg";                       //背景
    private const string mIcon = "Icon";                   //icon
    private const string mFore = "Fore";
    private const string mQuality = "Quality";             //品质标志
    private const string mLock = "Lock";
    private const string mArrow = "Arrow";
    private const string mInvaild = "Invaild";             //方块填充    
    private const string mCountLabel = "CountLabel";       //数量显示
    private const string mCDLabel = "CDLabel"; 
    private const string mStrengthLevel = "StrengthLevel";
    private const string mSpriteHighLight = "HighLight";
    private const string mCollect = "Collect";    
    private const string mCollectMark = "CollectMark";
    private const string mCouldCollct = "CouldCollect";
    private const string mCouldSign = "CouldSign";
    private const string mTips = "Tips";
    private const string mSelect = "HaveSelect";

    private const string mChose = "Chose";


    private const string mBind = "Bind";//绑定字段

    private UISprite spriteBg;
    private UITexture spriteIcon;
    private UISprite spriteFore;
    private UISprite spriteQuality;
    private UISprite spriteLock;
    private UISprite spriteArrow;
    private UISprite spriteInvaild;
    private UISprite select;
    private UILabel countLabel;
    private UILabel cdLabel;
    private UILabel strengthLevel;

    private UISprite SpritePlayer;//绑定占位
    private Transform chose;

    private ItemData data = null;
    /// <summary>
    /// Slot index set by InitCell; RefeshCell treats any id above PersonControl.Instance.bagNum as
    /// an empty slot.
    /// </summary>
    int cellId = 0;

    void Awake()
    {
        // Each lookup is optional here, but RefeshCell and SetDefault use spriteIcon, countLabel,
        // cdLabel and spriteInvaild without null checks, and ShowQuality uses spriteFore, so the
        // prefab needs those children.
        Transform obj = null;
        obj = transform.FindChild(mBg);
        if (null != obj)
        {
            spriteBg = obj.GetComponent<UISprite>();
        }
        obj = transform.FindChild(mIcon);
        if (null != obj)
        {
            spriteIcon = obj.GetComponent<UITexture>();
            
        }
        obj = transform.FindChild(mFore);
        if (null != obj)
        {
            spriteFore = obj.GetComponent<UISprite>();
        }

        obj = transform.FindChild(mQuality);
        if (null != obj)
        {
            spriteQuality = obj.GetComponent<UISprite>();
        }

        obj = transform.FindChild(mLock);
        if (null != obj)
        {
            spriteLock = obj.GetComponent<UISprite>();
        }

        obj = transform.FindChild(mArrow);
        if (obj != null)
        {
            spriteArrow = obj.GetComponent<UISprite>();
        }

        obj = transform.FindChild(mInvaild);
        if (obj != null)
        {
            spriteInvaild = obj.GetComponent<UISprite>();
        }

        obj = transform.FindChild(mCountLabel);
        if (obj != null)
        {
            countLabel = obj.GetComponent<UILabel>();
        }

        obj = transform.FindChild(mCDLabel);
        if (obj != null)
        {
            cdLabel = obj.GetComponent<UILabel>();
        }

        // Clear the icon and quality visuals and empty the Invaild fill, so the cell shows nothing
        // until its first refresh.
        if (null != spriteIcon)
        {
            spriteIcon.mainTexture = null;
        }

        if (null != spriteFore)
        {
            NGUITools.SetActive(spriteFore.gameObject, false);
        }
        if (null != spriteQuality)
        {
            NGUITools.SetActive(spriteQuality.gameObject, false);
        }
        if (null != spriteInvaild)
        {
            NGUITools.SetActive(spriteInvaild.gameObject, true);
            spriteInvaild.fillAmount = 0;
        }

        chose = transform.FindChild(mChose);

        // The handler hooked here is the GameObject overload of OnSelfClick, not the parameterless
        // one.
        UIButton btn = transform.GetComponent<UIButton>();
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnSelfClick;
        }
        obj = transform.FindChild(mBind);
        if (obj != null)
        {
            // The bind marker starts hidden; RefeshCell shows it only for bindState 1 or 2.
            SpritePlayer = obj.GetComponent<UISprite>();
            SpritePlayer.gameObject.SetActive(false);
        }

    }

    void Start()
    {

    }
    public void InitCell(int id)
    {
        cellId = id;
    }

    public void Init(ItemData data)
    {
        this.data = data;
    }

    public void RefeshCell(ItemData data)
    {
        // Example: with bagNum 40, cell 41 is cleared while cell 40 is filled; the capacity check
        // comes before the null check, so a slot beyond the bag is blanked even when it is given
        // data.
        if (cellId > PersonControl.Instance.bagNum)
        {
            SetDefault();
            return;
        }
        if (data == null)
        {
            SetDefault();
            return;
        }
        this.data = data;
        // When the template lookup fails, the new data is kept but the widgets keep whatever the
        // last refresh drew.
        Item item = Config.GetItem(data.templateId);
        if (item == null)
        {
            return;
        }
        countLabel.text = Utility.GetShortNumOne(data.stackCount).ToString();
        // Virtual items replace the short count format set above with GameUtility.GetNumberString.
        if (item.type == (int)ItemDef.ItemType.VIRTUAL)
        {
            countLabel.text = GameUtility.GetNumberString(data.stackCount);
        }
        spriteIcon.mainTexture = ItemHelper.GetIconTexture(item);
        ShowQuality(item.quality);
       
       bool have =  false;
       // Marks the cell as chosen when its item id appears in the needed list; an itemId of zero
       // or less skips every entry, so such a cell is never marked.
       for (int i = 0;i < BagCellManager.Instance.curNeedIdList.Count;++i)
       {
           if (this.data != null && data.itemId <= 0)
           {
               continue;
           }
           if (BagCellManager.Instance.curNeedIdList[i] == this.data.itemId)
           {
               have = true;
               break;
           }
       }
      if (chose != null)
      {
          NGUITools.SetActive(chose.gameObject, have);
      }
        if (null != SpritePlayer)
        {
            SpritePlayer.gameObject.SetActive(data.bindState == 2 || data.bindState == 1);
        }
    }
    /// <summary>
    /// Refreshes only the Chose marker, for when curNeedIdList changes without new item data; an
    /// empty cell is left as it is.
    /// </summary>
    public void OnCheckChose()
    {
        if (data == null)
            return;
        if (chose != null)
        {
            NGUITools.SetActive(chose.gameObject, CheckChose());
        }
    }
    private bool CheckChose()
    {
        bool have = false;
        for (int i = 0; i < BagCellManager.Instance.curNeedIdList.Count; ++i)
        {
            if (BagCellManager.Instance.curNeedIdList[i] == data.itemId)
            {
                have = true;
                break;
            }
        }
        return have;
    }

    /// <summary>
    /// Material pick: an item already in the needed list gets a red floating tip instead of
    /// becoming BagCellManager.Instance.CurMaterialData.
    /// </summary>
    public void OnSelfClick()
    {
        if (data == null)
        {
            return;
        }
        if (CheckChose())
        {
             TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522820)._CN, Color.red);
            return;
        }

        BagCellManager.Instance.CurMaterialData = data;
    }

    /// <summary>
    /// Forwards the cell's data, which is null for an empty cell, to the bag click handler with the
    /// Bag tips type.
    /// </summary>
    public void OnSelfClick(GameObject obj)
    {
        if (obj != null)
        {
            BagCellManager.Instance.OnBagCellClickHandle(data,(int)ShowItemTipsType.Bag);
        }             
    }
    /// <summary>
    /// Fore and Quality get the same colour from UIUtility.GetQualityColor; Quality is optional,
    /// Fore is not.
    /// </summary>
    void ShowQuality(int quality)
    {
        NGUITools.SetActive(spriteFore.gameObject, true);
        spriteFore.color = UIUtility.GetQualityColor(quality);
        if (spriteQuality != null)
        {
            NGUITools.SetActive(spriteQuality.gameObject, true);
            spriteQuality.color = UIUtility.GetQualityColor(quality);
        }
    }


    /// <summary>
    /// Resets every widget RefeshCell can set and drops the data reference, so the parameterless
    /// OnSelfClick and OnCheckChose do nothing for this cell.
    /// </summary>
    public void SetDefault()
    {
        data = null;
        SetLock(false);
        spriteIcon.mainTexture = null;
        HideQuality();
        spriteInvaild.fillAmount = 0;
        if (spriteArrow != null)
        {
            spriteArrow.spriteName = string.Empty;
        }
        countLabel.text = string.Empty;
        cdLabel.text = string.Empty;
        if (chose != null)
        {
            NGUITools.SetActive(chose.gameObject, false);
        }
        if (null != SpritePlayer)
        {
            SpritePlayer.gameObject.SetActive(false);
        }
    }

    void HideQuality()
    {
        if (spriteFore != null)
        {
            NGUITools.SetActive(spriteFore.gameObject, false);
        }
        if (spriteQuality != null)
        {
            NGUITools.SetActive(spriteQuality.gameObject, false);
        }
    }

    void SetLock(bool lk)
    {
        if (spriteLock != null)
        {
            NGUITools.SetActive(spriteLock.gameObject, lk);
        }
    }
}
