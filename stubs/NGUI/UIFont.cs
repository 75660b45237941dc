// Replaces NGUI's UIFont (the NGUI plug-in is not in this build): a bitmap font. The font assets are
// not in this build; a font here is its glyph table only (see BMFont.GetGlyph).
public class UIFont
{
	BMFont mFont = new BMFont();

	/// <summary>The font every label uses when none was given to it.</summary>
	public static readonly UIFont blank = new UIFont();

	public BMFont bmFont { get { return mFont; } }
}
