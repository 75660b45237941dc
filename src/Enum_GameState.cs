public enum Enum_GameState
{
    GS_Init,//准备登陆
    GS_Prepare4LoadingScene,//准备加载场景
    GS_Gaming,//主场景
    GS_AskForLogout,//询问退出
    GS_BackLogout_Login,//返回登陆
    GS_BackLogout_SelectRole,//返回角色选择(选择完毕返回角色选择)
    GS_BackLogout_SelectRoleFailed,//返回角色选择(选择失败返回角色选择)
    GS_Quit,//退出游戏
    GS_Waiting,
    /// <summary>
    /// Values are implicit, 0 to 8, and Count is 9. Inserting a state shifts every later value.
    /// </summary>
    Count
}
