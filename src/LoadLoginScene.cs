using UnityEngine;
using SHJXCORE;

/// <summary>
/// 加载登陆场景: the last launch step (LaunchMng) and the way back to login from the game
/// (GameManager, LoginModelHandle). LoginScene goes on SceneManager's object, which is kept across
/// loads, so its OnLevelWasLoaded sets up the login UI once GJ_Scene_login is in.
/// </summary>
public class LoadLoginScene : MonoBehaviour
{
    void Start()
    {
        // The launch's tips line is there only during the launch.
        bool launching = LaunchMng.CurSection == LaunchMng.LaunchSection.LoadingLoginScene;
        if (launching)
        {
            LaunchPanel.SetLaunchTips(StringConst.LoadLoginSceneIngStr);
        }
        if (null == SingletonObject<SceneManager>.Instance.GetComponent<LoginScene>())
        {
            SingletonObject<SceneManager>.Instance.gameObject.AddComponent<LoginScene>();
        }
        Application.LoadLevel(GameDefines.LoginSceneName);

        if (launching)
        {
            LaunchMng.NextSection(this);
        }
    }
}
