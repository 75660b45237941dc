// Replaces HUDRoot from the HUD Text add-on to NGUI (the add-on is not in this build): marks the object
// floating texts and name boards are placed under.
using UnityEngine;

public class HUDRoot : MonoBehaviour
{
	/// <summary>The HUD root's object, or null.</summary>
	public static GameObject go;

	protected void Awake() { go = gameObject; }

	protected void OnDestroy() { if (go == gameObject) go = null; }
}
