/*
 * One entry in a list of fabao forms. SetItemInfo fills the level, name and icon, marks the entry
 * as owned or not, and sets the show and select marks. SetShowFlag and SetSelectFlag act only on a
 * change; when switched on, each reports this item to FabaoShowPanel.Instance, and selecting also
 * sends the item's FabaoBase to that panel's attribute area. Clicking selects the item, and
 * RefreshCurrentShowItem marks it shown when the ids match.
 */
using UnityEngine;

public class FabaoShowItem : PanelBase
{
    private const string levelLabelPath = "LevelLabel";
    private const string nameLabelPath = "NameLabel";
    private const string showMarkPath = "ShowMark";
    private const string selectSpritePath = "SelectedIcon";
    private const string fabaoIconPath = "FabaoIcon";
    private const string notOwnPath = "NotOwn";

    private FabaoBase mFabaoBaseInfo;
    /// <summary>
    /// These mirror the visible marks and start out false.
    /// </summary>
    private bool bShowFlag = false;
    private bool bSelectFlag = false;
    private UISprite fabaoIcon;
    private UILabel  levelLabel;
    private UILabel  nameLabel;
    private UISprite showMarkSprite;
    private UISprite selectSprite;
    private UISprite notOwnSprite;

    public override void Init()
    {
        try
        {
            base.Init();
            fabaoIcon = this.AddSubObject<UISprite>(fabaoIconPath);
            levelLabel = this.AddSubObject<UILabel>(levelLabelPath);
            nameLabel = this.AddSubObject<UILabel>(nameLabelPath);
            showMarkSprite = this.AddSubObject<UISprite>(showMarkPath);
            selectSprite = this.AddSubObject<UISprite>(selectSpritePath);
            notOwnSprite = this.AddSubObject<UISprite>(notOwnPath);
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void SetItemInfo(FabaoBase fabaoBase, bool bSelected = false)
    {
        try
        {
            mFabaoBaseInfo = fabaoBase;
            levelLabel.text = string.Format(Config.GetDictionary(301422)._CN, fabaoBase.fabaoLevel);
            bool bShow = fabaoBase.id == PersonControl.Instance.FabaoInfo.ShowId;

            // Each flag is first set to the opposite value, so the following Set call always sees
            // a change and applies the mark. With bShow true, for example, the flag becomes false,
            // then SetShowFlag(true) activates the mark and registers the item.
            this.bShowFlag = !bShow;
            this.SetShowFlag(bShow);

            this.bSelectFlag = !bSelected;
            this.SetSelectFlag(bSelected);

            // Ownership follows id order: a current FabaoId of 1005 owns 1003 but not 1007.
            bool iOwn = PersonControl.Instance.FabaoInfo.FabaoId >= fabaoBase.id;
            NGUITools.SetActive(notOwnSprite.gameObject, !iOwn);
            fabaoIcon.spriteName = fabaoBase.iconName;
            fabaoIcon.color = iOwn ? Color.white : Color.black;
            fabaoIcon.MakePixelPerfect();
            // An unowned name is wrapped in a configured colour tag closed by "[-]". An owned name
            // uses the fixed colour (210, 206, 82) / 255.
            nameLabel.text = iOwn?  fabaoBase.fabaoName : Config.GetDictionary(9015)._CN + fabaoBase.fabaoName + "[-]";
            nameLabel.color = iOwn ? new Color(210f/255, 206f/255, 82f/255f) : Color.white;
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void SetShowFlag(bool bShow)
    {
        try
        {
            // Returns early without a change, so repeated calls do not notify the panel again.
            if (bShowFlag != bShow)
            {
                bShowFlag = bShow;
                NGUITools.SetActive(showMarkSprite.gameObject, bShow);
                if (bShow)
                {
                    FabaoShowPanel.Instance.SetCurrentShowItem(this);
                }
            }
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public void SetSelectFlag(bool bSel)
    {
        try
        {
            if (bSelectFlag != bSel)
            {
                bSelectFlag = bSel;
                NGUITools.SetActive(selectSprite.gameObject, bSel);
                if (bSel)
                {
                    FabaoShowPanel.Instance.SetCurrentSelectItem(this);
                    FabaoShowPanel.Instance.SetAttrPartInfo(mFabaoBaseInfo);
                }
            }
        }
        catch(UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.ERROR);
        }
    }

    public FabaoBase GetItemFabaoBase()
    {
        return mFabaoBaseInfo;
    }

    /// <summary>
    /// Marks the item shown only when the id matches, then lets the panel refresh its show button.
    /// </summary>
    public void RefreshCurrentShowItem(int fabaoBaseID)
    {
        if (mFabaoBaseInfo != null && mFabaoBaseInfo.id == fabaoBaseID)
        {
            this.SetShowFlag(true);
            FabaoShowPanel.Instance.RefreshShowBtnStatus();
        }
    }

    /// <summary>
    /// NGUI sends this message on click; SetSelectFlag ignores it when the item is already
    /// selected.
    /// </summary>
    void OnClick()
    {
        this.SetSelectFlag(true);
    }
}
