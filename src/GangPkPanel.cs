/*
 * Drives the cross-server gang war entry of an activity list. Init binds the enter and view-group
 * buttons, and SetInfo turns GangManager.Instance.GangFightTime into three labelled lines on
 * consecutive weekdays at the same clock time. When GangManager reports the player can join, an
 * effect object circles four marker points on the enter button in an iTween loop until entry is
 * requested. The GangPKGroupPanel is built from a Resources prefab on the first view-group click
 * and reused, and the Refresh methods forward server data to it only once it exists. Instance
 * refers to this component only while it is enabled.
 */
using System;
using SHJXCORE;
using selnero;
using selnero.message;
using UnityEngine;
using PureMVC.Interfaces;

/// <summary>
/// 跨服帮派战时间的活动面板
/// </summary>
public class GangPkPanel : TextureInfoPanel
{
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so it is null while the panel is disabled.
    /// </summary>
    public static GangPkPanel Instance = null;
    /// <summary>
    /// 组队面板的加载路径
    /// </summary>
    private const string FIGHT_GROUP_PANEL_PATH = "UI/Main/Gang/GangFight/GangPKGroupPanel";
    private const string enterGangPKSceneBtnPath = "ExtroInfo/Buttons/EnterScene"; //进入帮派战时间场景的按钮
    private const string viewGroupBtnPath = "ExtroInfo/Buttons/ViewGroup"; //查看分组的按钮
    private const string timeValueLabelPath = "ExtroInfo/Labels/TimeValue"; //帮派战时间的文本

    private GameObject fightGroupPanelPrefab; //组队面板的预设
    private GangPKGroupPanel groupPanel; //帮派战时间的阵营界面

    private UIImageButton enterGangPKSceneBtn; //进入帮派战时间场景的按钮
    private UIImageButton viewGroupBtn; //查看帮派战时间场景的按钮
    private UILabel timeValueLabel; //帮派战时间的文本
    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;
    private GameObject flowEffect;
    /// <summary>
    /// Weekday text plus hour and minute of the fight, without a dictionary prefix; rewritten on
    /// each SetInfo and empty before the first.
    /// </summary>
    public string nextGangFightTimeStr = string.Empty;

