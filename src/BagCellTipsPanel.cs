/*
 * Builds one item's tooltip. Init resolves the child widgets by path and wires the close and share
 * buttons. SetCellTipsLabel then fills the icon, labels and bind text from the item's config row
 * and keeps the ItemData. The chat and speaker buttons reuse that kept data in SetChatData to
 * build an item link, unload the bag and role panels, open chat on the chosen channel and dismiss
 * the tooltip. The close button and OnClick both dismiss through
 * BagTipsManager.OnDestoryTipsObj(true).
 */
using UnityEngine;
using SHJXCORE;
using SqlConfig;

/// <summary>
/// Tooltip panel for one item. It shows name, career, level, type and bind labels, plus a sub-panel
/// that shares the item in general or broadcast chat.
/// </summary>
public class BagCellTipsPanel : PanelBase
{
	
    protected Transform functionBtnRoot;

    protected UIButton closeBtn;

    private UISprite bgSprite;

    /// <summary>
    /// The four chat constants are paths relative to the panel, and the three button paths sit
    /// under the ShowSelectBtn node that chatShowTrans holds.
    /// </summary>
    protected const string mChatShowTrans = "ShowSelectBtn";

    protected const string mChatShowCloseBtn = "ShowSelectBtn/BtnClose";

    protected const string mChatBtn = "ShowSelectBtn/BtnChat";

    protected const string mSpeakerBtn = "ShowSelectBtn/BtnSpeaker";

    protected Transform chatShowTrans;

    protected UIButton chatShowCloseBtn;

    protected UIImageButton chatBtn;

    protected UIImageButton speakerBtn;

    /// <summary>
    /// Set by SetCellTipsLabel and read by SetChatData for the link's template and item ids, so it
    /// must be set before either chat button is used.
    /// </summary>
    private ItemData data;

    /// <summary>
    /// Child paths, registered through AddSubObject in Init and fetched later with FindSubObject.
    /// </summary>
    private const string mPanelBg = "Bg/0_Bg";

    private const string mBg = "ItemIcon/Bg";

    private const string mFore = "ItemIcon/Fore";

    private const string mInvaild = "ItemIcon/Invaild";

    private const string mIcon = "ItemIcon/Icon";

    private const string mQuality = "ItemIcon/Quality";

    private const string mNameLabel = "ItemTitleLabels/NameLabel";

    private const string mCareerTitleLabel = "ItemTitleLabels/0_Career";

    private const string mLevelTitleLabel = "ItemTitleLabels/1_Level";

    private const string mCareerLabel = "ItemTitleLabels/CareerLabel";

    private const string mLevelLabel = "ItemTitleLabels/LevelLabel";

    private const string mTypeLabel = "ItemTitleLabels/TypeLabel";

    private const string mBindLabel = "ItemTitleLabels/BindLabel";

    private const string mFunctionBtnRoot = "FunctionBtnRoot";

    private const string mBtnClose = "BtnClose";
	
    public override void Init()
    {
        functionBtnRoot = AddSubObject<Transform>(mFunctionBtnRoot);
        bgSprite = AddSubObject<UISprite>(mPanelBg);
        // These results are not stored; SetCellTipsLabel fetches each one again with FindSubObject
        // using the same path constant.
        AddSubObject<UISprite>(mBg);
        AddSubObject<UISprite>(mFore);
        AddSubObject<UISprite>(mInvaild);
        AddSubObject<UISprite>(mQuality);
        AddSubObject<UITexture>(mIcon);
        AddSubObject<UILabel>(mNameLabel);
        AddSubObject<UILabel>(mCareerTitleLabel);
        AddSubObject<UILabel>(mLevelTitleLabel);
        AddSubObject<UILabel>(mCareerLabel);
        AddSubObject<UILabel>(mLevelLabel);
        AddSubObject<UILabel>(mTypeLabel);
        AddSubObject<UILabel>(mBindLabel);

        chatShowTrans = AddSubObject<Transform>(mChatShowTrans);
        // The share sub-panel starts hidden.
        NGUITools.SetActive(chatShowTrans.gameObject, false);
        chatShowCloseBtn = AddSubObject<UIButton>(mChatShowCloseBtn);
        // Each button is looked up before its handler is attached, and the three share buttons
        // live under chatShowTrans.
        UIEventListener.Get(chatShowCloseBtn.gameObject).onClick += OnChatShowCloseBtnClick;
        chatBtn = AddSubObject<UIImageButton>(mChatBtn);
        UIEventListener.Get(chatBtn.gameObject).onClick += OnChatBtnClick;
        speakerBtn = AddSubObject<UIImageButton>(mSpeakerBtn);
        UIEventListener.Get(speakerBtn.gameObject).onClick += OnSpeakerBtnClick;
        closeBtn = AddSubObject<UIButton>(mBtnClose);
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
    }

