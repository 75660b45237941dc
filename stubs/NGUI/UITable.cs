// Replaces NGUI's UITable (the NGUI plug-in is not in this build): it places its active children in
// rows and columns sized to their contents, top down, sorted when asked. Sort can be overridden; a subclass that
// overrides it sorts with it.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	/// <summary>Cells per row; 0 for one row.</summary>
	public int columns = 0;

	/// <summary>Sort the children by name (or by an overriding Sort) before placing them.</summary>
	public bool sorted = false;

	/// <summary>Leave inactive children out.</summary>
	public bool hideInactive = true;

	bool mReposition = false;

	/// <summary>Set to lay the children out at the next Update.</summary>
	public bool repositionNow { get { return mReposition; } set { mReposition = value; } }

	protected void Start()
	{
		Reposition();
	}

	protected void Update()
	{
		if (mReposition)
		{
			mReposition = false;
			Reposition();
		}
	}

	/// <summary>Sorts the children before they are placed; by name here.</summary>
	protected virtual void Sort(List<Transform> list)
	{
		list.Sort(delegate (Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });
	}

	bool sortsChildren
	{
		get
		{
			if (sorted) return true;
			System.Reflection.MethodInfo mi = GetType().GetMethod("Sort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null, new System.Type[] { typeof(List<Transform>) }, null);
			return mi != null && mi.DeclaringType != typeof(UITable);
		}
	}

	/// <summary>Places the children now: each column as wide and each row as tall as its largest cell.</summary>
	public void Reposition()
	{
		mReposition = false;
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform child = myTrans.GetChild(i);
			if (!hideInactive || (child != null && child.gameObject.activeSelf)) list.Add(child);
		}
		if (sortsChildren) Sort(list);

		int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
		int rows = list.Count == 0 ? 0 : (list.Count + cols - 1) / cols;
		Bounds[] bounds = new Bounds[list.Count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; ++i)
		{
			bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y);
		}

		float y = 0f;
		for (int r = 0; r < rows; ++r)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
			{
				int i = r * cols + c;
				Bounds b = bounds[i];
				Transform t = list[i];
				float top = b.center.y + b.size.y * 0.5f;
				float left = b.center.x - b.size.x * 0.5f;
				t.localPosition = new Vector3(x - left, -y - top, t.localPosition.z);
				x += colWidth[c];
			}
			y += rowHeight[r];
		}
	}
}
