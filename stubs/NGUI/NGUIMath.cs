// Replaces NGUI's NGUIMath (the NGUI plug-in is not in this build): the bounds of the widgets under a
// transform.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>The bounds of every widget at or under content, in content's own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform content)
	{
		return CalculateRelativeWidgetBounds(content, content);
	}

	/// <summary>The bounds of every widget at or under content, in relativeTo's space; empty at relativeTo's origin when there is none.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		if (content == null || relativeTo == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
		bool any = false;
		Vector3 min = Vector3.zero;
		Vector3 max = Vector3.zero;
		for (int i = 0; i < widgets.Length; ++i)
		{
			UIWidget w = widgets[i];
			Vector3 wMin, wMax;
			w.GetLocalCorners(out wMin, out wMax);
			for (int c = 0; c < 4; ++c)
			{
				Vector3 corner = new Vector3(c < 2 ? wMin.x : wMax.x, (c & 1) == 0 ? wMin.y : wMax.y, 0f);
				Vector3 p = relativeTo.InverseTransformPoint(ToWorld(w.transform, corner));
				if (!any)
				{
					min = p;
					max = p;
					any = true;
				}
				else
				{
					min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
					max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
				}
			}
		}
		if (!any) return new Bounds(Vector3.zero, Vector3.zero);
		return new Bounds((min + max) * 0.5f, max - min);
	}

	/// <summary>A point in t's local space taken to world space, through t and each of its parents.</summary>
	static Vector3 ToWorld(Transform t, Vector3 p)
	{
		for (; t != null; t = t.parent)
		{
			Vector3 s = t.localScale;
			p = t.localRotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z) + t.localPosition;
		}
		return p;
	}
}
