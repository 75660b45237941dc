// Replaces NGUI's UISprite (the NGUI plug-in is not in this build): a widget showing a sprite of an
// atlas by name. Nothing is drawn. Includes this game's additions: grayDegree (0 in colour, 1 grey) and
// the cut-out rectangle (cutCenterX/Y, cutWidth/cutHeight) of its highlight sprite.
using UnityEngine;

public class UISprite : UIWidget
{
	UIAtlas mAtlas = new UIAtlas();
	string mSpriteName = "";
	float mFillAmount = 1f;

	public int grayDegree = 0;

	public float cutCenterX { get; set; }
	public float cutCenterY { get; set; }
	public float cutWidth { get; set; }
	public float cutHeight { get; set; }

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName
	{
		get { return mSpriteName; }
		set
		{
			mSpriteName = value ?? "";
			if (mAtlas != null) mAtlas.AddSprite(mSpriteName);
		}
	}

	/// <summary>The filled part of a filled sprite, 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp(value, 0f, 1f); }
	}

	/// <summary>Sets the widget to the sprite's size where the atlas knows it.</summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sd = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
		if (sd == null || sd.width <= 0 || sd.height <= 0) return;
		width = sd.width;
		height = sd.height;
	}
}
