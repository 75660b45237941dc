/*
 * A UIGrid that orders its children with MailManager's mail comparison, using the mail info on
 * each child's MailReceiveItem.
 */
using System.Collections.Generic;
using UnityEngine;

public class MailSortGrid : UIGrid
{
	protected override void Sort(List<Transform> list)
	{
		list.Sort(new MailGridCompare());
	}

	private class MailGridCompare : IComparer<Transform>
	{
		public int Compare(Transform x, Transform y)
		{
			// Every child is expected to carry a MailReceiveItem; the comparer only passes both
			// items' CurrentMailInfo through.
			MailReceiveItem component = x.GetComponent<MailReceiveItem>();
			MailReceiveItem component2 = y.GetComponent<MailReceiveItem>();
			return MailManager.Instance.MailCompareFun(component.CurrentMailInfo, component2.CurrentMailInfo);
		}
	}
}
