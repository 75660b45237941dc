// Replaces NGUI's SpringPosition (the NGUI plug-in is not in this build): moves its object to target.
// Nothing is animated: at its next Update the object is at the target, the spring switches itself off
// and onFinished runs. mThreshold is public, as this game's copy had it.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace = false;
	public OnFinished onFinished;

	/// <summary>The distance (squared) under which the spring counts as arrived.</summary>
	public float mThreshold = 0f;

	protected void Update()
	{
		if (worldSpace) transform.position = target;
		else transform.localPosition = target;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}
