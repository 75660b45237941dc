// Replaces UIFollowTarget from the HUD Text add-on to NGUI (the add-on is not in this build): keeps a UI
// object over a 3D target: the target's screen point seen through the UI camera, plus offset (this
// game's addition, in UI units).
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Vector3 offset = Vector3.zero;

	/// <summary>The camera that sees the target; the main camera when not set.</summary>
	public Camera gameCamera;

	/// <summary>The camera that shows the UI; the first UI camera when not set.</summary>
	public Camera uiCamera;

	protected void LateUpdate()
	{
		if (target == null) return;
		Camera game = gameCamera != null ? gameCamera : Camera.main;
		Camera ui = uiCamera != null ? uiCamera : UICamera.mainCamera;
		if (game == null || ui == null) return;
		Vector3 screen = game.WorldToScreenPoint(target.position);
		Vector3 pos = ui.ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0f));
		Transform t = transform;
		t.position = pos;
		Vector3 local = t.localPosition;
		t.localPosition = new Vector3(local.x + offset.x, local.y + offset.y, offset.z);
	}
}
