/*
 * Sets up the main scene after it loads. Init marks the scene type, builds the main UI and the UI
 * root, then spawns the camera rig and the per-scene effects described by the SceneBase row for
 * the current scene id. InitUIRoot keeps the "UI Root" object across scene loads and rebuilds a
 * single HUD panel under the UI camera. The static hudPanel and proj hold the HUD panel and the
 * caustic projector, whose enabled state starts from RuntimeSettings flags. bInit becomes true
 * only after Init finishes.
 */
using UnityEngine;


public class MainScene : MonoBehaviour
{
	protected const string uiCameraPath = "/UI Root/Camera";

	public	static	UIPanel	hudPanel	= null;
	public	static	Projector	proj = null;

	public static bool bInit = false;
		
	private void InitUIRoot()
	{
		UIControl.Instance.UIRootObj		= GameObject.Find( "UI Root" );
		if( null != UIControl.Instance.UIRootObj )
		{
			// DontDestroyOnLoad keeps the UI root alive when the next scene loads.
			DontDestroyOnLoad( UIControl.Instance.UIRootObj );
		}
		
		MainPanel panel		= UIControl.GetPanel( "MainPanel" ) as MainPanel;
		if( null != panel )
		{
			UIUtility.SwitchUI( true, false ); // 初始化时，隐藏 main panel
		}
		// The GM role flag is cleared first so the btfuli panel opens only once. The panel is
		// created through UIControl.Init when it does not exist yet.
		if (PersonControl.isGMCreateRole)
		{
			PersonControl.isGMCreateRole = false;
			if( null == UIControl.Instance.PanelManager.GetPanel( Panels.btfuliPanel ) )
			{
				UIControl.Instance.Init( UIControl.SecendLevelUIType.btFuliPanel );
			}
            UIControl.Instance.PanelManager.GetPanel(Panels.btfuliPanel).Show(true);
		}

		panel.GetMiniMapInMain().Init();

		GameObject hudRoot	= GameObject.Find( "HUDPanel" );
		if( null != hudRoot )
		{
			// Any HUDPanel left from an earlier load is destroyed immediately, so the one created
			// below is the only object with that name.
			DestroyImmediate( hudRoot );
		}
		Transform cameraTrans	= GameObject.Find( MainScene.uiCameraPath ).transform;
		// The HUD sits under the UI camera on the NGUI layer, 400 units forward, with depth -1.
		GameObject hudTextRoot	= new GameObject( "HUDPanel", typeof( HUDRoot ), typeof( UIPanel ) )
			{
			layer	= LayerMask.NameToLayer( GameDefines.LayerNGUI ),
			transform	=
			{
			parent	= cameraTrans,
			localScale	= Vector3.one,
			localPosition	= new Vector3( 0.0f, 0.0f, 400.0f )
			}
			};
		hudPanel	= hudTextRoot.GetComponent<UIPanel>();
		hudPanel.depth = -1;
		hudPanel.enabled	= RuntimeSettings.ShowHUDtext;
	}
	
	public void Init( )
	{
		SHJXCORE.SingletonObject<SceneManager>.Instance.mSceneType	= GameDefines.SceneType.ST_MAIN;
		
		UIControl.Instance.Init( UIControl.UIType.Main );
		
		InitUIRoot();
		
		SceneBase sceneBase = Config.GetSceneBase ( SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID );
		
		Object cameraObj	= null;
		
		// Scene 11 loads the CameraRoot_City prefab, and every other scene uses CameraRoot.
		if ( SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID == 11) {
			cameraObj = Resources.Load ( "Scene/CameraRoot_City" );
		} else {
			cameraObj = Resources.Load ( "Scene/CameraRoot" );
		}
		
		GameObject camera = Instantiate ( cameraObj ) as GameObject;
		Camera maincamera = camera.GetComponentInChildren<Camera>();
		
		// 初始化不同的场景特效
		if ( !string.IsNullOrEmpty ( sceneBase.caustic ) ) {
			Object caustic = Resources.Load ( sceneBase.caustic );
			GameObject causticgo = Instantiate ( caustic ) as GameObject;
            causticgo.transform.parent = maincamera.transform;
            causticgo.transform.position = Vector3.zero;
            causticgo.transform.localRotation = Quaternion.identity;
            proj = causticgo.GetComponent<Projector>();
            if (null != proj)
            {
                proj.enabled = RuntimeSettings.ShowCaustics;
            }
		}
		// A perturbate value above zero turns the effect on through enablePreturbation. Otherwise
		// the whole Perturbation component is disabled.
		if ( sceneBase.perturbate > 0 ) {
			Perturbation p = maincamera.GetComponent<Perturbation>();
			if( null != p ) {
				p.enablePreturbation = true;
			}
		} else {
			Perturbation p = maincamera.GetComponent<Perturbation>();
			if( null != p ) {
				p.enabled = false;
			}
		}
		
		GameObject pointTransform = new GameObject ( "TransformPointObj" );
		pointTransform.AddComponent<TransformControl>();
		
		// ext1 and ext2 each name both the new GameObject and the component type added to it by
		// name.
		if ( !string.IsNullOrEmpty ( sceneBase.ext1 ) ) {
			GameObject ext1obj = new GameObject ( sceneBase.ext1 );
			ext1obj.AddComponent ( sceneBase.ext1 );
		}
		if ( !string.IsNullOrEmpty ( sceneBase.ext2 ) ) {
			GameObject ext2obj = new GameObject ( sceneBase.ext2 );
			ext2obj.AddComponent ( sceneBase.ext2 );
		}

        // PVP 特殊场景，调整摄像机裁剪范围
        if (GameUtility.IsPVPActivityScene(SHJXCORE.SingletonObject<SceneManager>.Instance.CurrentSceneID)) {
            UnityEngine.Camera.main.nearClipPlane   = 2.0f;
            UnityEngine.Camera.main.farClipPlane    = 80.0f;
        }

		MainPanel panel	= UIControl.GetPanel( "MainPanel" ) as MainPanel;
		if( null != panel )
		{
			panel.ResetSubModule ();
		}

		// Set last, so it stays false while any earlier step is still running or if one throws.
		bInit	= true;
	}
}
