/*
 * Drives the gang manor battle entry of an activity list. Awake asks the server for contend data,
 * Init binds the enter and view-group buttons, and SetInfo fills the date label and switches the
 * enter button between its open and closed looks from GangManager.Instance.CurManorState. While
 * that state is Enum_Fight, an effect object is attached to the enter button and moved around four
 * marker points in an endless iTween chain until the player clicks enter. The GangManorPanel is
 * built from a Resources prefab on the first view-group click and kept afterwards, and the public
 * Refresh methods forward to it only once it exists. Instance refers to this component only while
 * it is enabled.
 */
using System;
using SHJXCORE;
using selnero;
using UnityEngine;
using PureMVC.Interfaces;


/// <summary>
/// 帮派战场活动面板
/// </summary>
public class GangManorPkPanel : TextureInfoPanel
{
    private static System.Action ais;
    /// <summary>
    /// Static handle set in OnEnable and cleared in OnDisable, so it is null whenever the panel is
    /// disabled; callers must check it before use.
    /// </summary>
    public static GangManorPkPanel Instance = null;
    /// <summary>
    /// 帮派面板预设加载路径
    /// </summary>
    private const string MANOR_PANEL_PATH = "UI/Main/Gang/GangManorFight/GangManorPanel";
    private const string enterGangPKSceneBtnPath = "ExtroInfo/Buttons/EnterScene"; //进入帮派战场的按钮
    private const string enterSceneOpenStatusPath = "ExtroInfo/Buttons/EnterScene/open";
    private const string enterSceneCloseStatusPath = "ExtroInfo/Buttons/EnterScene/close";
    private const string viewGroupBtnPath = "ExtroInfo/Buttons/ViewGroup"; //查看分组的按钮
    private const string BtnLabelPath = "ExtroInfo/Buttons/ViewGroup/Label"; //查看分组的按钮的文本
    private const string timeValueLabelPath = "ExtroInfo/Labels/TimeValue"; //帮派战场时间的文本

    //预设加载
    private GameObject manorPanelPrefab;

    //按钮
    private GameObject enterGangPKSceneBtn;
    private GameObject enterSceneOpenStatus;
    private GameObject enterSceneCloseStatus;  //进入帮派战场的按钮
    private UIImageButton viewGroupBtn; //查看分组的按钮

    //文本
    private UILabel BtnLabel; //查看分组的按钮的文本
    private UILabel timeValueLabel;

    //面板
    private GangManorPanel manorPanel;
    /// <summary>
    /// Child objects under the enter button that the effect circles through in the order 1, 2, 3,
    /// 4; AddEffect looks them up again on every call.
    /// </summary>
    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;
    /// <summary>
    /// Holder for the async-loaded effect; null, or a destroyed object, means no effect is running.
    /// </summary>
    private GameObject flowEffect;

