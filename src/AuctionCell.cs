/*
 * Shows one item slot for the auction put-on panel. Awake caches the child widgets and creates a
 * private ItemData. Init fills the slot from an item, or blanks it when given null. A click
 * selects the cell's toggle and passes the cell's ItemData to the handler that Init attached from
 * AuctionPutOnPanel, so Init must run before the first click.
 */
using System;

using HutongGames.PlayMaker.Actions;
using UnityEngine;

public class AuctionCell : MonoBehaviour
{
    private const string mIcon = "Icon";
    private const string mFore = "Fore";
    private const string mQuality = "Quality";
    private const string mLabel = "CountLabel";
    
    /// <summary>
    /// Click callback signature; it receives the cell's own ItemData, not the object that was
    /// passed to Init.
    /// </summary>
    public delegate void OnCellClickHandle(ItemData data);

	// 图片
	private UITexture spriteIcon;
	private UISprite spriteFore;
	private UISprite spriteQuality;
    private UILabel label;
    private UIToggle toggle;
    private OnCellClickHandle onCellClickHandle;
    private ItemData data;

	private void Awake()
	{
		spriteIcon = this.transform.FindChild(mIcon).GetComponent<UITexture>();
		spriteFore = this.transform.FindChild(mFore).GetComponent<UISprite>();
		spriteQuality = this.transform.FindChild(mQuality).GetComponent<UISprite>();
        label = this.transform.FindChild(mLabel).GetComponent<UILabel>();
        toggle = this.transform.GetComponent<UIToggle>();
        // The cell keeps its own ItemData so that Init can copy into it and SetDefaultInfo can
        // reset it in place.
        data = new ItemData();
        data.Reset();
	}

	private void Start()
	{
        UIEventListener.Get(this.gameObject).onClick += OnSelfClick;
	}

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="data"></param>
    public void Init(ItemData data)
    {
        try
        {
            AuctionPutOnPanel panel = UIControl.GetPanel(Panels.AuctionPutOnPanel) as AuctionPutOnPanel;
            // The handler is attached only when UIControl can currently return the put-on panel.
            if (null != panel)
            {
                onCellClickHandle += panel.OnAuctionCellClick;
            }
            if (data == null)
            {
                SetDefaultInfo();
                return;
            }
            // The parameter shadows the field, so this. is needed to copy into the cell's own
            // instance.
            this.data.Init(data);
            Item item = Config.GetItem(data.templateId);
			// When the config has no entry, the data is still copied, but the visuals keep
			// whatever they showed before.
			if (item != null)
			{
				spriteIcon.mainTexture = ItemHelper.GetIconTexture(item);
				spriteFore.gameObject.SetActive(true);
				spriteFore.color = UIUtility.GetQualityColor(item.quality);
				spriteQuality.gameObject.SetActive(true);
				spriteQuality.color = UIUtility.GetQualityColor(item.quality);
                label.text = data.stackCount.ToString();
            }
        }
        catch (Exception ex)
        {
            // Errors are logged with their stack trace rather than thrown, so a failed Init leaves
            // the cell partly filled.
            LogManager.Log("AuctionCell: Init, " + ex.StackTrace, LogType.Error);
        }
    }

    public void SetDefaultInfo()
    {
        data.Reset();
        spriteIcon.mainTexture = null;
        spriteFore.gameObject.SetActive(false);
        spriteQuality.gameObject.SetActive(false);
        label.text = string.Empty;
    }

    public void OnSelfClick(GameObject button)
    {
        if (null != toggle)
        {
            toggle.value = true;
        }
        // Passes the cell's copy, so the handler sees the data as it was after the last Init or
        // reset.
        onCellClickHandle(data);
    }
}
