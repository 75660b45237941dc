// Replaces NGUI's UIEventListener (the NGUI plug-in is not in this build): a component that calls its
// delegates when UICamera's events (OnClick, OnPress, OnDrag ...) reach its object.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	/// <summary>Caller data carried with the listener.</summary>
	public object parameter;

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	protected void OnClick() { if (onClick != null) onClick(gameObject); }
	protected void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	protected void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	/// <summary>The object's listener, added the first time.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
