// Replaces NGUI's UIDragDropRoot (the NGUI plug-in is not in this build): the object dragged items move
// under while they are dragged.
using UnityEngine;

public class UIDragDropRoot : MonoBehaviour
{
	/// <summary>The enabled drag root, or null.</summary>
	public static Transform root;

	protected void OnEnable() { root = transform; }

	protected void OnDisable() { if (root == transform) root = null; }
}
