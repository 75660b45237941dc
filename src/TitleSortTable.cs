/*
 * Orders the table's rows by passing each pair's TitleItem components to TitleManager's comparison
 * function, so the title list follows whatever order that function defines.
 */
using SHJXCORE;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TitleSortTable : UITable
{
    protected override void Sort(List<Transform> list)
    {
        list.Sort(new TitleTableCompare());
    }

    private class TitleTableCompare : IComparer<Transform>
    {
        public int Compare(Transform x, Transform y)
        {
            TitleItem item = x.GetComponent<TitleItem>();
            TitleItem item2 = y.GetComponent<TitleItem>();
            return Singleton<TitleManager>.Instance.TitleItemCompareFunc(item, item2);
        }
    }
}
