/*
 * Survives scene loads and forwards each Unity frame to the SpriteManager singleton's Update.
 */
using System;
using SHJXCORE;
using UnityEngine;

public class SpriteManagerDriver : MonoBehaviour {
	private void Start() {
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	private void Update() {
		Singleton<SpriteManager>.Instance.Update();
	}
}
