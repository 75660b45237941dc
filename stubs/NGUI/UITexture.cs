// Replaces NGUI's UITexture (the NGUI plug-in is not in this build): a widget showing a texture.
// Nothing is drawn. Includes this game's grayDegree (0 in colour, 1 grey).
using UnityEngine;

public class UITexture : UIWidget
{
	Texture mTexture;
	Rect mRect = new Rect(0f, 0f, 1f, 1f);

	public int grayDegree = 0;

	/// <summary>The texture shown; null shows none.</summary>
	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

	/// <summary>The part of the texture shown, in 0-1 texture coordinates.</summary>
	public Rect uvRect { get { return mRect; } set { mRect = value; } }

	/// <summary>Sets the widget to the texture's size.</summary>
	public override void MakePixelPerfect()
	{
		if (mTexture == null || mTexture.width <= 0 || mTexture.height <= 0) return;
		width = mTexture.width;
		height = mTexture.height;
	}
}
