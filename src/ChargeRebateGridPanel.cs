/*
 * Grid that orders rebate rows by reward state and price before layout. Items whose RewardState is
 * 1 go to the end and the rest come first; within each group rows are ordered by ascending
 * Payment. Every child must carry a ChargeRebateItem with its SubActivity set, because the
 * comparer reads it from both sides.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChargeRebateGridPanel : UIGrid
{
    public ChargeRebateGridPanel() { }
    
    /// <summary>
    /// Replaces the grid's own ordering with the comparer below.
    /// </summary>
    protected override void Sort(List<Transform> list)
    {
        list.Sort(new ChargeRebateGridCompare());
    }

    class ChargeRebateGridCompare : IComparer<Transform>
    {
        public ChargeRebateGridCompare() { }

        public int Compare(Transform x, Transform y)
        {
            ChargeRebateItem item1 = x.GetComponent<ChargeRebateItem>();
            ChargeRebateItem item2 = y.GetComponent<ChargeRebateItem>();
            // State 1 ranks after any other state; e.g. A (state 0, pay 60), B (state 1, pay 30),
            // C (state 0, pay 6) sort as C, A, B.
            if(item1.SubActivity.RewardState == 1 && item2.SubActivity.RewardState != 1)
            {
                return 1;
            }
            else if(item2.SubActivity.RewardState == 1 && item1.SubActivity.RewardState != 1)
            {
                return -1;
            }

            // Within the same group, lower Payment comes first.
            if(item1.SubActivity.Payment > item2.SubActivity.Payment)
            {
                return 1;
            }
            else if(item1.SubActivity.Payment < item2.SubActivity.Payment)
            {
                return -1;
            }
            else
            {
                // Equal payment gives 0; List.Sort is not stable, so such rows may come out in
                // either order.
                return 0;
            }
        }
    }
}
