/*
 * One row in a list of titles. It shows a title's name, points, attributes, way to obtain it and
 * time limit, with buttons to equip or remove it. Init caches the child widgets and wires the
 * buttons and the row's toggle. SetTitleItemInfo then fills everything from a table entry, given
 * either directly or through a TitleData. Selecting the row calls the handler set by
 * SetClickHandle, and the attribute text shows only once the height tween has finished opening.
 */
using UnityEngine;
using SHJXCORE;
using selnero;

/// <summary>
/// 称号物体类
/// </summary>
public class TitleItem : PanelBase
{
    /// <summary>
    /// 点击回调
    /// </summary>
    public delegate void ItemClickHandle(TitleItem item);

    private const string mName = "BaseInfo/Name";
    private const string mNameIcon = "BaseInfo/Texture";
    private const string mPoint = "BaseInfo/Point";
    private const string mNotObtain = "BaseInfo/NotObtain";
    private const string mPutOnBtn = "BaseInfo/PutOnBtn";
    private const string mTakeOffBtn = "BaseInfo/TakeOffBtn";

    private const string mTweenRoot = "Tween";
    private const string mContent = "Tween/Content";
    private const string mPositiveAttr1 = "Tween/Content/Positive/Attr1";
    private const string mPositiveAttr2 = "Tween/Content/Positive/Attr2";
    private const string mPassiveAttr1 = "Tween/Content/Passive/Attr1";
    private const string mPassiveAttr2 = "Tween/Content/Passive/Attr2";
    private const string mObtainWay = "Tween/Content/Obtain/Label";
    private const string mLimit = "Tween/Content/Limit/Label";

    private UILabel nameLabel;
    private UITexture nameIcon;
    private UILabel pointLabel;
    private UILabel notObtainLabel;
    private UIImageButton putOnButton;
    private UIImageButton takeOffButton;

    private TweenHeight tweenHeight;
    private Transform attrTextRoot;
    private UILabel positiveAttr1Label;
    private UILabel positiveAttr2Label;
    private UILabel passiveAttr1Label;
    private UILabel passiveAttr2Label;
    private UILabel obtainLabel;
    private UILabel timeLimitLabel;

    private ItemClickHandle clickHandle;
    private UIToggle toggleBtn;
    /// <summary>
    /// Set only by the TitleData overload of SetTitleItemInfo; it stays null when the row is filled
    /// from a table entry alone.
    /// </summary>
    public TitleData titleData { get; set; }    // 对应称号数据
    /// <summary>
    /// The table entry the equip and remove buttons act on; until SetTitleItemInfo runs it is null,
    /// and both buttons do nothing.
    /// </summary>
    public TitleDefine titleTbl { get; set; }   // 对应称号表格

