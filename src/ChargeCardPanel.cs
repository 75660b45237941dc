/*
 * A page of CardItem widgets. Init initialises each child of "Cards" that has a CardItem, ReSetUI
 * hands this page's sub-activities to the cards in order, and Refresh redraws every card.
 */
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class ChargeCardPanel : ChargeBasePanel
{
    private const string mCards = "Cards";
    private List<CardItem> cardList = new List<CardItem>();

    public override void Init()
    {
        Transform cardsTrans = AddSubObject<Transform>(mCards);
        for (int i = 0; i < cardsTrans.childCount; i++)
        {
            CardItem card = cardsTrans.GetChild(i).GetComponent<CardItem>();
            if (card != null)
            {
                card.Init();
                cardList.Add(card);
            }
        }
        base.Init();
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void Refresh()
    {
        base.Refresh();
        for (int i = 0; i < cardList.Count; i++)
        {
            cardList[i].Refresh();
        }
    }

    public override void ReSetUI()
    {
        base.ReSetUI();

        // type is set by setInfo, so this reads the entries for the activity given there.
        List<Msg_SubActivity> subActList = ChargeDataModel.Instance.chargeActInfoDetialList[type];
        if (subActList == null)
            return;
        for (int i = 0; i < subActList.Count; i++)
        {
            // Sub-activities beyond the number of cards are dropped, and cards beyond the list
            // keep whatever activity they held before.
            if (i>= cardList.Count)
            {
                break;
            }
            CardItem card = cardList[i];
            card.SetAct(subActList[i]);
        }
    }
}
