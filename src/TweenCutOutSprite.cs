/*
 * Tweens a UISprite's cut-out centre, width and height together by linear interpolation between
 * the from and to values.
 */
using UnityEngine;

/// <summary>
/// Tween cutoutsprite's CutOut, width and height
/// </summary>
[AddComponentMenu("NGUI/Tween/Tween CutOutSprite")]
public class TweenCutOutSprite : UITweener
{
	public Vector2 from;
	public Vector2 to;
	public float fromWidth;
	public float toWidth;
	public float fromHeight;
	public float toHeight;
	
	[HideInInspector]
	public bool worldSpace = false;
	
	UISprite mSprite;
	
	/// <summary>
	/// Each value is from*(1-factor)+to*factor; for example, a width going from 100 to 200 is 125
	/// at factor 0.25. The sprite is fetched lazily, and nothing changes if the object has none.
	/// </summary>
	protected override void OnUpdate (float factor, bool isFinished)
	{
		if (null == mSprite)
		{
			mSprite = GetComponent<UISprite>();
		}
		if (null != mSprite)
		{
			mSprite.cutCenterX = from.x * (1f - factor) + to.x * factor;
			mSprite.cutCenterY = from.y * (1f - factor) + to.y * factor;
			mSprite.cutWidth = fromWidth * (1f - factor) + toWidth * factor;
			mSprite.cutHeight = fromHeight * (1f - factor) + toHeight * factor;
		}
	}
	
	/// <summary>
	/// Tweens from the sprite's current cut values to the given ones. A duration of zero or less
	/// jumps straight to the end and disables the component.
	/// </summary>
	public static TweenCutOutSprite Begin (GameObject go, float duration, Vector2 pos, float width, float height)
	{
		TweenCutOutSprite comp = UITweener.Begin<TweenCutOutSprite>(go, duration);
		comp.mSprite = go.GetComponent<UISprite>();
		comp.from = new Vector2(comp.mSprite.cutCenterX, comp.mSprite.cutCenterY);
		comp.to = pos;
		comp.fromWidth = comp.mSprite.cutWidth;
		comp.toWidth = width;
		comp.fromHeight = comp.mSprite.cutHeight;
		comp.toHeight = height;
		if (duration <= 0f)
		{
			comp.tweenFactor = 1f;
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
