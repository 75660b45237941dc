/*
 * Builds a local test character without a server. Start hides the UI Root and MoveStick objects.
 * The first Update then adds the player, animation, controller and control components and wires
 * them to PersonControl. The dp field doubles as a done flag, so this setup runs only once.
 */
using UnityEngine;

public class CreatePlayerWithOutNet : MonoBehaviour
{
		
		public Transform targetSpawnPosTrans;
		
		DummyPlayer dp = null;
		
		// Use this for initialization
		void Awake ()
		{
		}
		// Use this for initialization
		void Start ()
		{
			GameObject ngui_root = GameObject.Find ("UI Root");
			if(ngui_root != null)
			{
				ngui_root.SetActive(false);
			}
			
			GameObject ngui_stick = GameObject.Find("MoveStick");
			if(ngui_stick != null)
			{
				ngui_stick.SetActive(false);
			}
		}
	
		
		// Update is called once per frame
		void Update ()
		{
			if (dp == null) {
				// The first child is the model and receives DummyPlayer and AE_Host; the
				// controller and control components go on this object.
				GameObject self = base.gameObject.transform.GetChild (0).gameObject;
				dp = self.AddComponent<DummyPlayer> ();
	            AE_Host aeh = self.AddComponent<AE_Host> ();
		
				CharacterController characterController = gameObject.AddComponent<CharacterController>();
				characterController.radius = 0;
				characterController.center = Vector3.up;
				characterController.height = 2;
				characterController.slopeLimit = 45.0f;
				characterController.stepOffset = 0.3f;
				AIControl aiControl  = gameObject.AddComponent<AIControl>();
				
				// The static instance is assigned before it is configured, so code reading
				// PersonControl.Instance sees this character.
				PersonControl.Instance = gameObject.AddComponent<PersonControl>();
		
		        self.layer = LayerMask.NameToLayer("Model");
				
				// 设置人物相关
				PersonControl.Instance.dummyPlayer = dp;
		        PersonControl.Instance.Init(-1);
				PersonControl.Instance.speed = 5;
				PersonControl.Instance.CharacterType = GameDefines.CharType.PlayerSelf;
				dp.PlayerObj = PersonControl.Instance;
		        PersonControl.Instance.gameObject.name = "角色测试";
				
			}
		}
}