    /// <summary>
    /// Keeps data so the chat buttons can later build the item link. Career or level requirements
    /// the player does not meet are shown in red.
    /// </summary>
    protected virtual void SetCellTipsLabel(ItemData data)
    {
        this.data = data;
        Item item_tbl = Config.GetItem(data.templateId);
        
        if (item_tbl != null)
        {
            // A profession of 0 means any career. For example, profession 0 with careerId 3 takes
            // the match branch, while profession 2 with careerId 3 takes the mismatch branch.
            if (item_tbl.profession != 0 && item_tbl.profession != PersonControl.Instance.careerId)
            {
                OnCellStateMisMatch(item_tbl);
            }
            else
            {
                OnCellStateMatch(item_tbl);
            }
            
            FindSubObject<UILabel>(mNameLabel).text = item_tbl.name;
            // The name is tinted with the quality color that also colors the icon frame and the
            // panel background.
            FindSubObject<UILabel>(mNameLabel).color = UIUtility.GetQualityColor(item_tbl.quality);
            FindSubObject<UILabel>(mCareerLabel).text = item_tbl.professionLimit;

            if (item_tbl.profession != 0 && item_tbl.profession != PersonControl.Instance.careerId)
            {
                FindSubObject<UILabel>(mCareerLabel).color = Color.red;
                FindSubObject<UILabel>(mCareerTitleLabel).color = Color.red;
            }

            FindSubObject<UILabel>(mLevelLabel).text = item_tbl.level.ToString();
            // For example, an item of level 40 with the player at level 35 turns both level labels
            // red, while equal levels leave them as they are.
            if (item_tbl.level > PersonControl.Instance.level)
            {
                FindSubObject<UILabel>(mLevelLabel).color = Color.red;
                FindSubObject<UILabel>(mLevelTitleLabel).color = Color.red;
            }
            FindSubObject<UILabel>(mTypeLabel).text = item_tbl.explain;

            // A template-only item, with itemId <= 0, has no bind state of its own, so it takes
            // the table's default and gets its own label for case 1.
            if (data.itemId <= 0)
            {
                // This writes into the passed ItemData. OnBagCellClickHandle hands tooltips a copy
                // made with Init, so the bag's own entry keeps its value.
                data.bindState = item_tbl.bound;
            }
                
            // A bindState outside 0 to 2 leaves the bind label with whatever text it already had.
            switch (data.bindState)
            {
                case 1:
                    // Case 1 is the only state whose text depends on itemId, and it picks between
                    // two dictionary entries.
                    if (data.itemId <= 0)
                    {
                        FindSubObject<UILabel>(mBindLabel).text = Config.GetDictionary(9310)._CN;
                    }
                    else
                    {
                        FindSubObject<UILabel>(mBindLabel).text = Config.GetDictionary(9309)._CN;
                    }
                    break;
                case 2:
                    FindSubObject<UILabel>(mBindLabel).text = Config.GetDictionary(9311)._CN;
                    break;
                case 0:
                    FindSubObject<UILabel>(mBindLabel).text = Config.GetDictionary(9308)._CN;
                    break;
                default:
                	break;
            }
		}
    }

