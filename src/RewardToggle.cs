/*
 * Drives one tab of the reward screen: Init keeps the owning RewardPanel and the container for
 * child panels and subscribes to the UIToggle's onChange. When the toggle turns on, the matching
 * child panel prefab is instantiated once and registered on the RewardPanel, or shown again if it
 * already exists. A fresh data request then goes out for the online, seven-day and level-up tabs.
 * Turning the toggle off hides the child panel.
 */
using UnityEngine;
using GCGame;

public class RewardToggle : MonoBehaviour
{
    /// <summary>
    /// Holds the child panel created on first activation; it stays null for the free-draw tab and
    /// when a prefab fails to load, so in those cases the creation branch runs again each time.
    /// </summary>
    private PanelBase myPanel;

    /// <summary>
    /// Public, so Unity serializes it and each toggle object carries its own tab type, which picks
    /// the prefab, the data request and the value stored in curIndex.
    /// </summary>
    public RewardType type;

    private UIToggle toggle;

    private RewardPanel rp;

    private GameObject parentObj;

    /// <summary>
    /// Must run before the toggle changes state, since OnToggleChange uses toggle, rp and
    /// parentObj; RewardPanel calls it for every grid child that carries this component.
    /// </summary>
    public void Init(RewardPanel rdp, GameObject obj)
    {
        rp = rdp;
        parentObj = obj;
        toggle = transform.GetComponent<UIToggle>();
        EventDelegate.Add(toggle.onChange, OnToggleChange);
    }

    void OnToggleChange()
    {
        try
        {
            if (toggle.value == true)
            {
                RewardDataManager.Instance.curIndex = (int)type;
                if (myPanel == null)
                {
                    GameObject prefabObj = null;
                    switch (type)
                    {
                        case RewardType.Sign:
                            prefabObj = Resources.Load(RewardDataManager.Instance.qiandaoPrefabPath) as GameObject;
                            if (prefabObj != null)
                            {
                                GameObject temObj = NGUITools.AddChild(parentObj, prefabObj);
                                QianDaoPanel qianDaopanel = temObj.GetComponent<QianDaoPanel>();
                                myPanel = qianDaopanel;
                                rp.myQianDaoPanel = qianDaopanel;
                                myPanel.Init();
                                myPanel.Show(true);
                            }
                            break;
                        case RewardType.OnLine:
                            prefabObj = Resources.Load(RewardDataManager.Instance.onlinePrefabPath) as GameObject;
                            if (prefabObj != null)
                            {
                                GameObject temObj = NGUITools.AddChild(parentObj, prefabObj);
                                RewardOnLinePanel onLinePanel = temObj.GetComponent<RewardOnLinePanel>();
                                myPanel = onLinePanel;
                                rp.myRewardOnLinePanel = onLinePanel;
                                myPanel.Init();
                                myPanel.Show(true);
                            }
                            break;
                        case RewardType.SevenDay:
                            prefabObj = Resources.Load(RewardDataManager.Instance.sevenDayPrefabPath) as GameObject;
                            if (prefabObj != null)
                            {
                                GameObject temObj = NGUITools.AddChild(parentObj, prefabObj);
                                RewardChildPanel childPanel = temObj.GetComponent<RewardChildPanel>();
                                myPanel = childPanel;
                                rp.sevenDayPanel = childPanel;
                                // fatherPanel is assigned after Init, and SetType(1) after that; 1
                                // is the Type that RewardPanel.DealWithAskChildRewardRet sends to
                                // sevenDayPanel.
                                childPanel.Init();
                                if (rp != null)
                                {
                                    childPanel.fatherPanel = rp;
                                }
                                childPanel.SetType(1);
                                childPanel.Show(true);
                            }
                            break;
                        case RewardType.LevelUp:
                            prefabObj = Resources.Load(RewardDataManager.Instance.levelupPrefabPath) as GameObject;
                            if (prefabObj != null)
                            {
                                GameObject temObj = NGUITools.AddChild(parentObj, prefabObj);
                                RewardChildPanel childPanel = temObj.GetComponent<RewardChildPanel>();
                                myPanel = childPanel;
                                rp.levelupPanel = childPanel;
                                childPanel.Init();
                                if (rp != null)
                                {
                                    childPanel.fatherPanel = rp;
                                }
                                // 3 matches the level-up branch of DealWithAskChildRewardRet and
                                // the AskChildRewardList(3) request below.
                                childPanel.SetType(3);
                                childPanel.Show(true);
                            }
                            break;

                        case RewardType.DSCJ:
                            // Creates no child panel: it unloads the whole reward panel and opens
                            // DSCJPanel, initialising it through UIControl when the panel manager
                            // has none yet.
                            UIControl.Instance.PanelManager.UnLoadPanel(Panels.RewardPanel, true);
                            if (null == UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel))
                            {
                                UIControl.Instance.Init(UIControl.SecendLevelUIType.DSCJPanel);
                            }
                            UIControl.Instance.PanelManager.GetPanel(Panels.DSCJPanel).Show(true);
                            break;

                        case RewardType.CDK:
                            prefabObj = Resources.Load(RewardDataManager.Instance.cdkPrefabPath) as GameObject;
                            if (prefabObj != null)
                            {
                                GameObject temObj = NGUITools.AddChild(parentObj, prefabObj);
                                RewardCDKPanel CDKPanel = temObj.GetComponent<RewardCDKPanel>();
                                myPanel = CDKPanel;
                                rp.CDKPanel = CDKPanel;
                                myPanel.Init();
                                myPanel.Show(true);
                            }
                            break;
                        default:

                            break;
                    }
                }
                else
                {
                    myPanel.Show(true);
                }
                // Runs on every activation, not just the first, so the online tab and both child
                // reward tabs refresh their data each time they are selected; sign-in and CDK make
                // no request.
                switch (type)
                {
                    case RewardType.Sign:
                        break;
                    case RewardType.OnLine:
                        QianDaoManager.Instance.GetOnLineInfor();
                        break;
                    case RewardType.SevenDay:
                        QianDaoManager.Instance.AskChildRewardList(1);
                        break;
                    case RewardType.LevelUp:
                        QianDaoManager.Instance.AskChildRewardList(3);
                        break;
                    case RewardType.CDK:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Only hides the panel; the object is kept for reuse when the tab is selected
                // again.
                if (myPanel != null)
                {
                    myPanel.Hide(true);
                }
            }
        }
        catch (UnityException e)
        {
            // Logs the full exception text; only UnityException is caught here, and other
            // exception types propagate to whatever raised onChange.
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Goes through UIToggle.value, so NGUI invokes onChange, and therefore OnToggleChange, when
    /// the state changes; RewardPanel.SetOpenType and SOpenType select tabs this way.
    /// </summary>
    public void setToggleValue(bool trueOrFalse)
    {
        toggle.value = trueOrFalse;
    }
}
