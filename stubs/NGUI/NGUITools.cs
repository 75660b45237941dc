// Replaces NGUI's NGUITools (the NGUI plug-in is not in this build): helpers to add, show, hide, layer
// and destroy objects, and to find components in parents. sequenceCamera is this game's addition.
using UnityEngine;

public static class NGUITools
{
	/// <summary>The camera of the running sequence (cut-scene), kept here by the game.</summary>
	public static Camera sequenceCamera;

	/// <summary>Instantiates prefab under parent, at the parent's origin with the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>
	/// Shows or hides the object. Showing it also shows its children, all the way down, where none of an
	/// object's children is shown (a subtree switched off whole comes back whole); hiding it hides the
	/// object alone, which hides its subtree.
	/// </summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		for (int i = 0; i < t.childCount; ++i)
			if (t.GetChild(i).gameObject.activeSelf) return;
		for (int i = 0; i < t.childCount; ++i)
			Activate(t.GetChild(i));
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	/// <summary>True when the object is shown, its parents included.</summary>
	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	/// <summary>Sets the layer of the object and of everything under it.</summary>
	public static void SetLayer(GameObject go, int layer)
	{
		if (go == null) return;
		go.layer = layer;
		SetChildLayer(go.transform, layer);
	}

	/// <summary>Sets the layer of everything under t (not of t itself).</summary>
	public static void SetChildLayer(Transform t, int layer)
	{
		if (t == null) return;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}

	/// <summary>Destroys at the end of the frame; a GameObject leaves its parent at once, so it no longer counts as a child.</summary>
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static void DestroyImmediate(Object obj)
	{
		if (obj != null) Object.DestroyImmediate(obj);
	}

	/// <summary>The nearest T at t or above it, or null.</summary>
	public static T FindInParents<T>(Transform t) where T : Component
	{
		return t != null ? t.GetComponentInParent<T>() : null;
	}

	/// <summary>Tells the widgets at and under the object that their parent changed.</summary>
	public static void MarkParentAsChanged(GameObject go)
	{
		if (go == null) return;
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
		for (int i = 0; i < widgets.Length; ++i) widgets[i].ParentHasChanged();
	}

	/// <summary>
	/// Makes a new UI: "UI Root" (UIRoot and UIPanel) with a child "Camera" (an orthographic camera that
	/// sees only the layer, with a UICamera), all on the layer. Returns the root's panel.
	/// </summary>
	public static UIPanel CreateUI(bool advanced3D, int layer)
	{
		GameObject root = new GameObject("UI Root");
		root.layer = layer;
		root.AddComponent<UIRoot>();
		UIPanel panel = root.AddComponent<UIPanel>();

		GameObject camGo = new GameObject("Camera");
		camGo.layer = layer;
		camGo.transform.parent = root.transform;
		camGo.transform.localPosition = Vector3.zero;
		camGo.transform.localScale = Vector3.one;
		Camera cam = camGo.AddComponent<Camera>();
		cam.orthographic = !advanced3D;
		cam.cullingMask = 1 << layer;
		cam.clearFlags = CameraClearFlags.Depth;
		cam.nearClipPlane = advanced3D ? 0.1f : -10f;
		cam.farClipPlane = advanced3D ? 4000f : 10f;
		camGo.AddComponent<UICamera>();
		return panel;
	}
}
