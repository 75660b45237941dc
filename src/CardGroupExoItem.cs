/*
 * Draws one row of the card-group list: the group name, attribute text from CardManager, the
 * member card names, up to four member icons, and an activate button whose state follows the
 * group's Status. Init registers the four slot sprites and their Fg overlays, and SetInfo fills
 * them from the CardDeck config. Start wires the activate button, which sends the group id to
 * CardManager.ActiveCardGroup. Clicking a member icon opens CardPanel's detail view for that card,
 * parsing the card id that SetInfo wrote into the icon's GameObject name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using selnero.message;

public class CardGroupExoItem : PanelBase
{
    private string mName = "Name";
    private string mCardsName = "CardsName";
    private string mInfo = "Info";
    private string mBtn = "Btn";
    private string mNeeds = "Needs";
    private string mActive = "Active";
    /// <summary>
    /// needs and Fgs are parallel lists indexed by slot, where Fgs[i] is the overlay child of
    /// needs[i].
    /// </summary>
    private List<UISprite> needs = new List<UISprite>();
    private List<Transform> Fgs = new List<Transform>();
    public Msg_CardGroupItem item { get; set; }

    public override void Init()
    {
        AddSubObject<UILabel>(mName);
        AddSubObject<UILabel>(mCardsName);
        AddSubObject<UILabel>(mInfo);
        AddSubObject<UIImageButton>(mBtn);
        AddSubObject<UISprite>(mActive);
        AddSubObject<Transform>(mNeeds);
        // Exactly four slots are created, found at Needs/1 to Needs/4. SetInfo skips any sub card
        // past the fourth.
        for (int i = 0; i < 4; i++)
        {
            UISprite temp = AddSubObject<UISprite>(mNeeds + "/" + (i + 1));
            needs.Add(temp);
            UIEventListener.Get(temp.gameObject).onClick += OnHeadClick;
            Fgs.Add(AddSubObject<Transform>(mNeeds + "/" + (i + 1) + "/Fg"));
        }
    }

    void Start()
    {
        UIImageButton btn = FindSubObject<UIImageButton>(mBtn);
        UIEventListener.Get(btn.gameObject).onClick += OnBtnActiveClick;
    }

    public void SetInfo(Msg_CardGroupItem item)
    {
        this.item = item;
        CardDeck deck = Config.GetCardDeck(item.Id);
        // If the deck config is missing, item is still replaced but every label and slot keeps its
        // previous content.
        if (deck == null)
        {
            return;
        }

        FindSubObject<UILabel>(mName).text = deck.name;
        FindSubObject<UILabel>(mInfo).text = CardManager.Instance._AddAttrByOneGroup(item);
        
        string names = string.Empty;
        int[] cards = deck.subCards;
        for (int i = 0; i < cards.Length; i++)
        {
            if (i >= needs.Count)
            {
                continue;
            }
            // A 0 in subCards marks an empty slot, which is hidden.
            if (cards[i] == 0)
            {
                NGUITools.SetActive(needs[i].gameObject, false);
            }
            else
            {
                CardBase card = Config.GetCardBase(cards[i]);
                if (card == null)
                {
                    // When a card config is missing, its slot keeps its earlier state and its name
                    // is left out of the list.
                    continue;
                }

                names += card.name + ",";
                NGUITools.SetActive(needs[i].gameObject, true);
                needs[i].spriteName = card.icon;
                // Renames the slot to the card id so OnHeadClick can parse it back with int.Parse.
                needs[i].gameObject.name = card.id + string.Empty;

                // Once the group is active, every overlay is hidden. Otherwise an overlay stays
                // visible for each card the player owns no copies of, or that is absent from
                // cardItems.
                if (item.Status == (int)State.Active)
                {
                    NGUITools.SetActive(Fgs[i].gameObject, false);
                }
                else
                {
                    bool b = false;
                    
                    for (int j = 0; j < CardManager.Instance.cardItems.Count; j++)
                    {
                        if (CardManager.Instance.cardItems[j].Id == cards[i])
                        {
                            b = CardManager.Instance.cardItems[j].Num > 0;
                            break;
                        }
                    }
                    NGUITools.SetActive(Fgs[i].gameObject, !b);
                }
            }
        }
        // Strips the trailing comma, so "A,B," becomes "A,B".
        names = names.Substring(0, names.Length - 1);
        FindSubObject<UILabel>(mCardsName).text = names;
        UIImageButton btn = FindSubObject<UIImageButton>(mBtn);
        // Active hides the button and shows the active marker. UnActive shows an enabled button,
        // and CantActive shows the button disabled. Any other Status leaves the button and marker
        // as they were.
        if (item.Status == (int)State.Active)
        {
            NGUITools.SetActive(btn.gameObject, false);
            NGUITools.SetActive(FindSubObject<UISprite>(mActive).gameObject, true);
        }
        else if (item.Status == (int)State.UnActive)
        {
            NGUITools.SetActive(btn.gameObject, true);
            btn.isEnabled = true;
            NGUITools.SetActive(FindSubObject<UISprite>(mActive).gameObject, false);
        }
        else if (item.Status == (int)State.CantActive)
        {
            NGUITools.SetActive(btn.gameObject, true);
            btn.isEnabled = false;
            NGUITools.SetActive(FindSubObject<UISprite>(mActive).gameObject, false);
        }
    }

    private void OnBtnActiveClick(GameObject btn)
    {
        if (item == null)
        {
            return;
        }
        CardManager.Instance.ActiveCardGroup(item.Id);
    }

    private void OnHeadClick(GameObject btn)
    {
        // Only cards present in CardManager.cardItems open the detail view. A clicked id missing
        // from that list does nothing.
        int id = int.Parse(btn.gameObject.name);
        for (int i = 0; i < CardManager.Instance.cardItems.Count; i++)
        {
            if (CardManager.Instance.cardItems[i].Id == id)
            {
                CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
                if (panel != null)
                {
                    panel.ShowDetail(CardManager.Instance.cardItems[i]);
                }
                break;
            }
        }
    }
}
