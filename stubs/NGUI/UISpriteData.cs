// Replaces NGUI's UISpriteData (the NGUI plug-in is not in this build): one sprite of an atlas.
public class UISpriteData
{
	public string name = "Sprite";
	public int width = 0;
	public int height = 0;
}
