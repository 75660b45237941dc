// Replaces NGUI's UIInput (the NGUI plug-in is not in this build): an input field. It holds the typed
// text (value) and shows it in its label (the default text when empty, stars for a password); a change
// runs onChange, Submit runs onSubmit. Typed characters go through onValidate (or Validate) and
// characterLimit. Validate is public, as this game's copy had it.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public enum InputType
	{
		Standard,
		AutoCorrect,
		Password,
	}

	/// <summary>The input that has the focus.</summary>
	static UIInput selection;

	InputType mInputType = InputType.Standard;

	/// <summary>A password shows as stars.</summary>
	public InputType inputType { get { return mInputType; } set { mInputType = value; UpdateLabel(); } }

	/// <summary>The most characters typed; 0 for no limit.</summary>
	public int characterLimit = 0;

	public OnValidate onValidate;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue = "";
	string mDefaultText = "";
	UILabel mLabel;

	/// <summary>The label showing the text: the one on the object or under it.</summary>
	public UILabel label
	{
		get
		{
			if (mLabel == null) mLabel = GetComponentInChildren<UILabel>();
			return mLabel;
		}
	}

	/// <summary>The text shown while the field is empty.</summary>
	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value ?? ""; UpdateLabel(); }
	}

	/// <summary>The text; setting it cuts it to characterLimit and, on a change, runs onChange.</summary>
	public string value
	{
		get { return mValue; }
		set
		{
			string text = value ?? "";
			if (characterLimit > 0 && text.Length > characterLimit) text = text.Substring(0, characterLimit);
			if (text == mValue) return;
			mValue = text;
			UpdateLabel();
			EventDelegate.Execute(onChange);
		}
	}

	/// <summary>Whether the field has the focus.</summary>
	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (value) selection = this;
			else if (selection == this) selection = null;
		}
	}

	/// <summary>The built-in check of one typed character: returns it, or '\0' to refuse it.</summary>
	public char Validate(string text, int pos, char ch)
	{
		return ch;
	}

	/// <summary>Types the text at the end, one character at a time, as a keyboard does.</summary>
	public void Insert(string text)
	{
		if (string.IsNullOrEmpty(text)) return;
		string typed = mValue;
		for (int i = 0; i < text.Length; ++i)
		{
			if (characterLimit > 0 && typed.Length >= characterLimit) break;
			char ch = onValidate != null ? onValidate(typed, typed.Length, text[i]) : Validate(typed, typed.Length, text[i]);
			if (ch != '\0') typed += ch;
		}
		value = typed;
	}

	/// <summary>Runs onSubmit.</summary>
	public void Submit()
	{
		EventDelegate.Execute(onSubmit);
	}

	void UpdateLabel()
	{
		UILabel l = label;
		if (l == null) return;
		if (string.IsNullOrEmpty(mValue)) l.text = mDefaultText;
		else if (mInputType == InputType.Password) l.text = new string('*', mValue.Length);
		else l.text = mValue;
	}
}
