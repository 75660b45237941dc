/*
 * Switches the game into login mode: Awake destroys the main scene's UI root and clears
 * MainScene.bInit, then after the level loads it sets the login scene type, server list and login
 * UI, unloads any held scene bundle and trims memory.
 */
using UnityEngine;
using System;
using SHJXCORE;

public class LoginScene : MonoBehaviour {

	public static AssetBundle sceneBundle = null;

	void Awake()
	{
		//销毁主场景UIRoot
		if ((UnityEngine.Object)null != UIControl.Instance.UIRootObj)
		{
			UnityEngine.Object.DestroyImmediate(UIControl.Instance.UIRootObj);
		}
		
		MainScene.bInit = false;
	}

	void OnLevelWasLoaded(int level)
	{		
		// 设置当前场景
		SceneManager.Instance.mSceneType = GameDefines.SceneType.ST_LOGIN;
		// 登录服务器消息初始化
		LoginManager.Instance.InitServerList();


		UIControl.Instance.Init(UIControl.UIType.Login);
		// 卸载资源包
		if (null != sceneBundle)
		{
			sceneBundle.Unload(false);
		}

		// 优化
		ResourceManager.Instance.OnMemoryWarning();

    }
}
