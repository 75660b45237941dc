/*
 * A paging button for the auction panel. Init records which direction the button stands for and
 * fills its label from the config dictionary. A click passes that direction to
 * AuctionPanel.OnChangePageBtnClick, which Start subscribes only if the panel is open at that
 * time.
 */
using UnityEngine;

public class AuctionChangePageBtn : MonoBehaviour
{
    private const string mLabel = "1_Label";

    private UILabel label;

    private AuctionDef.PageType pageType;

    public delegate void OnChangePageBtnClick(AuctionDef.PageType pageType);
    private OnChangePageBtnClick onChangePageBtnClick;

    #region Init

    void Awake()
    {
        label = transform.FindChild(mLabel).GetComponent<UILabel>();
    }

    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;

        AuctionPanel panel = UIControl.GetPanel(Panels.AuctionPanel) as AuctionPanel;
        if (null != panel)
        {
            onChangePageBtnClick += panel.OnChangePageBtnClick;
        }
    }
    #endregion

    #region Refresh

    /// <summary>
    /// Page types other than PREPAGE and NEXTPAGE are still stored, but the label text is left
    /// unchanged.
    /// </summary>
    public void Init(AuctionDef.PageType pageType)
    {
        this.pageType = pageType;
        switch (pageType)
        {
            case AuctionDef.PageType.PREPAGE:
                label.text = Config.GetDictionary(3047)._CN;
                break;
            case AuctionDef.PageType.NEXTPAGE:
                label.text = Config.GetDictionary(3048)._CN;
                break;
        }
    }
    #endregion

    #region Clicked

    void OnSelfClick(GameObject button)
    {
        onChangePageBtnClick(pageType);
    }

    #endregion
}
