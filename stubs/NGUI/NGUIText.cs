// Replaces NGUI's NGUIText (the NGUI plug-in is not in this build): the text layout NGUI's labels use,
// with its [rrggbb]...[-] markup. Widths come from the font's glyphs scaled to the font size.
using System.Collections.Generic;
using UnityEngine;

public static class NGUIText
{
	/// <summary>One printed character: its index in the text, its line and its place on the line.</summary>
	public struct Glyph
	{
		public int index;
		public int line;
		public float x;
		public float width;
	}

	/// <summary>True for characters printed full width (CJK and full-width forms).</summary>
	public static bool IsWide(char ch)
	{
		return ch >= 0x2E80 && !(ch >= 0xFF61 && ch <= 0xFFDC);
	}

	/// <summary>The length of the markup symbol starting at index (such as "[ff0000]", "[-]", "[url=x]"), or 0.</summary>
	public static int ParseSymbol(string text, int index)
	{
		if (text == null || index >= text.Length || text[index] != '[') return 0;
		int close = text.IndexOf(']', index + 1);
		if (close < 0) return 0;
		string s = text.Substring(index + 1, close - index - 1);
		switch (s)
		{
			case "-": case "b": case "i": case "u": case "s": case "c": case "sub": case "sup":
			case "/b": case "/i": case "/u": case "/s": case "/c": case "/sub": case "/sup": case "/url":
				return close - index + 1;
		}
		if (s.StartsWith("url=")) return close - index + 1;
		if (s.Length == 2 || s.Length == 6 || s.Length == 8)
		{
			for (int i = 0; i < s.Length; ++i)
				if (System.Uri.IsHexDigit(s[i]) == false) return 0;
			return close - index + 1;
		}
		return 0;
	}

	/// <summary>The text without its markup symbols.</summary>
	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
		for (int i = 0; i < text.Length; )
		{
			int len = ParseSymbol(text, i);
			if (len > 0) { i += len; continue; }
			sb.Append(text[i]);
			++i;
		}
		return sb.ToString();
	}

	/// <summary>The printed width of one character, spacing included; 0 where the font has no glyph.</summary>
	public static float GetGlyphWidth(char ch, int spacingX, int fontSize, UIFont font)
	{
		BMFont bm = (font != null ? font : UIFont.blank).bmFont;
		BMGlyph glyph = bm.GetGlyph(ch);
		if (glyph == null) return 0f;
		return (float)glyph.advance * fontSize / bm.charSize + spacingX;
	}

	/// <summary>
	/// Lays the text out in lines: markup is skipped, '\n' starts a line, and a line wraps before a
	/// character that would pass maxWidth (no wrapping when maxWidth is 0). Returns the number of lines.
	/// </summary>
	public static int Layout(string text, int spacingX, int fontSize, UIFont font, float maxWidth, List<Glyph> glyphs, out float printedWidth)
	{
		printedWidth = 0f;
		if (string.IsNullOrEmpty(text)) return 0;
		int line = 0;
		float x = 0f;
		for (int i = 0; i < text.Length; )
		{
			int len = ParseSymbol(text, i);
			if (len > 0) { i += len; continue; }
			char ch = text[i];
			if (ch == '\n')
			{
				++line;
				x = 0f;
				++i;
				continue;
			}
			float w = GetGlyphWidth(ch, spacingX, fontSize, font);
			if (maxWidth > 0f && x > 0f && x + w > maxWidth)
			{
				++line;
				x = 0f;
			}
			if (glyphs != null)
			{
				Glyph g = new Glyph();
				g.index = i;
				g.line = line;
				g.x = x;
				g.width = w;
				glyphs.Add(g);
			}
			x += w;
			if (x > printedWidth) printedWidth = x;
			++i;
		}
		return line + 1;
	}

	/// <summary>The printed size of a chat line: the widest line's width, and lineHeight per line.</summary>
	public static Vector2 CalculatePrintedSizeForChat(string text, int spacingX, int fontSize, int lineHeight, UIFont font)
	{
		float width;
		int lines = Layout(text, spacingX, fontSize, font, 0f, null, out width);
		return new Vector2(width, lines * lineHeight);
	}
}