    /// <summary>
    /// 初始化组件
    /// </summary>
    public override void Init()
    {
        // Catches only UnityException; other exception types escape to the caller.
        try
        {
            base.Init();
            fightGroupPanelPrefab = Resources.Load(FIGHT_GROUP_PANEL_PATH) as GameObject;

            //进入帮派战时间场景的按钮
            enterGangPKSceneBtn = this.AddSubObject<UIImageButton>(enterGangPKSceneBtnPath);
            UIEventListener.Get(this.enterGangPKSceneBtn.gameObject).onClick = OnEnterPKSceneButtonClick;

            //查看分组的按钮
            viewGroupBtn = this.AddSubObject<UIImageButton>(viewGroupBtnPath);
            UIEventListener.Get(this.viewGroupBtn.gameObject).onClick = OnViewGroupButtonClick;

            //帮派战时间的文本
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

    public override void SetInfo(CommonActivityReference paraData, int playerLayer)
    {
        try
        {
            base.SetInfo(paraData, playerLayer);
            DateTime time = TimeUtils.ConvertIntDateTime(GangManager.Instance.GangFightTime);

            // weekDay is the index passed to DateUtils.getWeekTip; the wrap below treats valid
            // indices as 1 through 7.
            int weekDay = DateUtils.GetWeekDayIndex(time.DayOfWeek);
            // The "d2" format pads to two digits, so 9 hours and 5 minutes give "09" and "05".
            string fightHour = time.Hour.ToString("d2");
            string fightMinute = time.Minute.ToString("d2");

            nextGangFightTimeStr = DateUtils.getWeekTip(weekDay) + fightHour + ":" + fightMinute;
            // Post-increment: the first line uses the fight's own weekday, then weekDay moves to
            // the next day. The modulo and zero check wrap 8 back to 1, so a fight on index 6
            // gives lines for 6, 7 and then 1.
            string gangValue1 = Config.GetDictionary(6689)._CN + DateUtils.getWeekTip(weekDay++) + fightHour + ":" + fightMinute;
            weekDay = weekDay % 8;
            if (weekDay == 0)
            {
                weekDay = 1;
            }
            string gangValue2 = Config.GetDictionary(6690)._CN + DateUtils.getWeekTip(weekDay++) + fightHour + ":" + fightMinute;
            weekDay = weekDay % 8;
            if (weekDay == 0)
            {
                weekDay = 1;
            }
            string gangValue3 = Config.GetDictionary(6691)._CN + DateUtils.getWeekTip(weekDay++) + fightHour + ":" + fightMinute;
            timeValueLabel.text = gangValue1 + "\n" + gangValue2 + "\n" + gangValue3;
            // The effect starts only when GangManager says the player can join; otherwise the
            // button stays plain.
            if (GangManager.Instance.IsCanJoinGangFight)
            {
                AddEffect();
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The three Refresh methods forward to the group panel only after a view-group click has
    /// created it; earlier calls are ignored.
    /// </summary>
    public void RefreshPKGroupPanel(string nextStartTime, int curStatus)
    {
        if (groupPanel != null)
        {
            groupPanel.RefreshGroupInfo(nextStartTime, curStatus);
        }
    }

    public void RefreshOneGangDetailInfo(GCGetOneGangDetailRet detailInfo)
    {
        if (groupPanel != null)
        {
            groupPanel.RefreshOneGangDetailInfo(detailInfo);
        }
    }

    public void RefreshGangBetStatus()
    {
        if (groupPanel != null)
        {
            groupPanel.RefreshBetBtnStatus();
        }
    }

    /// <summary>
    /// 进入帮派战场场景按钮
    /// </summary>
    void OnEnterPKSceneButtonClick(GameObject button)
    {
        // Before the activity opens, clicking only shows a floating tip; once open, the entry
        // request is sent and the effect is removed right after it.
        if (!GangManager.Instance.IsActivityOpened)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7058)._CN);
        }
        else
        {
            GangModel.instance.ReqEnterGangFightScene();
            DelEffect();
        }
    }

    /// <summary>
    /// 查看分组点击事件
    /// </summary>
    void OnViewGroupButtonClick(GameObject button)
    {
        try
        {
            // Created once as a child of this panel and reused; Init runs only on that first
            // creation.
            if (groupPanel == null)
            {
                GameObject go = NGUITools.AddChild(this.gameObject, fightGroupPanelPrefab);
                groupPanel = go.GetComponent<GangPKGroupPanel>();
                groupPanel.Init();
            }
            // Requests the bet info list with argument 1 on every click, so each opening asks the
            // server again.
            GangModel.instance.ReqCGGetBetInfoList(1);
            groupPanel.Show(true);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    /// <summary>
    /// Finds the four marker points, and if no effect holder exists, creates one at Point1's local
    /// position under the enter button, starts the tween loop, and loads resource 1212
    /// asynchronously into it.
    /// </summary>
    public void AddEffect()
    {
        point1 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point1").gameObject;
        point2 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point2").gameObject;
        point3 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point3").gameObject;
        point4 = this.transform.FindChild("ExtroInfo/Buttons/EnterScene/Point4").gameObject;
        if (null == flowEffect)
        {
            flowEffect = new GameObject("flowEffect");
            flowEffect.transform.parent = enterGangPKSceneBtn.transform;
            flowEffect.transform.localPosition = new Vector3(point1.transform.localPosition.x, point1.transform.localPosition.y, point1.transform.localPosition.z);
            flowEffect.transform.localScale = Vector3.one;
            FinishUp();
            // If the holder was destroyed before the load finishes, Unity's null comparison
            // reports it as null and the loaded object is destroyed instead of attached.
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
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            }, null, this.transform);
        }
    }
    /// <summary>
    /// Destroys the holder and any effect parented under it; the next AddEffect then sees the field
    /// as null and rebuilds.
    /// </summary>
    public void DelEffect()
    {
        if (null != flowEffect)
        {
            Destroy(flowEffect);
        }
    }
    /// <summary>
    /// Loop order is Point2, Point3, Point4, Point1, then back to FinishUp; each step is named as
    /// an iTween oncomplete string on this.gameObject, so renaming a step method breaks the chain.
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
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));
    }
}
