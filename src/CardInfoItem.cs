/*
 * Draws one card cell: the name with owned count, a half-body texture that is gray when none are
 * owned, the type background and a quality color. Clicking it opens CardPanel's detail view for
 * the card. SetUI stores the item that RefreshNum and OnClick read.
 */
using UnityEngine;
using System;
using selnero.message;
using SHJXCORE;

public class CardInfoItem : PanelBase
{
    private string mName = "Name";
    private string mIcon = "Icon";
    private string mTypeBg = "Type";
    private string mQuality = "Quality";
    public Msg_CardItem item { get; set; }

    public override void Init()
    {
        AddSubObject<UILabel>(mName);
        AddSubObject<UITexture>(mIcon);
        AddSubObject<UISprite>(mTypeBg);
        AddSubObject<UISprite>(mQuality);
    }

    /// <summary>
    /// Returns the icon's GameObject to callers that need the cell's icon object.
    /// </summary>
    public GameObject getIconTrans()
    {
        return FindSubObject<UITexture>(mIcon).gameObject;
    }

    public void SetUI(Msg_CardItem item)
    {
        this.item = item;
        CardBase card = Config.GetCardBase(item.Id);
        if (card == null)
        {
            // When the card config is missing, the new item is kept but the visible fields still
            // show the previous card.
            return;
        }

        FindSubObject<UILabel>(mName).text = card.name + "x" + item.Num;
        UITexture icon = FindSubObject<UITexture>(mIcon);
        icon.grayDegree = item.Num > 0 ? 0 : 1;
        icon.mainTexture = SingletonObject<ResourceManager>.Instance.LoadResourceSync<Texture>(card.halfBodyIcon);
        FindSubObject<UISprite>(mTypeBg).spriteName = CardManager.Instance.cardTypeBgNames[card.cardType - 1];
        FindSubObject<UISprite>(mQuality).color = UIUtility.GetQualityColor(card.quality);
    }

    /// <summary>
    /// Reads Num again from the stored item object, so it needs SetUI to have run first.
    /// </summary>
    public void RefreshNum()
    {
        CardBase card = Config.GetCardBase(item.Id);
        if (card == null)
        {
            return;
        }

        FindSubObject<UILabel>(mName).text = card.name + "x" + item.Num;
    }

    void OnClick()
    {
        if (item == null)
        {
            return;
        }
        CardBase card = Config.GetCardBase(item.Id);
        if (card == null)
        {
            return;
        }

        CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
        if (panel == null)
        {
            return;
        }
        // Opens the detail view only when the item, its card config and the CardPanel all exist.
        panel.ShowDetail(item);
    }
}
