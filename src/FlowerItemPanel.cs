/*
 * Shows one flower entry in a grid cell and reports it when chosen. Init finds the child widgets
 * and subscribes to the toggle, so it must run before SetFlowerItemInfo. SetFlowerItemInfo stores
 * the owning panel and the flower, looks up its Item, and fills icon, charm, quality colours and
 * name. When the toggle turns on, the stored flower and Item go back to the owning panel.
 */
using UnityEngine;

/// <summary>
/// One selectable flower entry in the give-flower grid.
/// </summary>
public class FlowerItemPanel : PanelBase
{
    private const string iconTexturePath = "1_Icon";
    private const string charmLabelPath = "3_Charm";
    private const string qualitySpritePath = "4_Fore";
    private const string flowerNameLabelPath = "5_FlowerName";

    private UIToggle toggleButton;

    private GiveFlowerPanel flowerPanel;
    private FlowerItem curFlowerBase;
    private Item flowerItemBase;

    private UITexture iconTexture;
    private UILabel charmLabel;
    private UISprite qualitySprite;
    private UILabel flowerNameLabel;

    public override void Init()
    {
        try
        {
            base.Init();
            toggleButton = GetComponent<UIToggle>();
            // onChange fires when the toggle turns on and when it turns off. The handler reacts
            // only to on.
            EventDelegate.Add(toggleButton.onChange, OnToggleButtonClick);

            iconTexture = AddSubObject<UITexture>(iconTexturePath);
            charmLabel = AddSubObject<UILabel>(charmLabelPath);
            qualitySprite = AddSubObject<UISprite>(qualitySpritePath);
            flowerNameLabel = AddSubObject<UILabel>(flowerNameLabelPath);
        }
        catch (UnityException ex)
        {
            // Only UnityException is caught here. Any other exception from the lookups still
            // propagates to the caller.
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void SetFlowerItemInfo(GiveFlowerPanel flowerPanel, FlowerItem itemInfo)
    {
        this.flowerPanel = flowerPanel;
        this.curFlowerBase = itemInfo;

        Item itemBase = Config.GetItem(itemInfo.itemId);
        if (itemBase == null)
        {
            LogManager.Log("鲜花表对应的物体表为空", LogType.Log);
            // With no Item, only the charm and name are written, so the icon and colours keep
            // whatever an earlier call set. A later click then reports a null Item.
            this.flowerItemBase = null;
            charmLabel.text = "+" + itemInfo.charmValue;
            flowerNameLabel.text = itemInfo.name;
            return;
        }
        this.flowerItemBase = itemBase;

        iconTexture.mainTexture = ItemHelper.GetIconTexture(itemBase);
        // A charmValue of 5 shows "+5".
        charmLabel.text = "+" + itemInfo.charmValue;
        qualitySprite.color = UIUtility.GetQualityColor(itemBase.quality);
        flowerNameLabel.color = UIUtility.GetQualityColor(itemBase.quality);
        flowerNameLabel.text = itemInfo.name;
    }

    /// <summary>
    /// Passing false leaves the toggle as it is rather than clearing it.
    /// </summary>
    public void SetFirstItemClick(bool bSelect)
    {
        if (bSelect)
        {
            // Turning the toggle on when it was off raises onChange, so the first item is also
            // reported to the panel.
            toggleButton.value = true;
        }
    }

    private void OnToggleButtonClick()
    {
        if (UIToggle.current.value)
        {
            flowerPanel.OnOneFlowerItemClick(curFlowerBase, flowerItemBase);
        }
    }
}
