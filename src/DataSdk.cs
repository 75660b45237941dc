using UnityEngine;

/// <summary>
/// The client's bridge to the data-reporting SDK: start-up, role reports, pay reports and exit.
/// That SDK is not part of this build: each report is logged, nothing is sent and nothing is paid.
/// It sits on the DataSdk object of the first scene, which becomes instance.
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
        Debug.Log("[DataSdk] init");
    }

    public void USetGameRoleInfo(string ServerID, string ServerName, string GameRoleName, string GameRoleLevel, string GameRoleID, string VipLevel,
        string GameBalance, string PartyName, string RoleCreateTime, bool isCreateRole, bool isLeveUp, int professionId)
    {
        Debug.Log(string.Format("[DataSdk] role {0}: {1} (id {2}) level {3}, vip {4}, server {5}", isCreateRole ? "created" : isLeveUp ? "levelled up" : "entered",
            GameRoleName, GameRoleID, GameRoleLevel, VipLevel, ServerName));
    }

    public void UPay(double Amount, string CpOrderID, int Count, string ExtrasParams, string GoodsID, string GoodsName, string ServerID, string ServerName, string RoleName,
        string RoleLevel, string RoleID, string Level, string GameBalance, string PartyName, string CreateTime, int professionId, string VipLevel)
    {
        Debug.Log(string.Format("[DataSdk] pay: {0} ({1}) for {2} yuan, order {3}, role {4}", GoodsName, GoodsID, Amount, CpOrderID, RoleName));
    }

    public void UExit()
    {
        Debug.Log("[DataSdk] exit");
    }
}
