/*
 * Drives the client's login flow. A QuickSDK login connects to the login server picked from the
 * DataManager server table, and that connection's callback sends a CLLogin carrying the SDK
 * credentials. After a role is chosen, the code either sends CLBeginGame over the open login
 * connection or opens a game-server socket whose callback sends CGInitGame with the stored ticket;
 * ReadyEnterGameScene then hands the init result to the scene manager. The singleton's fields hold
 * shared state: earlier steps fill the server id, role slots, current role index, ticket and login
 * reply, and later callbacks read them. Server grouping, the comma-separated server history and
 * notice gating are built from the server table or kept in DataStorage keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using selnero.message;
using LANVAFEN_CORE.net;
using SHJXCORE;
using quicksdk;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;


public class LoginManager : Singleton<LoginManager>
{
	static public string GameVersion;
	static public string ChannelGameVersion;
	public const int DELETEROLE_KEEP_LEVEL = 20; //删除角色等级
	public const int DELETEROLE_KEEP_TIME = 48; //删除角色冷冻时间
	/// <summary>
	/// Caps both how many server ids one area keeps in serverList and how long the stored server
	/// history may grow.
	/// </summary>
	private const int serverCount = 10; //每页显示的服务器个数
	public enum LoginStat
    {
        None = -1,
        Login,
        Regist,
		QuickLogin,
		QuickRegist,
	}
	/// <summary>
	/// Static delegates bound once to the static callbacks, so the same instances are handed to
	/// NetManager on every connect.
	/// </summary>
	private static LANVAFEN_CORE.net.SocketLogic.ConnectDelegate loginconnect = LoginConnectCallBack;
	private static LANVAFEN_CORE.net.SocketLogic.ConnectDelegate gameconnect = GameConnectCallBack;
	public string refUserName = string.Empty;    //登录界面显示的用户名
	public string refPassword = string.Empty;    //登录界面显示的密码 
    public selnero.message.Enum_LoginType nLoginType;
	public string ServerIp = string.Empty;            // 选择/配置的服务器ip
	public int ServerPort;                           // 选择/配置的服务器端口
	public LoginStat LoginStatus;	  // 登录流程阶段
	public selnero.message.LCLoginRet mLoginRet;			      // 登录消息包
	/// <summary>
	/// Four role slots; CheckHasRole and FindEmptyRole only look at slots 1 to 3, while
	/// GetRoleCreateTime scans all four.
	/// </summary>
	public selnero.message.LCRoleInfoRet[] mRoleInfoList=new LCRoleInfoRet[4];     // 角色信息列表(1为主角色)
    public float[] mRoleDeleteTime = new float[4]; // 角色信息列表的删除时间 ，用于角色删除倒计时的显示
	public int CurRoleIndex = 1;                      // 选择的角色index(原本是0)
    public long accountId;                           // 账户id
	public string mTicket;                           // 通行证
	public bool bValidate;				       // 登录是否有过账号验证

	public int serverId = -1;
	public string serverName = string.Empty;
	public bool mButtonsEnalbed = true;
	public int PlayerID = -1;					//点击角色选择中的角色id
	public static string uid = string.Empty;
	public static string extInfo = string.Empty;
	public static string channel = "brinorel-test";
	public static int _channeId = 1;//渠道id
	public static int loginChannelId = 1;//用于评星 自己的
	public static int moneyType = 0;// 货币类型 对应config环境里datajdxk_yuanbao的type 0:点券 1:平台币
	public static bool bChannelLogined = false;
	public static bool bChannelInited = false;
	public UnityEngine.Camera mainCamera = null;
	public int weaponId = 0;
	public int clothId = 0;
	public int weaponStarLevel = 0;

	/// <summary>
	/// Maps an area id to the ids of its servers, filled once by InitServerList.
	/// </summary>
	public Dictionary<int, ArrayList> serverList = new Dictionary<int, ArrayList>();
	/// <summary>
	/// Ids of servers whose table type is RECOMMAND, in table order.
	/// </summary>
	public ArrayList adviseServerList = new ArrayList();
	private bool bInit = false;
	/// <summary>
	/// Seven status captions, indexed by a SERVERSTATUS value plus one in SetServerLabel.
	/// </summary>
	public string[] serverStatus = 
	{
		Config.GetDictionary(1100)._CN,
		Config.GetDictionary(1101)._CN,
		Config.GetDictionary(1102)._CN,
		Config.GetDictionary(1103)._CN,
		Config.GetDictionary(1104)._CN,
		Config.GetDictionary(1105)._CN,
		Config.GetDictionary(1106)._CN,
	};
	public static int channelId
    {
        get
        {
			return _channeId;
        }
        set
        {
            // Every change of the channel id is logged with its old and new value.
            UnityEngine.Debug.Log(string.Format("ChannelId已修改。之前是 ：{0} ，现在是 ： {1} ", _channeId.ToString() ,value));
            _channeId = value;
        }
    }
	/// <summary>
	/// 开始游戏
	/// </summary>
	public void BeginGameAction(bool bCheckNew = true)
	{
		// With the login connection still open, the begin-game request goes over it and the chosen
		// slot index is saved locally; otherwise a non-empty ticket lets the client open a
		// game-server socket, and GameConnectCallBack sends the init message once that socket
		// reports back.
		if(SingletonObject<NetManager>.Instance.IsConnected(serverType.login))
		{
			CLBeginGame mBeginGame = new CLBeginGame();
			// Reads the role in slot CurRoleIndex, so that slot must be filled before this call.
			mBeginGame.PlayerId = mRoleInfoList[CurRoleIndex].PlayerId;
			PlayerID = mRoleInfoList[CurRoleIndex].PlayerId;
			SingletonObject<NetManager>.Instance.SendToGameServer(mBeginGame);
            UIControl.GetPanel("WaitLoadingPanel").Show();
            DataStorage.GetInstance.SetPlayerInfo(GameDefines.SavedRoleInde, CurRoleIndex);
		}
        else if (mTicket != null && mTicket.Length > 0)
        {
            ConnectGameServer();
        }
	}


	//判断login成功的返回值 进入不同表现的副本剧情
	public bool JudgePlayerGuide()
	{
        // Only acts while the current socket is the game server; both paths return false, and the
        // effect that matters is the first-entry flag.
        if (SingletonObject<NetManager>.Instance.mServerType != serverType.game)
        {
            return false;
        }
		// A role with LastLoginTime 0 counts as entering the game for the first time; an empty
		// slot gives false.
		ValvaLor.SequenceManager.Instance.IsFirstEnterGame = (mRoleInfoList[CurRoleIndex] != null) && (mRoleInfoList[CurRoleIndex].LastLoginTime == 0);

		return false;
	}

	/// <summary>
	/// Consumes the game server's init reply: stores the player data for the scene manager,
	/// persists the role index, then requests the scene with the reply's scene, scene server and
	/// line ids.
	/// </summary>
	public void ReadyEnterGameScene(GCInitGameRet msg)
	{
		SceneManager.Instance.mEnterScenePlayerInfo = msg.Player;
		int sceneId = msg.SceneId;
		DataManager.Instance.WriteToLocalFile("RoleIndex", CurRoleIndex, false);
        DataManager.Instance.UpdateCurRoleInfo();

		UITool.EnterSceneReady(true);
		SceneManager.Instance.EnterTargetSceneById(sceneId, msg.SceneServerId, msg.LineId);
	}

	#region 连接选择服务器

	public static bool ConnectLoginServer(bool bCheckOpenTime = true)
	{
		try
		{			
			// GetServerListId searches from table index 1 and gives -1 when the id is absent, so
			// an unknown serverId falls through to return false.
			int index = Singleton<LoginManager>.Instance.GetServerListId(Singleton<LoginManager>.Instance.serverId);
			if (index > 0)
			{
				DataManager.Serverlist_T server = DataManager.Instance.Serverlist[index];

				// An openTime of 0 or less skips the check; a future open time shows a confirm tip
				// with the date and refuses to connect.
				if(bCheckOpenTime && server.openTime > 0)
				{
					DateTime openTime = TimeUtils.ConvertIntDateTime((double)server.openTime);
					if(openTime.CompareTo(DateTime.Now) > 0)
					{
						string str = String.Format(Config.GetDictionary(1120)._CN,
							openTime.Year, openTime.Month, openTime.Day, openTime.Hour, openTime.Minute, openTime.Second);
						TipsManager.SetTips(TipsSystemType.ConfirmTips, Config.GetDictionary(3031)._CN, str, ConfirmTipsType.Ok_Button);
						return false;
					}
				}

				LogManager.Log("-----------------------ConnectLoginServer: " + server.ip + ": " + server.port);
				SingletonObject<NetManager>.Instance.SetSendMsgEnabled(true);
				// The login callback is registered first and the socket is created afterwards, so
				// this connection's result is delivered to LoginConnectCallBack.
				SingletonObject<NetManager>.Instance.SetConnectCallBack(loginconnect);
				SingletonObject<NetManager>.Instance.CreateSocket(serverType.login,
					server.ip, server.port);
				return true;
			}
		}
		catch (UnityException ex)
		{                                                                  
			LogManager.Log(ex.ToString(), LogType.error);                                                                                                   
		}
		catch (Exception ex)
		{
			LogManager.Log(ex.ToString(), LogType.error);                                                                                                   
		}
		return false;
	}

	public static void DisConnectLoginServer()
	{
		SingletonObject<NetManager>.Instance.Disconnect();
	}

	/// <summary>
	/// Stores the address on the singleton, because the parameterless overload reads ServerIp and
	/// ServerPort from there.
	/// </summary>
	public static void ConnectGameServer(string serverIp, int serverPort)
	{
		Singleton<LoginManager>.Instance.ServerIp = serverIp;
		Singleton<LoginManager>.Instance.ServerPort = serverPort;
		ConnectGameServer();
	}

	public static void ConnectGameServer()
	{
		SingletonObject<NetManager>.Instance.SetSendMsgEnabled(true);
		// Same order as the login connect: the game callback is set, then the game socket is
		// created with the stored address.
		SingletonObject<NetManager>.Instance.SetConnectCallBack(gameconnect);								//action2 el
		SingletonObject<NetManager>.Instance.CreateSocket(serverType.game, 
			Singleton<LoginManager>.Instance.ServerIp, Singleton<LoginManager>.Instance.ServerPort);   //action2 el
	}

	#endregion

	#region 选择服务器连接成功后回调

	/// <summary>
	/// QuickSDK登录成功后连接登录服
	/// </summary>
	public static void OnQuickSDKLoginSucess()
	{
		// The chosen server id is saved and the login stage set only when the connection attempt
		// actually started.
		if (ConnectLoginServer())
        {
			Singleton<LoginManager>.Instance.SaveLoginServerId();
			Singleton<LoginManager>.Instance.LoginStatus = LoginStat.Login;
            UIControl.GetPanel("WaitLoadingPanel").Show();
        }
	}
	static Action aam;
	static void QuickSDKLogin(bool bSuccess, string result)
	{
		try
		{
			// Ignores failed connects and results that arrive while the current socket is not the
			// login server.
			if (bSuccess && SingletonObject<NetManager>.Instance.mServerType == serverType.login)
			{
				LogManager.Log("---->QuickSDKLogin...");
				CLLogin login = new CLLogin();
				login.Mid  = "0";
                login.DeviceModel = "0";
				login.Version = GameVersion;
				// The SDK user id, token, user name and channel type are packed into one JSON
				// string sent as ChannelJson.
				JObject jsonLogin = new JObject();
				jsonLogin["quick_uid"] = quicksdk.QuickEventHandle.mInstance.mLoginUserInfo.uid;
				jsonLogin["quick_token"] = quicksdk.QuickEventHandle.mInstance.mLoginUserInfo.token;
				jsonLogin["quick_username"] = quicksdk.QuickEventHandle.mInstance.mLoginUserInfo.userName;
				jsonLogin["quick_channel"] = quicksdk.QuickSDK.getInstance().channelType().ToString();
				string json = JsonConvert.SerializeObject(jsonLogin);
				login.ChannelJson = json;

				login.AccountId = Singleton<LoginManager>.Instance.accountId;

				login.LoginType = (int)Singleton<LoginManager>.Instance.nLoginType;
				login.DeviceId = "0";

				// SwitchRole is 1 only when the player came back through the select-role logout
				// path.
				login.SwitchRole = SHJXCORE.SingletonObject<GameManager>.Instance.logoutState ==
					GameManager.Enum_BackLogoutState.BackLogout_SelectRole ? 1 : 0;
				login.ChannelId = 100;
				SingletonObject<NetManager>.Instance.SendToGameServer(login);
			}
		}
		catch(UnityException ex)	                                                 //action2 ath                                                                               
		{                                                                            //action2 ath
			LogManager.Log(ex.ToString(), LogType.error);                            //action2 ath
		}
		catch(Exception ex)
		{
			LogManager.Log(ex.ToString(), LogType.error);                            //action2 ath
		}
		return;
	}                                                                                //action2 ath                          
	/// <summary>
	/// Target of loginconnect; it forwards the connect result straight to the QuickSDK login
	/// sender.
	/// </summary>
	public static void LoginConnectCallBack(bool bSuccess, string result)
	{
		QuickSDKLogin(bSuccess, result);
	}                                                                                //action2 ath

	/// <summary>
	/// 选择游戏服往板连接成功后回调
	/// </summary>
	public static void GameConnectCallBack(bool bSuccess, string result)
	{
		// Needs mLoginRet, mTicket and the role in slot CurRoleIndex set before the game socket
		// connects; the first-entry flag is set before the init request goes out.
		if (bSuccess && SingletonObject<NetManager>.Instance.mServerType == serverType.game)
		{
			CGInitGame msg = new CGInitGame();
			msg.PlayerId = Singleton<LoginManager>.Instance.mRoleInfoList[Singleton<LoginManager>.Instance.CurRoleIndex].PlayerId;
			msg.Ticket = Singleton<LoginManager>.Instance.mTicket;
			msg.AccountId = Singleton<LoginManager>.Instance.mLoginRet.AccountId;
			
			Singleton<LoginManager>.Instance.JudgePlayerGuide();
			SingletonObject<NetManager>.Instance.SendToGameServer(msg);
		}
	}

	#endregion

	#region Login

	public void BackToLoginPanel()
	{
		DisConnectLoginServer();
        UIControl.GetPanel("QuickLoginPanel").Show();
	}

	/// <summary>
	/// Slot 0 is not examined; true as soon as any of slots 1 to 3 holds a role.
	/// </summary>
	public bool CheckHasRole()
	{
		for (int i = 1; i < mRoleInfoList.Length; i++)
		{
			if (mRoleInfoList[i] != null)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Returns the first empty slot from 1 to 3, or -1 when all three are taken.
	/// </summary>
	public int FindEmptyRole()
	{
		for (int i = 1; i < mRoleInfoList.Length; i++)
		{
			if (mRoleInfoList[i] == null)
			{
				return i;
			}
		}

		return -1;
	}
	#endregion

	public void SetFloatTips(string str, Color color)
	{
		// The float-tip panel is shown before the tip is set on it; when the panel is missing the
		// tip is still passed to TipsManager.
		FloatWordTipPanel p = UIControl.Instance.PanelManager.GetPanel("FloatWordTipPanel") as FloatWordTipPanel;
		if(null != p)
		{
			p.Show(true);
		}
		TipsManager.SetTips(TipsSystemType.FloatWordTips, str, color);
	}

	public void ShowMainCamera()
	{
		if(null != Singleton<LoginManager>.Instance.mainCamera )
		{
			Singleton<LoginManager>.Instance.mainCamera.enabled = true;
		}
	}

	public void HideMainCamera()
	{
		if (null != Singleton<LoginManager>.Instance.mainCamera)
		{
			Singleton<LoginManager>.Instance.mainCamera.enabled = false;
		}
	}

	/// <summary>
	/// The notice is skipped only when the stored version equals GameVersion and the stored day
	/// flag exists and TimeStamp.IsSameDay accepts it; any missing key or different version shows
	/// it.
	/// </summary>
	public void ShowNoticePanel()
	{
		if (DataStorage.GetInstance.IsHaveKey(GameDefines.NoticeVersion))
		{
			string version = string.Empty;
			DataStorage.GetInstance.GetPlayerInfo(GameDefines.NoticeVersion, ref version);
			if (version.Equals(GameVersion))
			{
				if(DataStorage.GetInstance.IsHaveKey(GameDefines.NoticeFlag))
				{
					int flag = 0;
					DataStorage.GetInstance.GetPlayerInfo(GameDefines.NoticeFlag, ref flag);
                    if (!TimeStamp.IsSameDay(flag))
					{
						UIControl.GetPanel(Panels.NoticePanel).Show();
					}
				}
				else
				{
					UIControl.GetPanel(Panels.NoticePanel).Show();
				}
			}
			else
			{
				UIControl.GetPanel(Panels.NoticePanel).Show();
			}
		}
		else
		{
			UIControl.GetPanel(Panels.NoticePanel).Show();
		}

		// Always records the current version and today's day of year, so a second call on the same
		// day with the same version stays quiet.
		DataStorage.GetInstance.SetPlayerInfo(GameDefines.NoticeVersion, GameVersion, false);
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.NoticeFlag, DateTime.Now.DayOfYear);
	}

	#region ServerList

	public void InitServerList()
	{
		// Built once per singleton; later calls keep the existing grouping.
		if (!bInit)
		{
			bInit = true;
			// Table index 0 is skipped.
			for (int i = 1; i < DataManager.Instance.Serverlist.Length; i++)
			{
				if (serverList.ContainsKey(DataManager.Instance.Serverlist[i].areaId))
				{
					ArrayList serverId = serverList[DataManager.Instance.Serverlist[i].areaId];
					// Once an area's list already holds more than serverCount ids, further servers
					// of that area are skipped with a warning, and continue also keeps them out of
					// adviseServerList.
					if (serverId.Count > serverCount)
					{
						LogManager.Log("Server Count bigger than Max!!", LogType.warn);
						continue;
					}
					serverId.Add(DataManager.Instance.Serverlist[i].id);
				}
				else
				{
					ArrayList serverlist = new ArrayList(serverCount);
					serverlist.Add(DataManager.Instance.Serverlist[i].id);
					serverList.Add(DataManager.Instance.Serverlist[i].areaId, serverlist);
				}	

				if (DataManager.Instance.Serverlist[i].type == (int)SERVERTYPE.RECOMMAND)
				{
					adviseServerList.Add(DataManager.Instance.Serverlist[i].id);
				}
			}

			int serverId2 = 0;
			// A stored server id replaces the default -1 only if it still exists anywhere in the
			// table.
			if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerId, ref serverId2) 
                && CheckServerIdInvaild(serverId2))
			{	
				serverId = serverId2;
			}
		}
	}

    /// <summary>
    /// Keeps the previous and current login server: with ServerId 5 stored and serverId 8,
    /// ServerIdEx becomes 5 and ServerId 8; an equal id writes nothing, and no stored id writes
    /// only ServerId.
    /// </summary>
    public void SaveLoginServerId()
    {
        int savedServerId = 0;
        if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerId, ref savedServerId))
        {
            if (savedServerId == Singleton<LoginManager>.Instance.serverId)
            {
                return ;
            }
            DataStorage.GetInstance.SetPlayerInfo(GameDefines.ServerIdEx, savedServerId);
        }
        DataStorage.GetInstance.SetPlayerInfo(GameDefines.ServerId, Singleton<LoginManager>.Instance.serverId);
    }

	/// <summary>
	/// Returns true when the id is present, searching from index 0, unlike the lookups below that
	/// start at 1.
	/// </summary>
	public bool CheckServerIdInvaild(int serverId)
	{
		for (int i = 0; i < DataManager.Instance.Serverlist.Length; i++)
		{
			if (DataManager.Instance.Serverlist[i].id == serverId)
			{
				return true;
			}
		}
		return false;
	}

	public void SetServerStatus(int serverType, int serverStatus, UISprite sprite)
	{
		switch (serverStatus)
		{
			case (int)SERVERSTATUS.FULL:
				sprite.spriteName = "denglu4_hong_04";
				break;
			case (int)SERVERSTATUS.CROWD:
				sprite.spriteName = "denglu4_huang_04";
				break;
			case (int)SERVERSTATUS.GOOD:
				sprite.spriteName = "denglu4_lan_04";
				break;
			case (int)SERVERSTATUS.FREE:
				sprite.spriteName = "denglu4_lv_04";
				break;
			case (int)SERVERSTATUS.TEST:
			case (int)SERVERSTATUS.DISMANTLE:
				sprite.spriteName = "denglu4_hui_04";
				break;
			// Unlisted statuses get the same sprite as FREE.
			default:
				sprite.spriteName = "denglu4_lv_04";
				break;
		}
	}

	public void SetServerLabel(int serverType, int serverStatus, UILabel label)
	{
		// The status is shifted by one to index the seven captions, so status 0 reads
		// serverStatus[1].
		label.text = Singleton<LoginManager>.Instance.serverStatus[serverStatus + 1];

		switch (serverStatus)
		{
			case (int)SERVERSTATUS.FULL:
				label.color = Color.red;
				break;
			case (int)SERVERSTATUS.CROWD:
				label.color = Color.yellow;
				break;
			case (int)SERVERSTATUS.GOOD:
				label.color = Color.blue;
				break;
			case (int)SERVERSTATUS.FREE:
				label.color = Color.green;
				break;
			case (int)SERVERSTATUS.TEST:
			case (int)SERVERSTATUS.DISMANTLE:
				label.color = Color.gray;
				break;
			// Unlisted statuses keep the label's current color.
			default:
				break;
		}
	}

	/// <summary>
	/// Returns the area of the first table entry from index 1 with this id, or -1.
	/// </summary>
	public int GetAreaId(int serverId)
	{
		for (int i = 1; i < DataManager.Instance.Serverlist.Length; i++)
		{
			if (DataManager.Instance.Serverlist[i].id == serverId)
			{
				return DataManager.Instance.Serverlist[i].areaId;
			}
		}
		return -1;
	}

	//surface server id in id list
	public int GetServerListId(int serverId)
	{
		// Returns the table index, from 1 upward, of the server with this id, or -1 when absent.
		for (int i = 1; i < DataManager.Instance.Serverlist.Length; i++)
		{
			if (DataManager.Instance.Serverlist[i].id == serverId)
			{
				return i;
			}
		}

		return -1;
	}

	/// <summary>
	/// History is a comma-separated id string in DataStorage; an id already present leaves it
	/// untouched.
	/// </summary>
	public void AddHistoryServer(int serverId)
	{
		string hisId = string.Empty;
		StringBuilder sb = new StringBuilder();
		sb.Length = 0;
		DataStorage.GetInstance.GetPlayerInfo(GameDefines.HisServerId, ref hisId);

		if (!string.IsNullOrEmpty(hisId))
		{
			string[] hisIds = hisId.Split(new char[]{','});
			for (int i = 0; i < hisIds.Length; i++)
			{
				// Empty pieces are skipped before conversion; a non-numeric piece makes
				// Convert.ToInt32 throw.
				if (hisIds[i].Length > 0 && Convert.ToInt32(hisIds[i]) == serverId)
				{
					return;
				}
			}

			// A full history overwrites its first entry instead of growing: with ten ids
			// "3,4,...,12", adding 20 gives "20,4,...,12".
			if (hisIds.Length >= serverCount)
			{
				hisIds[0] = serverId + string.Empty;
				for (int i = 0; i < hisIds.Length; i++)
				{
					sb.Append(hisIds[i]).Append(",");
				}

				// Drops the trailing comma left by the join loop.
				hisId = sb.ToString().Substring(0, sb.Length - 1);
			}
			else
			{
				hisId = hisId + "," + serverId;
			}
		}
		else
		{
			sb.Append(serverId);
			hisId = sb.ToString();
		}

		DataStorage.GetInstance.SetPlayerInfo(GameDefines.HisServerId, hisId, false);
	}

	/// <summary>
	/// Rebuilds the history without the given id, so "3,5,7" minus 5 becomes "3,7"; removing the
	/// last id stores an empty string.
	/// </summary>
	public void DelHistoryServer(int serverId)
	{
		string hisId = string.Empty;
		StringBuilder sb = new StringBuilder();
		sb.Length = 0;
		DataStorage.GetInstance.GetPlayerInfo(GameDefines.HisServerId, ref hisId);
		if (!string.IsNullOrEmpty(hisId))
		{
			string[] hisIds = hisId.Split(new char[] { ',' });
			for (int i = 0; i < hisIds.Length; i++)
			{
				if (Convert.ToInt32(hisIds[i]) != serverId)
				{
					sb.Append(hisIds[i]).Append(",");
				}
			}
		}

		hisId = sb.ToString();
		if (!string.IsNullOrEmpty(hisId))
		{
			// Strips the trailing comma added after each kept id.
			hisId = hisId.Substring(0, hisId.Length - 1);
		}
		DataStorage.GetInstance.SetPlayerInfo(GameDefines.HisServerId, hisId, false);
	}

	public string GetHistoryServer()
	{
		string hisId = string.Empty;
		DataStorage.GetInstance.GetPlayerInfo(GameDefines.HisServerId, ref hisId);
		return hisId;
	}
	#endregion

	public void ShowWaitLoginPanel(int num)
	{
		// A count of zero or less only hides both waiting panels.
		if (num <= 0)
		{
			HideWaitLoginPanel();
			return;
		}

		// The generic loading panel is closed first so that only the queue panel with the count
		// remains.
		LoadingWaitPanel loadingWaitPanel = UIControl.GetPanel<LoadingWaitPanel>("WaitLoadingPanel");
		if (null != loadingWaitPanel && loadingWaitPanel.IsShown)
		{
			loadingWaitPanel.Hide(true);
		}

		WaitLoginPanel panel = UIControl.GetPanel(Panels.WaitLoginPanel) as WaitLoginPanel;
		if (null != panel)
		{
			panel.Show(true);
			panel.RefreshInfo(num);
		}
	}

	public void HideWaitLoginPanel()
	{
		LoadingWaitPanel loadingWaitPanel = UIControl.GetPanel<LoadingWaitPanel>("WaitLoadingPanel");
		if (null != loadingWaitPanel && loadingWaitPanel.IsShown)
		{
			loadingWaitPanel.Hide(true);
		}

		WaitLoginPanel panel = UIControl.GetPanel(Panels.WaitLoginPanel) as WaitLoginPanel;
		if (null != panel)
		{
			panel.Hide(true);
		}
	}

	#region SDK

	/// <summary>
	/// 从SDK接收登录的用户信息
	/// </summary>
	public void LoginFromSDK(string uid, string extInfo)
	{
		// Stores the SDK user id and extra info in static fields and shows the id as the login
		// user name.
		LoginManager.uid = uid;
		Singleton<LoginManager>.Instance.refUserName = uid;
		LoginManager.extInfo = extInfo;
	}

	/// <summary>
	/// 登录游戏
	/// </summary>
	public void Login()
	{
		try
		{
            bool bCanLogin = true;

			// The chosen server id is saved before any connection attempt.
			Singleton<LoginManager>.Instance.SaveLoginServerId();

			// The login server is contacted only once the channel SDK is both initialised and
			// logged in; otherwise bCanLogin stays true and the waiting panel is still shown.
			if (bChannelInited && bChannelLogined)
			{
				bCanLogin = ConnectLoginServer();
			}

            if (bCanLogin)
            {
                PanelBase waitLoading = UIControl.GetPanel("WaitLoadingPanel");
                if (null != waitLoading)
                {
                    waitLoading.Show();
                }
            }

			// LoginPanel is shown and QuickLoginPanel hidden whether or not a connection was
			// started.
			if (null != UIControl.Instance.PanelManager.GetPanel("LoginPanel"))
			{
				UIControl.Instance.PanelManager.GetPanel("LoginPanel").Show();
			}

			if (null != UIControl.Instance.PanelManager.GetPanel("QuickLoginPanel"))
			{
				UIControl.Instance.PanelManager.GetPanel("QuickLoginPanel").Hide();
			}
		}
		catch(Exception ex)
		{
			UnityEngine.Debug.LogError(ex);
		}
	}

	public void Logout()
	{
		// The flag is cleared at once, before the player confirms; the SDK logout runs only from
		// the confirm button's delegate.
		DataSdk.HaveSubmitLoginGame = false;
		TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7914)._CN,
			ConfirmTipsType.Cancel_Ok_Button, delegate()
			{
				quicksdk.QuickSDK.getInstance().logout();
			}, null );
	}

	public GameRoleInfo MakeGameRoleInfo(int curIdx)  //actiondata
	{
		//入参检查
		if (curIdx < 0 || curIdx >= mRoleInfoList.Length)
		{
			return null;
		}

		//角色信息有效性检查
		LCRoleInfoRet pLCRoleInfoRet = mRoleInfoList[curIdx];
		if (null == pLCRoleInfoRet)
		{
			return null;
		}

        // Fields with no source here are filled with "0" or empty strings; id, level, creation
        // time and server id are passed as strings.
        GameRoleInfo pGameRoleInfo = new GameRoleInfo()
		                             {  gameRoleBalance = "0",
										gameRoleID = pLCRoleInfoRet.PlayerId.ToString(),
										gameRoleLevel = pLCRoleInfoRet.RoleLevel.ToString(),
										gameRoleName = pLCRoleInfoRet.RoleName,
										partyName = string.Empty,
										serverID = serverId.ToString(),
										serverName = GetServerName(),
		                                vipLevel = "0",
		                                roleCreateTime = pLCRoleInfoRet.CreateRoleTime.ToString(),//该角色创建时间（Unix时间戳）
										gameRoleGender = string.Empty, //角色性别 
										gameRolePower = "0",
										partyId = "0",
										professionId = "0",
										profession = string.Empty,
										partyRoleId = "0",
										partyRoleName = string.Empty,
										friendlist = string.Empty,
		};
        return pGameRoleInfo;
	}

	public string GetServerName()
	{
		// An id missing from the table gives index -1, which the range check turns into an empty
		// name.
		int index = SHJXCORE.Singleton<LoginManager>.Instance.GetServerListId(serverId);
		if(index <0 ||index >= SHJXCORE.Singleton<DataManager>.Instance.Serverlist.Length)
		{
			return string.Empty;
		}
		string name = SHJXCORE.Singleton<DataManager>.Instance.Serverlist[index].name;
		return name;
	}

	public string GetRoleCreateTime(int playerID)
	{
		// Scans all four slots, skipping empty ones, and returns the creation time of the first
		// role with this player id, or an empty string.
		for (int i = 0; i < mRoleInfoList.Length; i ++)
		{
            if (null == mRoleInfoList[i])
            {
                continue ;
            }
			if (mRoleInfoList[i].PlayerId == playerID)
			{
				return mRoleInfoList[i].CreateRoleTime.ToString();
			}
		}

		return string.Empty;
	}
	#endregion
}
