// Replaces NGUI's UILabel (the NGUI plug-in is not in this build): a widget holding a text. Nothing is
// drawn; the text is laid out (NGUIText) only to size the label and to find the character at a point.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	string mText = "";
	UIFont mFont;
	int mFontSize = 16;
	int mSpacingX = 0;
	int mSpacingY = 0;
	int mMaxLineCount = 0;

	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public bool applyGradient = false;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f, 1f);

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			UpdateHeight();
		}
	}

	/// <summary>The label's font; a label given none uses the blank font.</summary>
	public UIFont bitmapFont
	{
		get { return mFont != null ? mFont : UIFont.blank; }
		set { mFont = value; UpdateHeight(); }
	}

	public int fontSize { get { return mFontSize; } set { mFontSize = value; UpdateHeight(); } }

	public int spacingX { get { return mSpacingX; } set { mSpacingX = value; UpdateHeight(); } }

	public int spacingY { get { return mSpacingY; } set { mSpacingY = value; UpdateHeight(); } }

	/// <summary>The most lines shown; 0 for no limit.</summary>
	public int maxLineCount { get { return mMaxLineCount; } set { mMaxLineCount = value; UpdateHeight(); } }

	int lineHeight { get { return mFontSize + mSpacingY; } }

	/// <summary>The height follows the text: the text wraps at the label's width.</summary>
	void UpdateHeight()
	{
		float printedWidth;
		int lines = NGUIText.Layout(mText, mSpacingX, mFontSize, bitmapFont, mWidth, null, out printedWidth);
		if (lines < 1) lines = 1;
		if (mMaxLineCount > 0 && lines > mMaxLineCount) lines = mMaxLineCount;
		height = lines * lineHeight;
	}

	protected override void OnWidthChanged() { UpdateHeight(); }

	/// <summary>The index in text of the character printed at the world position, or -1.</summary>
	public int GetCharacterIndexAtPosition(Vector3 worldPos)
	{
		if (string.IsNullOrEmpty(mText)) return -1;
		Vector3 local = transform.InverseTransformPoint(worldPos);
		Vector3 min, max;
		GetLocalCorners(out min, out max);
		int line = Mathf.FloorToInt((max.y - local.y) / lineHeight);
		float x = local.x - min.x;
		if (line < 0 || x < 0f) return -1;
		List<NGUIText.Glyph> glyphs = new List<NGUIText.Glyph>();
		float printedWidth;
		NGUIText.Layout(mText, mSpacingX, mFontSize, bitmapFont, mWidth, glyphs, out printedWidth);
		for (int i = 0; i < glyphs.Count; ++i)
		{
			NGUIText.Glyph g = glyphs[i];
			if (g.line == line && x >= g.x && x < g.x + g.width) return g.index;
		}
		return -1;
	}

	/// <summary>The url of the [url=...]...[/url] link printed at the world position, or null.</summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		int index = GetCharacterIndexAtPosition(worldPos);
		if (index < 0) return null;
		int start = mText.LastIndexOf("[url=", index, System.StringComparison.Ordinal);
		if (start < 0) return null;
		int end = mText.LastIndexOf("[/url]", index, System.StringComparison.Ordinal);
		if (end > start) return null;
		int close = mText.IndexOf(']', start);
		if (close < 0 || close > index) return null;
		return mText.Substring(start + 5, close - start - 5);
	}

	/// <summary>Fits the label's box collider to the label's rectangle.</summary>
	public void ResizeCollider()
	{
		BoxCollider box = collider as BoxCollider;
		if (box == null) return;
		Vector3 min, max;
		GetLocalCorners(out min, out max);
		box.center = (min + max) * 0.5f;
		box.size = max - min;
	}
}
