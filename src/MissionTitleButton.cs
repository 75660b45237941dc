/*
 * Drives one entry in the NPC mission list: the panel instantiates it, then calls SetDetailInfo to
 * store a mission id, state and NPC id and to render a label, optionally prefixed with a colored
 * category tag. Awake resolves the child label and a reusable StringBuilder. Start wires the NGUI
 * click and subscribes the panel's MissionButtonClick to the handler. On click the handler fires
 * first, closing the list panel, and the stored state then decides whether a mission detail panel
 * opens. Exceptions in each method are only logged with their stack trace.
 */
using System;
using NS_SLQJ;
using System.Text;
using UnityEngine;
using NS_SLQJ.UI;
using NS_SLQJ.Resource;
using NS_SLQJ.Quest;
using NS_SLQJ.Sprite;
using NGUI.MyGUI;


public class MissionTitleButton : MonoBehaviour
{
    /// <summary>
    /// Filled in Start with the mission title panel's MissionButtonClick; SelfClick invokes it with
    /// the stored mission id and state.
    /// </summary>
    private ClickHandle mClickHandle; 
    private UILabel info;
    private StringBuilder nameLabel;
    //任务ID
    private int missionId;
    //任务状态
    private int missionState;
    //npcID
    private int targetId;

    private void Awake()
    {
        try
        {
            // Awake runs when an active prefab is instantiated, so info and nameLabel exist before
            // the panel calls SetDetailInfo right after AddChild.
            var nameTransform = transform.Find("Label");
            info = nameTransform.GetComponent<UILabel>();
            nameLabel = new StringBuilder();
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitleButton:Awake, Error: " + e.StackTrace);
        }
    }

    private void Start()
    {
        try
        {
            UIEventListener.Get(gameObject).onClick += SelfClick;
            // The cast yields null if the panel is missing or of another type; the subscription
            // below then throws and is only logged, leaving the handler unset.
            var missionPanel = UIControl.Instance.PanelManager.GetPanel(Panels.MissionTitlePanel) as MissionTitlePanel;
            mClickHandle += missionPanel.MissionButtonClick;
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitleButton:Start, Error: " + e.StackTrace);
        }
    }

    public void SetDetailInfo(int id, string name, int	 classify, int level, int state,int npcId)
    {
        try
        {
            missionId = id;
            missionState = state;
            targetId = npcId;

            // The builder is reset rather than reallocated so one instance is reused across calls.
            // The [fedc1e]...[-] wrappers are NGUI color markup around the category text. For
            // example, classify 2 gives the dictionary 302218 text in that color, a space, then
            // the name. Any classify other than 1, 2, 3, 5 or 9 yields just the name.
            nameLabel.Length = 0;
            switch (classify)
            {
                case 1:
                    nameLabel.Append("[fedc1e]" + Config.GetDictionary(302217)._CN + "[-] ");
                    break;
                case 2:
                    nameLabel.Append("[fedc1e]" + Config.GetDictionary(302218)._CN + "[-] ");
                    break;
                case 3:
                    nameLabel.Append("[fedc1e]" + Config.GetDictionary(302219)._CN + "[-] ");
                    break;
                case 5:
                    nameLabel.Append("[fedc1e]" + Config.GetDictionary(302221)._CN + "[-] ");
                    break;
                case 9:
                    nameLabel.Append("[fedc1e]" + Config.GetDictionary(302225)._CN + "[-] ");
                    break;
               

                default:
                    break;
            }
            //任务名称
            nameLabel.Append(name);
            info.text = nameLabel.ToString();
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitleButton:SetDetailInfo, Error: " + e.StackTrace);
        }

    }

    private void SelfClick(GameObject button)
    {
        try
        {
            // If the mission id has no config row, the click does nothing, not even notifying the
            // panel.
            var tbl = Config.GetMissionBase(missionId);
            if (tbl == null)
            {
                return;
            }

            // The panel handler runs before any detail panel opens, so the title panel is unloaded
            // first.
            mClickHandle(missionId, missionState);

            switch (missionState)
            {
                case 1:
                    OpenUIFuncUtil.Instance.TryOpenMissionDetailPanel(missionId, missionState);
                    break;
                case 2:
                    // State 2 acts only when the stored NPC is this mission's task target and
                    // SpriteManager currently has that NPC. The list is then updated with state 2
                    // and the detail panel is opened as state 3. States 1 and 3 open the detail
                    // panel with their own state; other states do nothing.
                    if (tbl.taskTarget == targetId && SpriteManager.Instance.HasNpc(targetId))
                    {
                        //如果是召唤npc类型的 点击弹出完成面板时，自动提交任务
                        QuestManager.Instance.UpdateMissionList(this.missionId, this.missionState);
                        OpenUIFuncUtil.Instance.TryOpenMissionDetailPanel(missionId, 3);
                    }
                    break;
                case 3:
                    OpenUIFuncUtil.Instance.TryOpenMissionDetailPanel(missionId, missionState);
                    break;
                case 4:
                    //任务归档
                    break;
                default:
                    break;
            }
        }
        catch (Exception e)
        {
            LogManager.Log("MissionTitleButton:SelfClick, Error: " + e.StackTrace);
        }
    }

    /// <summary>
    /// Callback signature for clicks; the panel's MissionButtonClick matches it.
    /// </summary>
    public delegate void ClickHandle(int missionId, int state);
}
