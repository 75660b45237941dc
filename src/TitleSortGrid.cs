/*
 * Replaces the grid's child ordering with TitleManager.TitleItemCompareFunc, comparing the
 * TitleItem component found on each child transform.
 */
using System.Collections.Generic;
using UnityEngine;

public class TitleSortGrid : UIGrid 
{
    private class TitleGridCompare : IComparer<Transform>
    {
		public int Compare(Transform x, Transform y)
		{
            // Every child must carry a TitleItem for the comparison to read.
            TitleItem xItem = x.GetComponent<TitleItem>();
            TitleItem yItem = y.GetComponent<TitleItem>();

            //1.	已拥有的称号排在未拥有的称号的前面。
            //2.	排序参数低的在最上面
            //3.	排序参数相等的，ID小的居上
            return TitleManager.Instance.TitleItemCompareFunc(xItem, yItem);
		}
    }

    //重载排序方法，这个就是UIGrid中处理哪些孩子该被排列的函数
    protected override void Sort(List<Transform> list)
    {
        //使用自定义的TitleGridCompare类来对孩子进行排序
        list.Sort(new TitleGridCompare());
    }
}
