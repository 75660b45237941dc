/*
 * Persistent bootstrap: at start it initializes resources and the dynamic map, then spawns a
 * SpriteManagerDriver object; each frame it ticks time, wild bosses and heroes.
 */
using SHJXCORE;
using UnityEngine;

public class main : MonoBehaviour {
	private void Start() {
		DontDestroyOnLoad(this);
		ResourceTree.Init();
		DynamicMap.Inst.Init();
		this.CreateObject<SpriteManagerDriver>();
	}

	private void Update() {
		TimeTool.Inst.Tick();
		Singleton<WildBossMgr>.Instance.Update();
		HeroManager.Inst.Update();
	}

	private GameObject CreateObject<T>() {
		GameObject gameObject = new GameObject();
		gameObject.name = "___" + typeof(T);
		gameObject.AddComponent(typeof(T));
		DontDestroyOnLoad(gameObject);
		return gameObject;
	}
}
