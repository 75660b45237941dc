// Replaces NGUI's UIAtlas (the NGUI plug-in is not in this build): a sprite sheet's list of sprites. The
// atlas art is not in this build: an atlas here knows its first sprite (blank, unnamed) and the sprites
// that were shown from it, in the order they were first shown.
using System.Collections.Generic;

public class UIAtlas
{
	List<UISpriteData> mSprites = new List<UISpriteData> { new UISpriteData { name = "" } };

	public List<UISpriteData> spriteList { get { return mSprites; } }

	/// <summary>The sprite of that name, or null.</summary>
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		for (int i = 0; i < mSprites.Count; ++i)
			if (mSprites[i].name == name) return mSprites[i];
		return null;
	}

	/// <summary>Records a sprite shown from this atlas.</summary>
	public UISpriteData AddSprite(string name)
	{
		UISpriteData sd = GetSprite(name);
		if (sd == null && !string.IsNullOrEmpty(name))
		{
			sd = new UISpriteData();
			sd.name = name;
			mSprites.Add(sd);
		}
		return sd;
	}
}
