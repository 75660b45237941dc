/*
 * Holds the launch sequence at the network-check step until the device reports some connectivity,
 * then advances it once.
 */
using UnityEngine;

public class CheckNetStatus : MonoBehaviour {

    private bool _inited = false;
	
    void Start ()
    {
        CheckInternetReachable();
		LaunchPanel.SetLaunchTips("正在检查网络连接情况，请稍候");
	}
    
	void Update ()
    {
	    if (_inited)
        {
            if (LaunchMng.CurSection == LaunchMng.LaunchSection.CheckingNetState)
            {
                _inited = false;
                LaunchMng.NextSection(this);
            }
        }
    }

    void CheckInternetReachable()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // Passes itself as the confirm action, so the dialog repeats until a connection
            // appears.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "无网络", "请检查您的网络连接，点击确定后继续游戏", ConfirmTipsType.Ok_Button, CheckInternetReachable);
        }
        else
        {
            _inited = true;
        }
    }
}
