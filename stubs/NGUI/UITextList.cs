// Replaces NGUI's UITextList (the NGUI plug-in is not in this build): a label showing the last lines
// added to it, one paragraph a line.
using System.Collections.Generic;
using UnityEngine;

public class UITextList : MonoBehaviour
{
	public UILabel textLabel;

	/// <summary>The most paragraphs kept.</summary>
	public int paragraphHistory = 50;

	List<string> mParagraphs = new List<string>();

	UILabel label
	{
		get
		{
			if (textLabel == null) textLabel = GetComponent<UILabel>();
			return textLabel;
		}
	}

	public void Clear()
	{
		mParagraphs.Clear();
		UpdateLabel();
	}

	/// <summary>Adds a paragraph at the end, dropping the oldest beyond paragraphHistory.</summary>
	public void Add(string text)
	{
		mParagraphs.Add(text ?? "");
		while (paragraphHistory > 0 && mParagraphs.Count > paragraphHistory) mParagraphs.RemoveAt(0);
		UpdateLabel();
	}

	void UpdateLabel()
	{
		UILabel l = label;
		if (l != null) l.text = string.Join("\n", mParagraphs.ToArray());
	}
}
