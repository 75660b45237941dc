/*
 * Scrolls the main texture of this renderer's material by time multiplied by speed, wrapping the
 * result into the 0 to 1 range every frame.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {
	public float MainTex_ScrollSpeed_X = 0f;
	public float MainTex_ScrollSpeed_Y = 0.5f;
	void Update() {
		float _uOffset = GetUVValue(Time.time * MainTex_ScrollSpeed_X);
		float _vOffset = GetUVValue(Time.time * MainTex_ScrollSpeed_Y);
		renderer.material.SetTextureOffset("_MainTex", new Vector2(_uOffset, _vOffset));
	}

	/// <summary>
	/// Truncation works toward zero, so 2.3 becomes 0.3 and -1.3 becomes 0.7: (int) gives -1, and
	/// subtracting -2 adds two back.
	/// </summary>
	float GetUVValue(float uv) {
	    if (uv > 0f) {
	        uv -= (int)uv;
		}
		if (uv < 0f) {
		    uv -= (int)uv - 1;
		}
		return uv;
	}
}
