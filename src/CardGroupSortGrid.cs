/*
 * Orders a UIGrid's children by the card on each child's CardInfoItem: larger Num first, then
 * lower quality, then lower Id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;

public class CardgroupSortGrid : UIGrid {
	protected override void Sort(List<Transform> list)
	{
		list.Sort(new MsG_CardGroupCompare());
	}


	private class MsG_CardGroupCompare : IComparer<Transform> {
		public int Compare(Transform x, Transform y)
		{
			var xDetail = x.GetComponent<CardInfoItem>();
		    var yDetail = y.GetComponent<CardInfoItem>();
		    return CardCompare(xDetail.item, yDetail.item);
		}

	    /// <summary>
	    /// Returns 1 when a belongs after b. Example: a.Num 2 and b.Num 5 give 1, so the card with
	    /// count five comes first. With equal Num, quality 3 against 4 gives -1, so the lower
	    /// quality leads. A null item, or a card missing from Config, compares as equal.
	    /// </summary>
	    public int CardCompare(Msg_CardItem a, Msg_CardItem b) {
            if (a == null || b == null) {
                return 0;
            }
            var cardA = Config.GetCardBase(a.Id);
            var cardB = Config.GetCardBase(b.Id);
            if (cardA == null || cardB == null) {
                return 0;
            }
            if (b.Num > a.Num) {
                return 1;
            } else if (b.Num < a.Num) {
                return -1;
            }
            if (cardA.quality > cardB.quality) {
                return 1;
            } else if (cardA.quality < cardB.quality) {
                return -1;
            }
            if (a.Id > b.Id) {
                return 1;
            } else if (a.Id < b.Id) {
                return -1;
            }
            return 0;
        }
	}
}
