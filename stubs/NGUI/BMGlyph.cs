// Replaces NGUI's BMGlyph (the NGUI plug-in is not in this build): one character of a bitmap font.
public class BMGlyph
{
	public int index;
	public int width;
	public int height;
	public int advance;
}
