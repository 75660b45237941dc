// Replaces NGUI's UIGrid (the NGUI plug-in is not in this build): it places its active children in
// cells of a fixed size, row by row, sorted when asked. Sort can be overridden; a subclass that
// overrides it sorts with it.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public delegate void OnReposition();

	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement = Arrangement.Horizontal;

	/// <summary>Cells per row (per column when vertical); 0 for one line.</summary>
	public int maxPerLine = 0;

	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>Sort the children by name (or by an overriding Sort) before placing them.</summary>
	public bool sorted = false;

	/// <summary>Leave inactive children out.</summary>
	public bool hideInactive = true;

	/// <summary>Called after each Reposition.</summary>
	public OnReposition onReposition;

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

	/// <summary>The children to lay out, in child order: the active ones, or all when hideInactive is off.</summary>
	protected List<Transform> GetChildList()
	{
		Transform t = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (!hideInactive || (child != null && child.gameObject.activeSelf)) list.Add(child);
		}
		return list;
	}

	/// <summary>Sorts the children before they are placed; by name here.</summary>
	protected virtual void Sort(List<Transform> list)
	{
		list.Sort(delegate (Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });
	}

	/// <summary>True when the children are to be sorted: sorted is set, or a subclass overrides Sort.</summary>
	protected bool sortsChildren
	{
		get
		{
			if (sorted) return true;
			System.Reflection.MethodInfo mi = GetType().GetMethod("Sort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null, new System.Type[] { typeof(List<Transform>) }, null);
			return mi != null && mi.DeclaringType != typeof(UIGrid);
		}
	}

	/// <summary>Places the children now and calls onReposition.</summary>
	public virtual void Reposition()
	{
		mReposition = false;
		List<Transform> list = GetChildList();
		if (sortsChildren) Sort(list);

		int x = 0;
		int y = 0;
		for (int i = 0; i < list.Count; ++i)
		{
			Transform t = list[i];
			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ?
				new Vector3(cellWidth * x, -cellHeight * y, depth) :
				new Vector3(cellWidth * y, -cellHeight * x, depth);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}

		if (onReposition != null) onReposition();
	}
}