    public override void Init()
    {
        // Only UnityException is caught and logged; exceptions of other types pass through to the
        // caller.
        try
        {
            base.Init();

            // components.
            nameLabel = this.AddSubObject<UILabel>(mName);
            nameIcon = this.AddSubObject<UITexture>(mNameIcon);
            pointLabel = this.AddSubObject<UILabel>(mPoint);
            notObtainLabel = this.AddSubObject<UILabel>(mNotObtain);
            putOnButton = this.AddSubObject<UIImageButton>(mPutOnBtn);
            // Assigning with = replaces any earlier click handler on the button instead of adding
            // to it.
            UIEventListener.Get(putOnButton.gameObject).onClick = OnPutOnClick;

            takeOffButton = this.AddSubObject<UIImageButton>(mTakeOffBtn);
            UIEventListener.Get(takeOffButton.gameObject).onClick = OnTakeOffClick;

            tweenHeight = this.AddSubObject<TweenHeight>(mTweenRoot);
            attrTextRoot = this.AddSubObject<Transform>(mContent);
            positiveAttr1Label = this.AddSubObject<UILabel>(mPositiveAttr1);
            positiveAttr2Label = this.AddSubObject<UILabel>(mPositiveAttr2);
            passiveAttr1Label = this.AddSubObject<UILabel>(mPassiveAttr1);
            passiveAttr2Label = this.AddSubObject<UILabel>(mPassiveAttr2);
            obtainLabel = this.AddSubObject<UILabel>(mObtainWay);
            timeLimitLabel = this.AddSubObject<UILabel>(mLimit);
            toggleBtn = this.GetComponent<UIToggle>();
            // The toggle sits on this row's own GameObject, and its onChange drives
            // OnCurItemClick.
            EventDelegate.Add(toggleBtn.onChange, OnCurItemClick);

            // default.
            NGUITools.SetActive(notObtainLabel.gameObject, false);
            NGUITools.SetActive(putOnButton.gameObject, false);
            NGUITools.SetActive(takeOffButton.gameObject, false);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString());
        }
    }

    /// <summary>
    /// 设置相应数据（静态）
    /// </summary>
    /// <param name="bc">精灵</param>
    /// <param name="titleInfo">称号数据</param>
    /// <param name="titleName">称号名</param>
    /// <param name="owned">玩家是否已拥有</param>
    public void SetTitleItemInfo(SpritePlayer bc, TitleDefine titleInfo, string titleName, bool owned)
    {
        try
        {
            titleTbl = titleInfo;
            TitleManager.SetTitleNameStyle(PersonControl.Instance, PersonControl.Instance.careerId, titleInfo.id, owned,
                nameLabel, nameIcon);
            // The point value gets a leading plus, so 50 becomes "+50".
            pointLabel.text = "+" + titleInfo.point;
            // Both buttons are hidden first, so an unowned title shows only the not-obtained
            // label.
            NGUITools.SetActive(notObtainLabel.gameObject, !owned);
            NGUITools.SetActive(putOnButton.gameObject, false);
            NGUITools.SetActive(takeOffButton.gameObject, false);

            if (owned)
            {
                int titleId = PersonControl.Instance.titleID;
                // An owned title shows exactly one button: take off when it is the player's
                // current title, put on otherwise. Example: with current title 12, row 12 shows
                // take off and row 15 shows put on.
                NGUITools.SetActive(putOnButton.gameObject, (titleInfo.id != titleId));
                NGUITools.SetActive(takeOffButton.gameObject, (titleInfo.id == titleId));
            }

            // Each label gets one attribute text; the bool picks the positive or passive set and
            // the last argument picks its first or second entry.
            positiveAttr1Label.text = TitleManager.Instance.GetTitleAttrText(titleInfo.id, true, 1);
            positiveAttr2Label.text = TitleManager.Instance.GetTitleAttrText(titleInfo.id, true, 2);
            passiveAttr1Label.text = TitleManager.Instance.GetTitleAttrText(titleInfo.id, false, 1);
            passiveAttr2Label.text = TitleManager.Instance.GetTitleAttrText(titleInfo.id, false, 2);
            obtainLabel.text = titleInfo.recvPath;
            timeLimitLabel.text = TitleManager.Instance.GetTitleTimeLimitText(titleInfo.id, owned);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString());
        }
    }

    /// <summary>
    /// 设置相应数据（动态）
    /// </summary>
    /// <param name="bc">精灵</param>
    /// <param name="titleInfo">称号数据</param>
    /// <param name="titleName">称号名</param>
    /// <param name="owned">玩家是否已拥有</param>
    public void SetTitleItemInfo(SpritePlayer bc, TitleData titleInfo, string titleName, bool owned)
    {
        try
        {
            titleData = titleInfo;
            // Stores the dynamic data first, then reuses the table overload with its table entry,
            // so both properties end up set.
            SetTitleItemInfo(bc, titleData.tbl, titleName, owned);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString());
        }
    }

    /// <summary>
    /// 是否处于点击状态
    /// </summary>
    public void SetToggleState(bool clicked)
    {
        if (null != toggleBtn)
        {
            toggleBtn.value = clicked;
        }
    }

    /// <summary>
    /// 设置点击回调
    /// </summary>
    /// <param name="callBack"></param>
    public void SetClickHandle(ItemClickHandle callBack)
    {
        clickHandle = callBack;
    }

    private void OnCurItemClick()
    {
        // Only a change into the selected state calls the handler; deselecting does nothing.
        if (null != toggleBtn && toggleBtn.value)
        {// 只有点击高亮时，才扩展
            if (null != clickHandle)
            {
                clickHandle(this);
            }
        }
        else
        {
        }
    }

    private void OnPutOnClick(GameObject btn)
    {
        if (null != titleTbl)
        {
            // Equipping sends this row's table id; the button states are not changed here.
            TitleManager.Instance.EquipTitle(titleTbl.id);
        }
    }

    private void OnTakeOffClick(GameObject btn)
    {
        if (null != titleTbl)
        {
            // Taking off sends no id, but still requires a table entry to be set.
            TitleManager.Instance.TakeOffTitle();
        }
    }

    public void OnTweenFinishForward()
    {
        // The attribute content is visible only after the forward tween finishes and is hidden
        // again when the backward tween ends.
        attrTextRoot.gameObject.SetActive(true);
    }

    public void OnTweenFinishBackward()
    {
        attrTextRoot.gameObject.SetActive(false);
    }
};
