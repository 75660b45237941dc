using UnityEngine;

/// <summary>
/// The client's bridge to the data-reporting SDK: start-up, role reports, pay reports and exit.
/// That SDK is not part of this build, so nothing is reported and nothing is paid; each call only
/// returns. It sits on the DataSdk object of the first scene, which becomes instance.
/// </summary>
public class DataSdk : MonoBehaviour
{
    public static DataSdk instance;
    /// <summary>
    /// Set when the SDK has signed the player in, so GameManager connects by itself.
    /// </summary>
    public static bool m_bAutoLogin;
    /// <summary>
    /// Whether entering the game has been reported for this login.
    /// </summary>
    public static bool HaveSubmitLoginGame = false;

    void Start()
    {
        if (instance != null)
        {
            Debug.LogError("datasdk重复加载");
            return;
        }

        instance = this;
    }

    public void UInit()
    {
    }

    public void USetGameRoleInfo(string ServerID, string ServerName, string GameRoleName, string GameRoleLevel, string GameRoleID, string VipLevel,
        string GameBalance, string PartyName, string RoleCreateTime, bool isCreateRole, bool isLeveUp, int professionId)
    {
    }

    public void UPay(double Amount, string CpOrderID, int Count, string ExtrasParams, string GoodsID, string GoodsName, string ServerID, string ServerName, string RoleName,
        string RoleLevel, string RoleID, string Level, string GameBalance, string PartyName, string CreateTime, int professionId, string VipLevel)
    {
    }

    public void UExit()
    {
    }
}
