// Replaces NGUI's BMFont (the NGUI plug-in is not in this build): a bitmap font's glyph table.
public class BMFont
{
	/// <summary>The size the glyphs were made at.</summary>
	public int charSize = 20;

	/// <summary>
	/// The glyph of the character, or null where the font has none. The font art is not in this build,
	/// so every font is a blank placeholder: it has a glyph for every printable character and none for
	/// control characters or lone surrogates.
	/// </summary>
	public BMGlyph GetGlyph(int index)
	{
		if (index < 0 || index > char.MaxValue) return null;
		char ch = (char)index;
		if (char.IsControl(ch) || char.IsSurrogate(ch)) return null;
		BMGlyph glyph = new BMGlyph();
		glyph.index = index;
		glyph.advance = NGUIText.IsWide(ch) ? charSize : charSize / 2;
		glyph.width = glyph.advance;
		glyph.height = charSize;
		return glyph;
	}
}
