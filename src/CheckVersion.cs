/*
 * Compares the locally recorded game version with the server version once the launcher reaches the
 * CheckingVersion section. It then either advances the launch or asks the player to download a new
 * full package. Start sets CheckUpdate.Inited, which makes CheckUpdate skip its bundle download.
 * CheckTheVersion clears that flag again when only the later part of the version differs.
 */
using Debug = UnityEngine.Debug;
using WWW = UnityEngine.WWW;

public class CheckVersion : UnityEngine.MonoBehaviour
{
    private bool _inited;

    void Start()
    {
        CheckUpdate.Inited = true;
        LaunchPanel.SetLaunchTips("正在检查版本号，请稍候");
    }

    void Update()
    {
        if (!_inited && LaunchMng.CurSection == LaunchMng.LaunchSection.CheckingVersion)
        {
            _inited = true;
            CheckTheVersion();
        }
    }

    /// <summary>
    /// 检查服务器版本号———不相同则更新，弹出提示
    /// </summary>
    private void CheckTheVersion()
    {
        string versionCode = LoginManager.GameVersion.Substring(0, 7);
        string serverCode = LaunchMng.GameVersion.Substring(0, 7);
        if (versionCode == serverCode)
        {
            LaunchMng.NextSection(this);
        }
        else
        {
            versionCode = versionCode.Substring(0, 4);
            serverCode = serverCode.Substring(0, 4);
            if (versionCode == serverCode)
            {
                LaunchMng.NextSection(this);
                CheckUpdate.Inited = false;
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "更新", "您需要更新版本才能继续游戏。\n点击确定下载新版本游戏",
                    ConfirmTipsType.Ok_Button,
                    delegate { UnityEngine.Application.OpenURL(LaunchMng.DownloadUrl); });
                LogManager.Log(string.Format("全包更新: {0} ===>>> {1}", LoginManager.GameVersion, LaunchMng.GameVersion),
                    LogType.Error);
            }
        }
    }
}