    private void OnCellStateMatch(Item item_tbl)
    {
        FindSubObject<UITexture>(mIcon).mainTexture = ItemHelper.GetIconTexture(item_tbl);
        FindSubObject<UISprite>(mFore).color = UIUtility.GetQualityColor(item_tbl.quality);
        FindSubObject<UISprite>(mQuality).color = UIUtility.GetQualityColor(item_tbl.quality);
        
        // The background sprite was kept in a field in Init, so it is tinted directly rather than
        // looked up again.
        bgSprite.color = UIUtility.GetQualityColor(item_tbl.quality);
        NGUITools.SetActive(FindSubObject<UISprite>(mInvaild).gameObject, false);
    }

    private void OnCellStateMisMatch(Item item_tbl)
    {
        FindSubObject<UITexture>(mIcon).mainTexture = ItemHelper.GetIconTexture(item_tbl);
        FindSubObject<UISprite>(mFore).color = UIUtility.GetQualityColor(item_tbl.quality);
        FindSubObject<UISprite>(mQuality).color = UIUtility.GetQualityColor(item_tbl.quality);
        bgSprite.color = UIUtility.GetQualityColor(item_tbl.quality);

        NGUITools.SetActive(FindSubObject<UISprite>(mInvaild).gameObject, false);

    }

    private void OnCloseBtnClick(GameObject button)
    {
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    private void OnChatShowCloseBtnClick(GameObject button)
    {
        // Only hides the share sub-panel; the tooltip itself stays open.
        NGUITools.SetActive(chatShowTrans.gameObject, false);
    }

    private void OnChatBtnClick(GameObject button)
    {
        // The world and speaker buttons differ only in the channel value they pass to SetChatData.
        SetChatData((int)selnero.message.Enum_ChatChannelType.WORLD);
    }

    private void OnSpeakerBtnClick(GameObject button)
    {
        SetChatData((int)selnero.message.Enum_ChatChannelType.SPEAKER);
    }

    /// <summary>
    /// Closes the bag and role panels before opening chat, creating the chat panel if it is not
    /// loaded. If the template lookup fails, url stays null and chat opens with no item link.
    /// </summary>
    private void SetChatData(int channelType)
    {
        URLData url = null;

        Item item_tbl = Config.GetItem(data.templateId);
        if ( item_tbl != null )
        {
            url = new URLData();
            // The link text is the item name in square brackets, starting at index 0, and the link
            // carries both the instance id and the template id.
            url.urLContent = "[" + item_tbl.name + "]";
            url.urLGuid = data.itemId;
            url.urlId = data.templateId;
            url.urLStartIndex = 0;
            url.urLType = (int)selnero.message.Enum_ChatUrlType.URLITEM;
        }

        // Each panel is looked up before UnLoad, so a panel that is not loaded is skipped rather
        // than dereferenced.
        if (null != UIControl.GetPanel(Panels.BagPanel))
        {
            UIControl.GetPanel(Panels.BagPanel).UnLoad(Panels.BagPanel);
        }
        if (null != UIControl.GetPanel(Panels.RolePanel))
        {
             UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        }

        ChatPanel chatPanel = UIControl.GetPanel(Panels.ChatPanel) as ChatPanel;
        if (null == chatPanel)
        {
            // InitChatPanel can also return null, and the check below then skips SetDefaultData
            // and Show.
            chatPanel = SHJXCORE.Singleton<IChatManager>.Instance.InitChatPanel();
        }  
        if (null != chatPanel)
        {
            chatPanel.SetDefaultData(url, channelType);
            chatPanel.Show(true);
        }

        // The tooltip is dismissed last, after chat has the link, whether or not a chat panel was
        // found.
        BagTipsManager.Instance.OnDestoryTipsObj(true); 
    }

    private void OnClick()
    {
        // Same dismissal as the close button, with the same true argument.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    public string GetBgName(int quality)
    {
        // Any quality not listed falls back to the same background name as white.
        switch (quality)
        {
            case (int)Enum_ItemQuality.Color_White:
                return "item_tip_bg";
            case (int)Enum_ItemQuality.Color_Blue:
                return "item_tip_bg_blue";
            case (int)Enum_ItemQuality.Color_Red:
                return "item_tip_bg_pur";
            case (int)Enum_ItemQuality.Color_Gold:
                return "item_tip_bg_gld";
            case (int)Enum_ItemQuality.Color_Org:
                return "item_tip_bg_org";
            default:
                return "item_tip_bg";
        }
    }

}
