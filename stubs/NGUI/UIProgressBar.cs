// Replaces NGUI's UIProgressBar (the NGUI plug-in is not in this build): a value from 0 to 1, in steps
// when numberOfSteps is set; a change runs onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	/// <summary>The number of values the bar can take (0 or 1: any value).</summary>
	public int numberOfSteps = 0;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	protected float mValue = 1f;

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.FloorToInt(mValue * (numberOfSteps - 1) + 0.5f) / (float)(numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float before = this.value;
			mValue = Mathf.Clamp(value, 0f, 1f);
			if (before != this.value) OnValueChanged();
		}
	}

	protected void OnValueChanged()
	{
		EventDelegate.Execute(onChange);
	}
}
