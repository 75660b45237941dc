namespace LoginDef
{
    /// <summary>
    /// 服务器类别，类别不同，状态也不同，由服务器端下行
    /// </summary>
    public enum ServerType
    {
        Normal,   //普通场景
        New,      //新服
        Advise,   //推荐服务器
    }

    public enum ServerStatus
    {
        /// <summary>
        /// Full is 0, so a default value reads as Full.
        /// </summary>
        Full, //满人
        Busy, //繁忙
        Normal, //正常
        Free,  //空闲
        Service, //维护
        Stop, //停止对外服务
    }


}
