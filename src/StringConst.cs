/// <summary>
/// 字符串常量.
/// </summary>
public class StringConst
{
    /// <summary>
    /// Status texts ending in a request to wait belong to startup steps such as the resource
    /// version check, config loading and the network check.
    /// </summary>
    public const string TCheckResVersion = "正在检测资源版本，请稍候";

    public const string TInitConfig = "正在加载配置文件，请稍候";

    public const string LoadLocalDataStr = "正在加载本地数据，请稍候";

    public const string CheckNetStateStr = "正在检查网络连接情况，请稍候";

    public const string NoInternetStr = "无网络";
    
    /// <summary>
    /// CheckInternetStr, CheckInternetSetStr and ChannelInfoMissStr hold identical text asking the
    /// player to check the network and press confirm to continue, so changing one does not change
    /// the others.
    /// </summary>
    public const string CheckInternetStr = "请检查您的网络连接，点击确定后继续游戏";

    public const string InitChannelStr = "正在初始化渠道SDK，请稍候";

    public const string FetchChannelInfoIngStr = "正在获取渠道信息，请稍候";

    public const string FetchChannelStr = "获取渠道信息";

    public const string ChannelInfoExceptionStr = "此时无法获取服务器信息";

    public const string FetchChannelInfoOvertimeStr = "获取渠道信息连接超时，点击确定重新连接";

    public const string FetchChannelInfoErrorStr = "获取渠道信息网络错误，请检查您的网络连接，点击确定后继续游戏";

    public const string NotFoundChannelInfoStr = "未找到渠道信息";
    
    public const string CheckInternetSetStr = "请检查您的网络连接，点击确定后继续游戏";

    public const string ChannelInfoErrorStr = "渠道信息错误";

    public const string ChannelInfoMissStr = "请检查您的网络连接，点击确定后继续游戏";

    public const string CheckVersionIngStr = "正在检查版本号，请稍候";

    public const string UpdateStr = "更新";

    public const string UpdateFailureStr = "更新失败";

    /// <summary>
    /// The embedded \n splits this prompt into two lines: the need to update, then the instruction
    /// to confirm to download the new version.
    /// </summary>
    public const string NeedUpdateGameStr = "您需要更新版本才能继续游戏。\n点击确定下载新版本游戏";

    public const string ResourceUpdateStr = "资源更新中，请稍候";

    public const string FetchServerlistIngStr = "正在获取服务器列表，请稍候";

    public const string FetchServerlistStr = "服务器信息异常";

    public const string ServerInfoExceptionStr = "获取服务器信息异常";

    public const string FetchServerlistOvertimeStr = "获取服务器列表连接超时，请检查您的网络连接，点击确定后继续游戏";

    public const string FetchServerlistErrorStr = "获取服务器列表网络错误，请检查您的网络连接，点击确定后继续游戏";

    public const string NotFoundServerlistStr = "未找到服务器列表，请检查您的网络连接，点击确定后继续游戏";

    public const string ServerContentErrorStr = "服务器内容错误";

    public const string ServerInfoMissStr = "服务器信息丢失，请检查您的网络连接，点击确定后继续游戏";

    public const string FetchNoticeIngStr = "正在获取公告信息，请稍候";

    public const string FetchSystemNoticeStr = "公告信息异常";

    /// <summary>
    /// The system and game notice failure texts tell the player to press confirm to ignore, while
    /// the server list failure texts ask the player to check the network and continue.
    /// </summary>
    public const string SystemNoticeErrorStr = "系统公告信息异常，点击确定忽略";

    public const string FetchSystemNoticeOvertimeStr = "获取系统公告连接超时，点击确定忽略";

    public const string FetchSystemNoticeErrorStr = "获取系统公告网络错误，点击确定忽略";

    public const string FetchGameNoticeStr = "获取游戏公告";

    public const string GameNoticeErrorStr = "公告信息异常";

    public const string FetchGameNoticeOvertimeStr = "获取游戏公告连接超时，点击确定忽略";

    public const string FetchGameNoticeErrorStr = "获取游戏公告网络错误，点击确定忽略";

	public const string InitModulesIngStr = "正在初始化模块，请稍候";

    public const string LoadLoginSceneIngStr = "正在加载登录场景，请稍候";
	
	public const string TableInitIngStr = "正在加载数据，请稍候";

    /// <summary>
    /// TipTitle holds the word for a tip or notice heading.
    /// </summary>
    public const string TipTitle = "提示";

    public const string TipDisConnectCon = "已断开链接，是否重新链接？";

    public const string TipNetTimeOutCon = " 服务器连接超时，请检查网络或稍后重试";

    public const string tipCreateGangCamp = "必须为帮会选择一个阵营";

    /// <summary>
    /// The text states a naming rule of 2 to 6 Chinese characters; this class holds only the
    /// message.
    /// </summary>
    public const string tipCreateGangCon = "请使用2~6个汉字长度字符命名";

    public const string tipYetApplyCon = "已申请过";

    public const string tipDissloveGangCon = "老大你确认解散帮会？";

    public const string tipKickGangCon = "老大？确定将这家伙踢出帮会吗？";

    public const string tipDead = "死亡";

    public const string tipRelive = "是否立即复活";

    public const string tipDeleteFriend = "确定要删除好友吗？";
}
