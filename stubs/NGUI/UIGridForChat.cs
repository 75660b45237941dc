// Replaces this game's UIGridForChat, a grid of its NGUI copy (the NGUI plug-in is not in this build):
// chat cells of differing heights, ordered by name and stacked top down, each keeping its own x.
using System.Collections.Generic;
using UnityEngine;

public class UIGridForChat : UIGrid
{
	public override void Reposition()
	{
		List<Transform> list = GetChildList();
		Sort(list);

		float y = 0f;
		for (int i = 0; i < list.Count; ++i)
		{
			Transform t = list[i];
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
			Vector3 pos = t.localPosition;
			t.localPosition = new Vector3(pos.x, y, pos.z);
			y -= b.size.y;
		}

		if (onReposition != null) onReposition();
	}
}
