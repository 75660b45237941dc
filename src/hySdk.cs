/*
 * Bridge for a platform SDK whose callback, init, login, logout, role, payment and exit methods
 * all have empty bodies, so calling them does nothing. Start keeps the first instance in the
 * static field and logs an error for any later one, leaving the field on the first.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;


public class hySdk : MonoBehaviour
{
    public static hySdk instance;

    void Awake()
    {

    }
    void Start()
    {
        if (instance != null)
        {
            Debug.LogError("重复加载");
            return;
        }

        instance = this;
    }

    //datasdk回调函数，从安卓代码调起
    public void DataSdkCallBack(string msg)
    {
    }

    public void UInit()
    {
    }

    #region 登录相关接口
    public void ULogin()
    {
    }

    #endregion

    #region 登出相关接口
    public void ULogOut()
    {

    }

    #endregion


    #region 角色相关接口
    // 进入游戏调用角色上报
    public void UEnterGame(string RoleID, string RoleName, string ServerID, string ServerName)
    {
    }
    #endregion

    #region 计费相关接口
    public void UPay(string RoelID, string RoleName, string ServerID, string ServerName, string OrderID, string WaresName, string Price,string ExtParam)
    {
    }
    #endregion

    public void UExit(string RoleID,string RoleName,string ServerID,string ServerName)
    {

    }
}
