/*
 * Runs the server picker, which has a "my servers" view fed by the saved history list and a
 * recommended or per-area view. Both views share one grid of 10 server buttons. Init caches
 * children by path, builds the server and history button arrays, and creates one area button per
 * key in LoginManager.serverList. Show picks the starting view based on whether a server id was
 * saved, and fills two latest-server buttons from saved ids. Any selection sets CurrentServerId,
 * and OnBtnOkClick then writes it to LoginManager.serverId and opens QuickLoginPanel. ServerBtn,
 * in the same file, fills each button from the server table and sends its clicks back to this
 * panel by calling OnBtnServerClick.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class SelectServerPanel : PanelBase {
    
    /// <summary>
    /// Child paths below the panel root, used by AddSubObject in Init and by FindSubObject later.
    /// </summary>
    const string mBtnOk             = "ServerRegion/2_BtnOk";
    const string mMyAreaBtn         = "ServerRegion/3_Area/0_MyAreaBtn";
    const string mAdviseAreaBtn     = "ServerRegion/3_Area/1_AdviseAreaBtn";
    const string mAreaScrollView    = "ServerRegion/3_Area/2_SelectArea/Scroll View";
    const string mAreaGrid          = "ServerRegion/3_Area/2_SelectArea/Scroll View/Grid";

    const string mServerLabel       = "ServerRegion/4_Server/0_Label";
    const string mServerGrid        = "ServerRegion/4_Server/1_ServerGrid";

    const string mCurServerBtn      = "ServerRegion/7_MyServer/LatestServer/1_ServerBtn";
    const string mCurServerTips     = "ServerRegion/7_MyServer/LatestServer/1_ServerBtn/Tips";
    const string mCurServerName     = "ServerRegion/7_MyServer/LatestServer/1_ServerBtn/NameLabel";
    const string mCurServerStatus   = "ServerRegion/7_MyServer/LatestServer/1_ServerBtn/Status";

    const string mCurServerBtnEx    = "ServerRegion/7_MyServer/LatestServer/2_ServerBtn";
    const string mCurServerTipsEx   = "ServerRegion/7_MyServer/LatestServer/2_ServerBtn/Tips";
    const string mCurServerNameEx   = "ServerRegion/7_MyServer/LatestServer/2_ServerBtn/NameLabel";
    const string mCurServerStatusEx = "ServerRegion/7_MyServer/LatestServer/2_ServerBtn/Status";



    const string mHistoryServerScrollView = "ServerRegion/7_MyServer/HistoryServer/Scroll View";
    const string mHistoryServerGrid       = "ServerRegion/7_MyServer/HistoryServer/Scroll View/Grid";
    


    /// <summary>
    /// The "my" part and the server part are shown one at a time; each tab handler and
    /// OnBtnAreaClick activates one and hides the other.
    /// </summary>
    const string mServerPart        = "ServerRegion/4_Server";      //服务器的显示方式
    const string mServerStatusPart  = "ServerRegion/6_ServerStatus";//服务器的显示方式
    const string mServerMyPart      = "ServerRegion/7_MyServer";

    /// <summary>
    /// Equals the length of serverBtnArr; the hide loops index serverBtnArr up to this count.
    /// </summary>
    const int ServerCountPerArea = 10;

    ServerBtn[] serverBtnArr = new ServerBtn[10];
    /// <summary>
    /// Area buttons keyed by area id, filled once in AddAreaBtn.
    /// </summary>
    Dictionary<int, AreaBtn> arerDic = new Dictionary<int,AreaBtn>();

    ServerBtn[] hisServerBtnArr = new ServerBtn[10];



    /// <summary>
    /// A value of 0 means no area is chosen. Show and both tab handlers reset it so that
    /// OnBtnAreaClick, which ignores repeat clicks, refills the list even for the previously chosen
    /// area.
    /// </summary>
    private int CurrentAreaId = 0;          //默认的区号
    private int CurrentServerId = 0;        //当前服务器ID

    /// <summary>
    /// These are filled by ref from DataStorage under GameDefines.ServerId and
    /// GameDefines.ServerIdEx; the latest-server buttons select them.
    /// </summary>
    private int HistoryServerId = 0;
    private int HistoryServerIdEx = 0;
    private const int HistoryServerCount = 10;
    /// <summary>
    /// A comma-separated list of server ids from LoginManager.GetHistoryServer, split in
    /// OnBtnMyAreaClick.
    /// </summary>
    private string mHistoryServerStr = string.Empty;

    public override void Init() {
        base.Init();
        AddSubObject<Transform> ( mServerPart );
        AddSubObject<Transform> ( mServerStatusPart );
        AddSubObject<Transform> ( mServerMyPart );

        UIButton bt;
        bt = AddSubObject<UIButton>(mBtnOk);
        UIEventListener.Get(bt.gameObject).onClick += OnBtnOkClick;

        bt = AddSubObject<UIButton>(mAdviseAreaBtn);
        UIEventListener.Get(bt.gameObject).onClick += OnBtnAdviseAreaClick;

        bt = AddSubObject<UIButton>(mMyAreaBtn);
        UIEventListener.Get(bt.gameObject).onClick += OnBtnMyAreaClick;


        //region列表
          AddSubObject<UIScrollView>(mAreaScrollView);
          AddSubObject<UIGrid>(mAreaGrid);

        //server列表
        AddSubObject<UILabel>(mServerLabel);
        AddSubObject<UIGrid>(mServerGrid);
        StringBuilder sb = new StringBuilder();
        sb.Length = 0;
        for (int i = 0; i < serverBtnArr.Length; i++ )
        {
            sb.Length = 0;
            // Produces child paths ending "/0" to "/9", one per slot of serverBtnArr.
            serverBtnArr[i] = AddSubObject<ServerBtn>(sb.Append("ServerRegion/4_Server/1_ServerGrid/" + i).ToString());
        }

        //current server
        bt = AddSubObject<UIButton>(mCurServerBtn);
        UIEventListener.Get(bt.gameObject).onClick += OnCurServerBtnClick;
        AddSubObject<UISprite>(mCurServerTips);
        AddSubObject<UILabel>(mCurServerName);
        AddSubObject<UISprite>(mCurServerStatus);



        //current  ex server
        bt = AddSubObject<UIButton>(mCurServerBtnEx);
        UIEventListener.Get(bt.gameObject).onClick += OnCurServerExBtnClick;
        AddSubObject<UISprite>(mCurServerTipsEx);
        AddSubObject<UILabel>(mCurServerNameEx);
        AddSubObject<UISprite>(mCurServerStatusEx);


        AddSubObject<UIScrollView>(mHistoryServerScrollView);
        AddSubObject<UIGrid>(mHistoryServerGrid);

        //history
        sb.Length = 0;
        for (int i = 0; i < hisServerBtnArr.Length; i++ )
        {
            sb.Length = 0;
            // The history buttons follow the same naming scheme under the history grid.
            hisServerBtnArr[i] = AddSubObject<ServerBtn>(sb.Append("ServerRegion/7_MyServer/HistoryServer/Scroll View/Grid/" + i).ToString());
        }




        // This runs last because it looks up the area grid registered above.
        AddAreaBtn();
    }

    public override void Show(bool enable)
    {
        UIControl.Instance.PanelManager.HideAllPanel(true);
        base.Show(enable);
        // The login background is reshown because HideAllPanel just hid it.
        UIControl.Instance.PanelManager.GetPanel("LoginBg").Show(true);
        // Starts from the current LoginManager.serverId, so pressing OK without choosing keeps
        // that server.
        CurrentServerId = LoginManager.Instance.serverId;
        CurrentAreaId = 0;

        // A saved server id opens the "my" tab, otherwise the recommended tab opens. The toggle is
        // set by hand because the handler is called directly.
        if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerId, ref HistoryServerId))
        {
            OnBtnMyAreaClick(null);
            FindSubObject<UIButton>(mMyAreaBtn).GetComponent<UIToggle>().value = true;
        }
        else
        {
            OnBtnAdviseAreaClick(null);
            FindSubObject<UIButton>(mAdviseAreaBtn).GetComponent<UIToggle>().value = true;
        }

        SetCurServerInfo();
        SetCurServerExInfo();
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    private void OnBtnOkClick(GameObject button)
    {
        // Closes and moves on only when CurrentServerId is 0 or more; otherwise the panel stays
        // open.
        if ( SaveServerId() )
        {
            Hide(true);
            UIControl.Instance.PanelManager.GetPanel("QuickLoginPanel").Show(true);
        }
    }

    //保存服务器id
    private bool SaveServerId()
    {
        //设置当前服务器
        if (CurrentServerId >= 0)
        {
            LoginManager.Instance.serverId = CurrentServerId; 
            return true;
        }
        return false;
    }

    //点击我的服务器按钮
    private void OnBtnMyAreaClick(GameObject button)
    {
        CurrentAreaId = 0;
        NGUITools.SetActive(FindSubObject<Transform>(mServerMyPart).gameObject, true);
        NGUITools.SetActive(FindSubObject<Transform>(mServerPart).gameObject, false);

        int count = 0;
        // The history string is split on commas. The first count buttons are shown and initialised
        // with those ids, and the rest are hidden. For example, "5,3" fills buttons 0 and 1 with
        // servers 5 and 3 and hides buttons 2 to 9.
        mHistoryServerStr = LoginManager.Instance.GetHistoryServer();
        if (!string.IsNullOrEmpty(mHistoryServerStr))
        {
            string[] serverArr = mHistoryServerStr.Split(',');
            count = serverArr.Length;
            for (int i = 0; i < count; i++ )
            {
                if (null != hisServerBtnArr[i])
                {
                    NGUITools.SetActive(hisServerBtnArr[i].gameObject, true);
                    hisServerBtnArr[i].Init(Convert.ToInt32(serverArr[i]));
                }
            }
        }

        for (int i = count; i < hisServerBtnArr.Length; i++)
        {
            NGUITools.SetActive(hisServerBtnArr[i].gameObject, false);
        }

        // Repositioning after the active changes lets the hidden buttons collapse out of the
        // layout, and the scroll view is then reset to its start.
        UIGrid grid = FindSubObject<UIGrid>(mHistoryServerGrid);
        if (null != grid)
        {
            grid.Reposition();
        }

        UIScrollView scrollView = FindSubObject<UIScrollView>(mHistoryServerScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    //点击推荐服务器按钮
    private void OnBtnAdviseAreaClick(GameObject button)
    {
        CurrentAreaId = 0;
        NGUITools.SetActive(FindSubObject<Transform>(mServerMyPart).gameObject, false);
        NGUITools.SetActive(FindSubObject<Transform>(mServerPart).gameObject, true);
        // Only the first 10 recommended ids are shown. The loop that follows hides slots from
        // count up to 10, so with 4 ids slots 4 to 9 are hidden.
        int count = LoginManager.Instance.adviseServerList.Count;
        for (int i = 0; i < count && i < serverBtnArr.Length; i++ )
        {
            if (null != serverBtnArr[i])
            {
                NGUITools.SetActive(serverBtnArr[i].gameObject, true);
                serverBtnArr[i].Init((int)LoginManager.Instance.adviseServerList[i] );
            }
        }

        for (int i = count; i < ServerCountPerArea; i++)
        {
            NGUITools.SetActive(serverBtnArr[i].gameObject, false);
        }

        // The server label is cleared, and the grid is laid out again to match the buttons just
        // shown or hidden.
        FindSubObject<UILabel>(mServerLabel).text = string.Empty;
        UIGrid grid = FindSubObject<UIGrid>(mServerGrid);
        grid.Reposition();
    }


    //增加区按钮
    private void AddAreaBtn()
    {
        UIGrid grid = FindSubObject<UIGrid>(mAreaGrid);
        if (null != grid)
        {
            // Each key of LoginManager.serverList gets its own copy of this prefab, added under
            // the area grid.
            GameObject btnGo = Resources.Load("UI/Login/AreaBtn") as GameObject;
            foreach (KeyValuePair<int, ArrayList> kvp in LoginManager.Instance.serverList)
            {
                GameObject go = NGUITools.AddChild(grid.gameObject, btnGo);
                // Names the button 1000 minus the area id, so name order runs opposite to id
                // order; ids 3 and 12 become "997" and "988".
                go.name = (1000 - kvp.Key)  + string.Empty;
                AreaBtn bt = go.GetComponent<AreaBtn>();
                if (null != bt)
                {
                    bt.Init(kvp.Key);
                    arerDic.Add(kvp.Key, bt);
                }
            }

        }
        grid.Reposition();
        UIScrollView scrollView = FindSubObject<UIScrollView>(mAreaScrollView);
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Clicking the area that is already selected does nothing.
    /// </summary>
    public void OnBtnAreaClick(int areaId)
    {
        if (CurrentAreaId != areaId)
        {
            CurrentAreaId = areaId;

            NGUITools.SetActive(FindSubObject<Transform>(mServerMyPart).gameObject, false);
            NGUITools.SetActive(FindSubObject<Transform>(mServerPart).gameObject, true);

            // This must come after the server part is activated, because ResetServerBtn only acts
            // while that part is active. Passing -1 clears every highlight before the list is
            // refilled.
            ResetServerBtn(-1);
            RefeshServerList(areaId);
        }
    }

    private void RefeshServerList(int areaId)
    {
        // An area id missing from serverList leaves the buttons as they were.
        if (LoginManager.Instance.serverList.ContainsKey(areaId))
        {
            ArrayList serverList = LoginManager.Instance.serverList[areaId];

            for ( int i = 0; i < serverList.Count && i < serverBtnArr.Length; i++ )
            {
                if (null != serverBtnArr[i])
                {
                    NGUITools.SetActive(serverBtnArr[i].gameObject, true);
                    serverBtnArr[i].Init((int)serverList[i]);
                }
            }

            // Hides slots from the area's server count up to 10; for example, an area with 6
            // servers hides slots 6 to 9.
            for (int i = serverList.Count; i < ServerCountPerArea; i++)
            {
                NGUITools.SetActive(serverBtnArr[i].gameObject, false);
            }

            FindSubObject<UILabel>(mServerLabel).text = string.Empty;
            UIGrid grid = FindSubObject<UIGrid>(mServerGrid);
            grid.Reposition();
        }
    }



    private void ResetServerBtn(int serverId)
    {
        // Does nothing while the server part is hidden, for example on the "my" tab.
        if ( FindSubObject<Transform>(mServerPart).gameObject.activeSelf )
        {
            for (int i = 0; i < ServerCountPerArea; i++)
            {
                if (null != serverBtnArr[i])
                {
                    // Highlights only the button whose server id equals serverId, and turns all
                    // the others off.
                    serverBtnArr[i].SetHighLight(serverBtnArr[i].GetServerId() == serverId);
                }
            }
        }
    }

    //服务器按钮被点击
    public void OnBtnServerClick(int serverId)
    {
        // A server click highlights the button and then confirms at once through OnBtnOkClick,
        // which closes the panel.
        CurrentServerId = serverId;
        ResetServerBtn(serverId);
        OnBtnOkClick(null);
    }

    //设置当前服务器信息
    private void SetCurServerInfo()
    {
        // The latest-server button is shown only when an id was saved. Its name, status and tip
        // are filled only when GetServerListId returns a positive row for that id.
        if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerId, ref HistoryServerId))
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mCurServerBtn).gameObject, true);
            int serverListId = LoginManager.Instance.GetServerListId(HistoryServerId);
            if (serverListId > 0)
            {
                FindSubObject<UILabel>(mCurServerName).text = DataManager.Instance.Serverlist[serverListId].name;
                LoginManager.Instance.SetServerStatus(DataManager.Instance.Serverlist[serverListId].type,
                                                      DataManager.Instance.Serverlist[serverListId].status,
                                                      FindSubObject<UISprite>(mCurServerStatus));
                // The tip sprite appears only for servers whose type is 2.
                NGUITools.SetActive(FindSubObject<UISprite>(mCurServerTips).gameObject,
                    DataManager.Instance.Serverlist[serverListId].type == 2);
                    
            }
        }
        else
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mCurServerBtn).gameObject, false);
        }
    }

    private void SetCurServerExInfo()
    {
        // This mirrors SetCurServerInfo for the second saved id, which is stored under
        // GameDefines.ServerIdEx.
        if (DataStorage.GetInstance.GetPlayerInfo(GameDefines.ServerIdEx, ref HistoryServerIdEx))
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mCurServerBtnEx).gameObject, true);
            int serverListId = LoginManager.Instance.GetServerListId(HistoryServerIdEx);
            if (serverListId > 0)
            {
                FindSubObject<UILabel>(mCurServerNameEx).text = DataManager.Instance.Serverlist[serverListId].name;
                LoginManager.Instance.SetServerStatus(DataManager.Instance.Serverlist[serverListId].type,
                                                      DataManager.Instance.Serverlist[serverListId].status,
                                                      FindSubObject<UISprite>(mCurServerStatusEx));
                NGUITools.SetActive(FindSubObject<UISprite>(mCurServerTipsEx).gameObject,
                    DataManager.Instance.Serverlist[serverListId].type == 2);

            }
        }
        else
        {
            NGUITools.SetActive(FindSubObject<UIButton>(mCurServerBtnEx).gameObject, false);
        }
    }

    private void OnCurServerBtnClick(GameObject button)
    {
        // Picks the saved server and confirms it straight away.
        CurrentServerId = HistoryServerId;
        OnBtnOkClick(null);
    }

    private void OnCurServerExBtnClick(GameObject button)
    {
        // Picks the second saved server and confirms it straight away.
        CurrentServerId = HistoryServerIdEx;
        OnBtnOkClick(null);
    }
}

/// <summary>
/// One server entry in the picker's grids. Awake caches its child widgets and hides the highlight.
/// Start forwards clicks to SelectServerPanel.OnBtnServerClick, and Init fills the labels from the
/// server table.
/// </summary>
public class ServerBtn : MonoBehaviour {
    public delegate void OnClickHandle(int serverId);
    /// <summary>
    /// This is set in Start only when the SelectServerPanel lookup succeeds.
    /// </summary>
    OnClickHandle onClickHandle = null;

    UILabel nameLabel;
    UISprite tip;
    UISprite status;
    UISprite fore;
    /// <summary>
    /// Holds the id taken from the server table row in Init; GetServerId returns it and OnSelfClick
    /// passes it on.
    /// </summary>
    int serverId;

    void Awake() {
        nameLabel = transform.Find("NameLabel").GetComponent<UILabel>();
        tip = transform.Find("Tips").GetComponent<UISprite>();
        status = transform.Find("Status").GetComponent<UISprite>();
        fore = transform.Find("Fore").GetComponent<UISprite>();
        NGUITools.SetActive( fore.gameObject, false);
    }

    void Start() {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;

        SelectServerPanel panel = UIControl.GetPanel("SelectServerPanel") as SelectServerPanel;
        if (null != panel)
        {
            onClickHandle += panel.OnBtnServerClick;
        }
    }

    public void Init(int serverId)
    {
        // A non-positive row id leaves the button's previous id, name and status unchanged.
        int listId = LoginManager.Instance.GetServerListId(serverId);
        if (listId > 0)
        {
            DataManager.Serverlist_T serverInfo;
            serverInfo = DataManager.Instance.Serverlist[listId];
            this.serverId = serverInfo.id;

            // A sort value of 0 or less falls back to the server id. The object is then named
            // 10000 plus sort, so sort 7 gives "10007". For sort values from 1 to 89999 the names
            // all have five digits, so name order matches sort order.
            int sort = serverInfo.sort;
            if (sort <= 0)
            {
                sort = serverInfo.id;
            }

            gameObject.name = (10000 + sort) + string.Empty;
            nameLabel.text = serverInfo.name;
           
            LoginManager.Instance.SetServerStatus(serverInfo.type, serverInfo.status, status);
            NGUITools.SetActive(tip.gameObject, serverInfo.type == 2);
        }
    }

    public int GetServerId()
    {
        return this.serverId;
    }

    public void SetHighLight(bool b)
    {
        NGUITools.SetActive(fore.gameObject, b);
    }

    void OnSelfClick(GameObject btn) {
        // Passes the id stored by Init, not one read from the button's name.
        onClickHandle(serverId);
    }
}
