/*
 * Test harness for NGUI cameras. Start creates a UI root panel and an unparented effect camera.
 * Three OnGUI buttons then set the root's scaling, configure the effect camera under the root, and
 * add a higher-UI camera. The last button also stores all three cameras in UIControl's static
 * fields.
 */
using UnityEngine;

public class InitTest : MonoBehaviour
{
	// since ui only support one camera, this string is used to set ui camera object
	protected const string uiCameraPath = "/UI Root/Camera";
	
	
	private UIPanel rootPanel;
	 
	private GameObject effectCameraObj;

    private Camera effectCamera;
	
		
	// Use this for initialization
	void Start ()
	{
		rootPanel = NGUITools.CreateUI(false, LayerMask.NameToLayer(GameDefines.LayerNGUI));
		// This name lets the uiCameraPath lookup find a child named Camera under this panel.
		rootPanel.name = "UI Root";
		
		// create effect camera
		effectCameraObj = new GameObject("EffectCamera");
		effectCamera = effectCameraObj.AddComponent<Camera>();
	}
	
	void OnGUI()
	{
		if(GUILayout.Button("UI Root"))
		{
			UIRoot uiRoot = rootPanel.gameObject.GetComponent<UIRoot>();
			
			uiRoot.scalingStyle = UIRoot.Scaling.FixedSizeOnMobiles;
			// Screens taller than 640 pixels use 768 as the reference height and others use 640;
			// for example, a 720-pixel screen gets 768 and a 600-pixel screen gets 640.
			uiRoot.manualHeight = Screen.height > 640 ? 768 : 640;
			uiRoot.minimumHeight = Screen.height > 640 ? 768 : 640;
			uiRoot.maximumHeight = 768;
		}
		
		if(GUILayout.Button("Add Effect Camera"))
		{
			effectCameraObj.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
			// The culling mask is a bit mask, so the layer index is shifted into a single bit and
			// the camera draws only the effect layer.
			int layer = 1 << LayerMask.NameToLayer(GameDefines.LayerEffect);
		
			effectCameraObj.transform.parent = rootPanel.transform;
			// Clearing only depth keeps the image from earlier cameras; depth 2 orders this camera
			// after cameras with lower depth.
			effectCamera.clearFlags = CameraClearFlags.Depth; 
			effectCamera.cullingMask = layer;
			effectCamera.orthographic = true;
			effectCamera.orthographicSize = 1f;
			effectCamera.nearClipPlane = -10;
			effectCamera.farClipPlane = 10;
			effectCamera.depth = 2f;
		}
		
		if(GUILayout.Button("add Another UICamera"))
		{
			GameObject otherUICameraObj = new GameObject("OtherUICamera");
			otherUICameraObj.layer = LayerMask.NameToLayer(GameDefines.LayerNGUI);
			int layer = 1 << LayerMask.NameToLayer(GameDefines.LayerHigherUI);
			
			otherUICameraObj.transform.parent = rootPanel.transform;
			Camera otherCamera = otherUICameraObj.AddComponent<Camera>();
			otherCamera.clearFlags = CameraClearFlags.Depth; 
			otherCamera.cullingMask = layer;
			otherCamera.orthographic = true;
			otherCamera.orthographicSize = 1f;
			otherCamera.nearClipPlane = -10;
			otherCamera.farClipPlane = 10;
			// Depth 3 renders after the effect camera's depth 2, so the higher-UI layer appears
			// above the effects.
			otherCamera.depth = 3f;
			
			UICamera uiCamera = otherUICameraObj.AddComponent<UICamera>();
			
			// The UICamera is disabled, so this camera renders but does not handle NGUI input.
			uiCamera.enabled = false;
			
			GameObject obj = Resources.Load<GameObject>("UI/LightPanel");
			if(null != obj)
            {
				// The panel is parented under the effect camera object and is skipped when the
				// prefab is not found.
				NGUITools.AddChild(effectCameraObj,obj);	
			}
		   			
			// and init the "UI/Camera"
			GameObject uiCameraInstanceObj = GameObject.Find (uiCameraPath);
			// A leading slash makes Find match from the scene root only.
			UIControl.CameraUI = uiCameraInstanceObj.GetComponent<Camera>();
            UIControl.CameraUIFx = effectCamera;
			UIControl.CameraHigherUI = otherUICameraObj.GetComponent<Camera>();
			
			UIControl.CameraUI.clearFlags = CameraClearFlags.Depth;
		}
	}
}
