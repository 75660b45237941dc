// Replaces NGUI's SpinWithMouse (the NGUI plug-in is not in this build): a sideways drag on its object
// turns the target (or the object itself) about the vertical axis.
using UnityEngine;

public class SpinWithMouse : MonoBehaviour
{
	public Transform target;
	public float speed = 1f;

	protected void OnDrag(Vector2 delta)
	{
		Transform t = target != null ? target : transform;
		t.Rotate(new Vector3(0f, -0.5f * delta.x * speed, 0f));
	}
}
