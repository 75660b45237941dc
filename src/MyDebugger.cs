/*
 * An in-game debug overlay drawn with Unity's immediate-mode GUI that gathers log text into
 * numbered categories and shows one category at a time. The static AddLog overloads find or create
 * a LogCache for an id in the shared dictionary and push the text into it. HandleLog feeds engine
 * errors into the LogError category, and m_bInHandleLog keeps AddLog from raising them a second
 * time. OnGUI draws the toggles, colour cycler, text export, the category grid from ShowLogType,
 * and a scrolling pane. Update reads key combinations that flip the open, player-panel and
 * command-box flags that OnGUI reads on its next pass.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;


//调试器
public class MyDebugger : MonoBehaviour
{
    /// <summary>
    /// Static, so IsOpen reports it without an instance; OnGUI returns early while it is false,
    /// hiding everything after the top buttons.
    /// </summary>
    static bool isOpen = false;
    /// <summary>
    /// Starts false, so the Log and HideLog strip in OnGUI stays hidden until the IsOpenDebugerBtn
    /// setter turns it on.
    /// </summary>
    static bool isOpenDebugerBtn = false; //是否开启调试器界面
    bool IsShowPlayerDebug = false;
    /// <summary>
    /// Seed text that AddStatusLog appends to; it is shown above the selected category.
    /// </summary>
    static string m_szStatusLog = "status log";
    public static MyDebugger _instance;
    string m_logs;
    int m_nColorID = 0;
    int m_nLogID = 0;
    public bool m_bShowSelectPlayer = false;
    public bool m_bShowHeroPlayer = false;
    public bool Log = false;
    /// <summary>
    /// The selected category, null until a grid button is clicked; the export and the pane both
    /// check it for null.
    /// </summary>
    LogCache m_pLogCache = null;
         
    long targetoid;
    /// <summary>
    /// Inverted flag: the command box is drawn only while this is false, so it starts hidden and D
    /// held plus O shows it.
    /// </summary>
    private bool m_bIsShowInput = true;
    private string m_strInput = string.Empty;
    /// <summary>
    /// Compared exactly against the typed text, so case and spacing must match.
    /// </summary>
    string m_strShowDebug = "showdebug";

    Color m_pRed = new Color(1.0f, 0.0f, 0.0f);
    Color m_pBlue = new Color(0.0f, 0.0f, 1.0f);
    Color m_pGreen = new Color(0.0f, 1.0f, 0.0f);
    Color m_pWhite = new Color(1.0f, 1.0f, 1.0f);
    Color m_pBlack = new Color(0.0f, 0.0f, 0.0f);
       
    
    public  bool m_bShowLog = true;
    Vector2 m_scroll =  new Vector2(0, 0) ;
    /// <summary>
    /// Static, so categories are shared by all instances and persist for the process lifetime.
    /// </summary>
    public static Dictionary<int, LogCache> m_dicLogCache = new Dictionary<int, LogCache>();
    Vector2 m_vStatusPos =  new Vector2(500, 100) ;

    string textName = string.Empty;
    string textserver = string.Empty;
    string textType = string.Empty;
    string textEmnu = string.Empty;
     
    internal void OnEnable()
    {
       
        DontDestroyOnLoad(this);
        // Replaces any handler registered earlier, including Debugger's.
        UnityEngine.Application.RegisterLogCallback(HandleLog);
    }

    internal void OnDisable()
    {
        
        UnityEngine.Application.RegisterLogCallback(null);
    }
     
    void Start()
    {
        // Set in Start rather than Awake, so _instance is still null before this object's first
        // Start runs.
        _instance = this;
        
    }

    /// <summary>
    /// 是否打开
    /// </summary>
    public static bool IsOpen {
        get
        {
            return isOpen;
        } 
         
    }

    /// <summary>
    /// 是否打开调试器界面
    /// </summary>
    public static bool IsOpenDebugerBtn
    {
        get { return MyDebugger.isOpenDebugerBtn; }
        set { MyDebugger.isOpenDebugerBtn = value; }
    }

    /// <summary>
    /// TryGetValue leaves pLog null on a miss, which AddLog uses as the signal to create a new
    /// category.
    /// </summary>
    private static LogCache GetLogCache(int nID)
    {
        LogCache pLog = null;
        m_dicLogCache.TryGetValue(nID, out pLog);
        return pLog;
    }

    /// <summary>
    /// 添加一条状态栏log
    /// </summary>
    /// <param name="szLog"></param>
    public static void AddStatusLog(string szLog)
    {
        // Each call adds a newline and the entry; nothing trims the text, so it grows for the life
        // of the process.
        m_szStatusLog += "\n";
        m_szStatusLog += szLog;
    }


    // 添加一条日志
    public static void AddLog(int nID , string szLog)
    {
        // Login entries go to the console as engine errors with a prefix; with HandleLog
        // registered, that prefixed text and its stack trace also land under LogError.
        if (nID == (int)E_LOG_TYPE.login)
        {
            Debug.LogError(string.Format("【登陆】[{0}][{1}]", nID,szLog));
        }      
        else if (nID == (int)E_LOG_TYPE.DownloadError||nID == (int)E_LOG_TYPE.LogError)
        {
            // Each LogError entry raises an engine error, which HandleLog stores as two more
            // LogError entries (the message and its stack trace).
            Debug.LogError(szLog);
        }      
         
        LogCache pCache = GetLogCache(nID);
        if (pCache == null)
        {
            pCache = new LogCache();

            // Ids from LogicConnected up are labelled with the number rather than an enum name.
            if (nID < (int)E_LOG_TYPE.LogicConnected)
            {
                E_LOG_TYPE eType = (E_LOG_TYPE)nID;
                pCache.Setup(nID, eType.ToString());
            }
            else
            {
                pCache.Setup(nID, nID.ToString());
            }
            
            // Add throws on a duplicate key; the null check above keeps each id added once.
            m_dicLogCache.Add(nID, pCache);
        }
        pCache.PushLog(szLog);
    }


    // 添加一条日志
    public static void AddLog(E_LOG_TYPE nID, string szLog)
    {
        if (nID == E_LOG_TYPE.login)
        {
            Debug.LogError(string.Format("【登陆】[{0}][{1}]", nID, szLog));
        }
        else if ((nID == E_LOG_TYPE.DownloadError || nID == E_LOG_TYPE.LogError) && !m_bInHandleLog)
        {
            Debug.LogError(szLog);
        }

        // This overload labels a new category with nID.ToString(), which is the member name for a
        // defined value and the bare number otherwise.
        LogCache pCache = GetLogCache((int)nID);
        if (pCache == null)
        {
            pCache = new LogCache();
           pCache.Setup((int)nID, nID.ToString());
            m_dicLogCache.Add((int)nID, pCache);
        }
        pCache.PushLog(szLog);
    }
    
    /// <summary>
    /// Maps m_nColorID to a label colour: 0 red, 1 green, 2 blue, 3 black, anything else white.
    /// </summary>
    Color NextColor {
        get
        {
            if (m_nColorID == 0)
            {
                return m_pRed;
            }
            else if (m_nColorID == 1)
            {
                return m_pGreen;
            }
            else if (m_nColorID == 2)
            {
                return m_pBlue;
            }
            else if (m_nColorID == 3)
            {
                return m_pBlack;
            }

            return m_pWhite;
        } 
    }
    // Set while HandleLog stores an engine error: its entries are already engine errors, so AddLog
    // does not raise them again (which would hand them back to HandleLog without end).
    static bool m_bInHandleLog = false;
    void HandleLog(string logString, string stackTrace, UnityEngine.LogType type)
    {
      
        // Only LogType.Error is captured; warnings, asserts and exceptions do not reach the
        // categories.
        if (UnityEngine.LogType.Error == type)
        {
            m_bInHandleLog = true;
            AddLog(E_LOG_TYPE.LogError, logString);

            // The stack trace is stored as its own entry right after the message.
            AddLog(E_LOG_TYPE.LogError, stackTrace);
            m_bInHandleLog = false;
        }
    }
    void OnGUI()
    {

        

        if (!m_bIsShowInput)
        {
            m_strInput = GUI.TextField(new Rect(500, 500, 200, 30), m_strInput);
            // Once the text matches, this opens the overlay and sets IsShowMyDebugger so the Right
            // Shift plus F10 toggle works; the text stays in the box, so later passes match again
            // but change nothing.
            if (m_strInput == m_strShowDebug)
            {
                if (!isOpen)
                {
                    isOpen = true;
                    m_bIsShowInput = false;
                }

                if (!GameSetting.Instance.IsShowMyDebugger)
                {
                    GameSetting.Instance.IsShowMyDebugger = true;
                    isOpen = true;
                    m_bIsShowInput = false;
                }

            }
        }


       
        // The HideLog button hides this strip only; clicking it flips IsOpenDebugerBtn to false,
        // and nothing shown here sets it true again.
        if (IsOpenDebugerBtn)
        {
            if (GUI.Button(new Rect(0, 0, 100, 50), "Log"))
            {
                isOpen = !isOpen;
            }

            if (GUI.Button(new Rect(150, 0, 100, 50), "HideLog"))
            {
                IsOpenDebugerBtn = !IsOpenDebugerBtn;
            }
        }
        
        
        
          


        {
            // This Log button is always drawn at the same rect as the one above, so while the
            // strip is open two identical buttons overlap.
            if (GUI.Button(new Rect(0, 0, 100, 50), "Log"))
            {
                isOpen = !isOpen;
            }
        }

        if (IsShowPlayerDebug)
        {

            GUI.Label(new Rect(400, 100 + offset, 100, 25), "玩家名字:");
            textName = GUI.TextField(new Rect(500, 100 + offset, 100, 25), textName ); 

            GUI.Label(new Rect(400, 150 + offset, 100, 25), "服务器id");
            textserver = GUI.TextField(new Rect(500, 150 + offset, 100, 25), textserver);

            GUI.Label(new Rect(400, 200 + offset, 100, 25), "1模块2玩家");
            textType = GUI.TextField(new Rect(500, 200 + offset, 100, 25), textType);

            GUI.Label(new Rect(400, 250 + offset, 100, 25), "枚举id");
            textEmnu = GUI.TextField(new Rect(500, 250 + offset, 100, 25), textEmnu);
            if (GUI.Button(new Rect(500, 300 + offset, 200, 25), "获取log并打印"))
            {
            }
        }
       

         


        // Everything below is drawn only while the overlay is open.
        if (!isOpen)
            return;

        if (GUI.Button(new Rect(700, 100, 100, 30), "切换颜色"))
        {
            m_nColorID++;
            // Cycle wraps after index 4 (white) back to red.
            if (m_nColorID > 4)
            {
                m_nColorID = 0;
            }
        }
        // Writes into the shared GUI skin, so this colour and size also affect labels drawn later
        // by other OnGUI code.
        GUI.skin.label.normal.textColor = NextColor;
        GUI.skin.label.fontSize = 15;
         

        if (GUI.Button(new Rect(400, 100, 100, 30), "是否显示log"))
        {
            m_bShowLog = !m_bShowLog;
        }

        if (GUI.Button(new Rect(700, 130, 200, 30), "输出为txt"))
        {
            if (m_pLogCache != null)
            {
                string szLog = m_pLogCache.GetAllLog();
                string szDir = UnityEngine.Application.dataPath + "/Log/";
                if (!System.IO.Directory.Exists(szDir))
                {
                    System.IO.Directory.CreateDirectory(szDir);
                }
                // One file per category named by its key under a Log folder in the data path;
                // exporting again overwrites the earlier file.
                System.IO.File.WriteAllText(string.Format("{0}{1}.txt", szDir, m_pLogCache.m_szKey), szLog, Encoding.Default);
            }
        }

        ShowLogType();


        if (m_bShowLog)
        {
            // The pane fills the left half of the screen below the 100-pixel button strip.
            GUILayout.BeginArea(new Rect(0, 100, Screen.width / 2, Screen.height - 100));
            m_scroll = GUILayout.BeginScrollView(
                    m_scroll  
                    );
            GUILayout.Label(m_szStatusLog);
              
            if (m_pLogCache != null)
            {
                GUILayout.Label(m_pLogCache.GetAllLog());
            }

            GUILayout.EndScrollView();
             

            GUILayout.EndArea();
        }
               
    }


    void ShowLogType()
    {
        // Margin is 15% of the width on each side; on a 1000-pixel screen nX is 150 and nRow is
        // (1000 - 300) / 100 = 7 columns.
        int nX = (int)(Screen.width * 0.15);
        int nY = 170;
        int nStep = 100;
        int nCount = 0;
        // A screen under 100 pixels wide after margins gives zero columns, and the grid is
        // skipped.
        int nRow = (Screen.width - nX*2) / nStep;
        int nLine = 30;
        if (nRow > 0)
        {
            foreach (KeyValuePair<int, LogCache> kvp in m_dicLogCache)
            {
                LogCache pCache = kvp.Value;
                // Buttons fill rows left to right in dictionary enumeration order; with 7 columns
                // the eighth category (nCount 7) goes to column 0, row 1, at y 200.
                int nLeft = nCount % nRow;
                int nTop = nCount / nRow;
                nCount++;
                if (GUI.Button(new Rect(nX + nStep * nLeft, nY + nLine * nTop, 100, 30), pCache.m_szKey))
                {
                    // Selecting a category sets it for both the on-screen pane and the text
                    // export.
                    m_pLogCache = pCache;
                    m_bShowHeroPlayer = false;
                    m_bShowSelectPlayer = false;
                }
            }
        }
        
    }
    
    /// <summary>
    /// Shifts the player panel down 100 pixels, so its rows sit at y 200 to 400.
    /// </summary>
    int offset = 100;
    void Update()
    {
        // Right Shift plus F10 toggles the overlay only after IsShowMyDebugger is set, for example
        // through the typed command.
        if (GameSetting.Instance.IsShowMyDebugger &&  Input.GetKey(KeyCode.RightShift) && Input.GetKeyDown(KeyCode.F10) )
        {
            isOpen = !isOpen;
        }

        if (Input.GetKey(KeyCode.RightShift) && Input.GetKeyDown(KeyCode.P))
        {
            IsShowPlayerDebug = !IsShowPlayerDebug;
        }

        // The key held must be D and the key pressed must be O; pressing them the other way round
        // does nothing.
        if (Input.GetKey(KeyCode.D) && Input.GetKeyDown(KeyCode.O))
        {
            m_bIsShowInput = !m_bIsShowInput;
        }
    }
     
}
