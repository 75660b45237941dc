/*
 * Shows the login queue: the number of players ahead, an estimated wait, and a cancel button. The
 * cancel button sends a cancel-wait request to the game server.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

/// <summary>
/// 等待登录人数等待面板
/// </summary>
public class WaitLoginPanel : PanelBase {
    private const string mLoginWaitTime = "LoginQueue/Time";
    private const string mLoginWaitLabel = "LoginQueue/Label";
    private const string mLoginWaitCancel = "BtnCancel";

    public override void Init() {
        base.Init();
        AddSubObject<UILabel>(mLoginWaitLabel);
        AddSubObject<UILabel>(mLoginWaitTime);
        AddSubObject<UIButton>(mLoginWaitCancel);
    }

    void Start() {
        // Binds the cancel click in Start, after Init has registered the button.
        UIEventListener.Get(FindSubObject<UIButton>(mLoginWaitCancel).gameObject).onClick += OnBtnCancelClick;
    }

    public void RefreshInfo(int num) {
        FindSubObject<UILabel>(mLoginWaitLabel).text = num + string.Empty;

        // Assumes 30 seconds per queued player. For num = 150 that is 4500 s: 1 hour, plus 900 s,
        // which gives 15 minutes. Each number is wrapped in [00FF00]…[-] color tags.
        FindSubObject<UILabel>(mLoginWaitTime).text = "[" + "00FF00" + "]" +
                                                      (num*30/3600) + "[-]" +
                                                      Config.GetDictionary(3028)._CN + "[" + "00FF00" + "]" +
                                                      Mathf.CeilToInt(num*30%3600/60f)
                                                      + "[-]" + Config.GetDictionary(3029)._CN;
    }

    public override void Show(bool active = true) {
        base.Show(active);
    }


    /// <summary>
    /// hide会自动调用
    /// </summary>
    /// <param name="disable"></param>
    public override void Hide(bool disable = true) {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName) {
        base.UnLoad(panelName);
    }


    private void OnBtnCancelClick(GameObject btn) {
        CLCancelWaitLogin req = new CLCancelWaitLogin();

        SingletonObject<NetManager>.Instance.SendToGameServer(req);
    }
}