    /// <summary>
    /// Sends the contend request as soon as the component wakes, before Init or any SetInfo call.
    /// </summary>
    private void Awake()
    {
        GangModel.instance.ReqCGAskContend();
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    public override void Init()
    {
        // Only UnityException is caught and logged; any other exception type escapes to the
        // caller.
        try
        {
            base.Init();
            // Loaded once here and instantiated only in OnViewGroupButtonClick; if nothing is
            // found at the path, the as-cast leaves this null.
            manorPanelPrefab = Resources.Load(MANOR_PANEL_PATH) as GameObject;

            //进入帮派战场的按钮
            enterGangPKSceneBtn = this.AddSubObject<Transform>(enterGangPKSceneBtnPath).gameObject;
            // Assigning onClick replaces any handler already on the listener instead of adding to
            // it.
            UIEventListener.Get(this.enterGangPKSceneBtn).onClick = OnEnterPKSceneButtonClick;

            //查看分组的按钮
            viewGroupBtn = this.AddSubObject<UIImageButton>(viewGroupBtnPath);
            UIEventListener.Get(this.viewGroupBtn.gameObject).onClick = OnViewGroupButtonClick;

            //查看分组的按钮的文本
            BtnLabel = this.AddSubObject<UILabel>(BtnLabelPath);

            enterSceneOpenStatus = this.AddSubObject<Transform>(enterSceneOpenStatusPath).gameObject;
            enterSceneCloseStatus = this.AddSubObject<Transform>(enterSceneCloseStatusPath).gameObject;

            //帮派战场时间的文本
            timeValueLabel = this.AddSubObject<UILabel>(timeValueLabelPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void OnEnable()
    {
        Instance = this;
    }

    void OnDisable()
    {
        Instance = null;
    }

    /// <summary>
    /// Converts the server's next manor state time from seconds to milliseconds for
    /// TimeUtils.ConvertIntDateTime, then formats only month and day into dictionary text 3088. The
    /// 1000L makes the product a long, so a value such as 1,700,000,000 seconds becomes
    /// 1,700,000,000,000 without overflow. Static, so it needs no panel instance.
    /// </summary>
    public static string GetTime()
    {
        long serverTime = GangManager.Instance.NextManorStateSec * 1000L;
        System.DateTime time = TimeUtils.ConvertIntDateTime(serverTime);
        return String.Format(Config.GetDictionary(3088)._CN, time.Month, time.Day);
    }

    /// <summary>
    /// Sets the date label, then picks the enter button look from the manor state: every state
    /// other than Enum_Fight shows the closed look, and Enum_Fight shows the open look and starts
    /// the effect.
    /// </summary>
    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            base.SetInfo(paraData, playerLayer);
            timeValueLabel.text = GetTime();
            if (GangManager.Instance.CurManorState != Enum_ManorState.Enum_Fight)
            {
                enterSceneOpenStatus.SetActive(false);
                enterSceneCloseStatus.SetActive(true);
                // Only Enum_SignUp and Enum_Sprite set the view-group label here; any other
                // non-fight state leaves whatever text the label already had.
                if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_SignUp)
                {
                    BtnLabel.text = Config.GetDictionary(6686)._CN;
                }
                else if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_Sprite)
                {
                    BtnLabel.text = Config.GetDictionary(6687)._CN;
                }
            }
            else
            {
                BtnLabel.text = Config.GetDictionary(6688)._CN;
                enterSceneOpenStatus.SetActive(true);
                enterSceneCloseStatus.SetActive(false);
                // AddEffect builds the effect only when none exists, so calling SetInfo again
                // during the fight does not stack a second one.
                AddEffect();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 获取帮派战场面板实例
    /// </summary>
    public GangManorPanel GetGangManorPanel()
    {
        return manorPanel;
    }

    /// <summary>
    /// 刷新帮派战场面板内容
    /// </summary>
    public void RefreshManorPanel()
    {
        // The group panel exists only after the first view-group click; refreshes arriving earlier
        // are dropped, and opening the panel requests fresh data instead.
        if (null != manorPanel)
        {
            manorPanel.InitManorInfo(true);
        }
    }

    /// <summary>
    /// 刷新帮派战场面板奖励
    /// </summary>
    public void RefreshManorAward()
    {
        if (null != manorPanel)
        {
            manorPanel.InitPrizeInfo();
        }
    }

    /// <summary>
    /// 进入帮派战场场景按钮
    /// </summary>
    void OnEnterPKSceneButtonClick(GameObject button)
    {
        try
        {
            // Outside Enum_Fight the click only shows a floating tip. In Enum_Fight the effect is
            // removed first, then the player is told why entry is refused (gang not in the fight
            // list, or the fight list empty) or asked to confirm.
            if (GangManager.Instance.CurManorState == Enum_ManorState.Enum_Fight)
            {
                DelEffect();
                if (!GangManager.Instance.IsInGangManorFightList())
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6645)._CN);
                }
                else
                {
                    if (GangManager.Instance.IsGangManorFightEmpty())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6646)._CN);
                    }
                    else
                    {
                        TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(6647)._CN, ConfirmTipsType.Cancel_Ok_Button,
                            () =>
                            {
                                // Runs only when the player confirms; sends the enter request for
                                // GangSceneType.manorFight with 0 as the second argument.
                                GangModel.instance.ReqCGGangManorEnter(GangModel.GangSceneType.manorFight, 0);
                            });
                    }
                }
            }
            else
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6648)._CN);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 查看分组点击事件
    /// </summary>
    void OnViewGroupButtonClick(GameObject button)
    {
        try
        {
            // Instantiated under this panel once and reused; Init runs only on that first
            // creation, before Show.
            if (manorPanel == null)
            {
                GameObject go = NGUITools.AddChild(this.gameObject, manorPanelPrefab);
                manorPanel = go.GetComponent<GangManorPanel>();
                manorPanel.Init();
            }
            // Requested on every click, not only the first, so each reopening asks the server for
            // contend data again.
            GangModel.instance.ReqCGAskContend();
            manorPanel.Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// 刷新帮派商城面板
    /// </summary>
    public void RefreshGangManorShop()
    {
        if (null != manorPanel)
        {
            manorPanel.RefreshGangManorShop();
        }
    }
    /// <summary>
    /// Looks up the four marker points, then, if no effect exists, creates an empty holder at
    /// Point1's local position under the enter button, starts the tween loop, and asks
    /// ResourceManager to load effect resource 1212 asynchronously and place it at the holder's
    /// origin.
    /// </summary>
    public void AddEffect()
    {
        point1 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point1").gameObject;
        point2 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point2").gameObject;
        point3 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point3").gameObject;
        point4 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point4").gameObject;
        // Unity's overloaded null comparison also treats a destroyed GameObject as null, so after
        // DelEffect a later AddEffect builds a new holder.
        if (null == flowEffect)
        {
            flowEffect = new GameObject("flowEffect");
            flowEffect.transform.parent = enterGangPKSceneBtn.transform;
            flowEffect.transform.localPosition = new Vector3(point1.transform.localPosition.x, point1.transform.localPosition.y, point1.transform.localPosition.z);
            flowEffect.transform.localScale = Vector3.one;
            // The tween starts on the empty holder at once; the loaded visual joins it whenever
            // the async load completes.
            FinishUp();
            ResourceManager.Instance.CreateGameObjectAsync(1212, delegate (int id, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    if (null != flowEffect)
                    {
                        GameObject go = obj as GameObject;
                        go.transform.parent = flowEffect.transform;
                        go.transform.localPosition = Vector3.zero;
                    }
                    else
                    {
                        // If the holder was destroyed before loading finished, the loaded object
                        // is destroyed instead of being left without a parent.
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, this.transform);
        }
    }
    /// <summary>
    /// Destroying the holder also destroys the loaded effect parented under it; the field keeps the
    /// destroyed reference, which AddEffect's null check then treats as empty.
    /// </summary>
    public void DelEffect()
    {
        if (null != flowEffect)
        {
            Destroy(flowEffect);
        }
    }
    /// <summary>
    /// One leg of a closed loop: FinishUp moves to Point2, FinishRight to Point3, FinishDown to
    /// Point4, FinishLeft back to Point1, whose completion calls FinishUp again. iTween finds each
    /// next step by method name on this.gameObject, so renaming any of the four breaks the loop.
    /// Targets are world x and y at speed 0.5 with linear easing, while the start point was set
    /// from local coordinates.
    /// </summary>
    void FinishUp()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point2.transform.position.x, "y", point2.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishRight", "oncompletetarget", this.gameObject));
    }

    void FinishRight()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point3.transform.position.x, "y", point3.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishDown", "oncompletetarget", this.gameObject));
    }
    void FinishDown()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point4.transform.position.x, "y", point4.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishLeft", "oncompletetarget", this.gameObject));
    }
    void FinishLeft()
    {
        // Closes the loop by naming FinishUp as the completion callback.
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));
    }
}
