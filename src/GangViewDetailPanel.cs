/*
 * Shows a gang's details in a popup. SetViewGangInfo writes the given name and combat value, hides
 * the rows left from an earlier gang, and asks GangModel for the details of the gang id.
 * RefreshGangDetailInfo takes a GCGetOneGangDetailRet and fills in the level, the master's name
 * and one row per member. It reuses the row items it already has and makes new ones from the
 * prefab loaded in Init only when the list is longer than before.
 */
using UnityEngine;
using selnero.message;
using System.Collections.Generic;

/// <summary>
/// 查看帮派详细信息的界面类
/// </summary>
public class GangViewDetailPanel : PanelBase 
{
    /*-------------常量部分---------------*/
    private const string GANG_MEMBER_ITEM_PATH = "UI/Main/Gang/GangFight/ViewDetailMemItem";
    //界面上面板的路径
    private const string closeButtonPath = "0_CloseBtn";
    private const string gangNameLabelPath = "1_GangName/ValueLabel";
    private const string gangCombatLabelPath = "2_GangCombat/ValueLabel";
    private const string gangLevelLabelPath = "3_GangLevel/ValueLabel";
    private const string gangMasterNameLabelPath = "5_GangMasterName/ValueLabel";
    private const string memberItemGridPath = "4_ShowListPart/1_ScrollView/1_Grid";
    private const string itemScrollViewPath = "4_ShowListPart/1_ScrollView";

    /*预设体**/
    private GameObject memberItemPrefab;

    /*Gameobject**/
    private UILabel gangNameLabel;
    private UILabel gangCombatLabel;
    private UILabel gangLevelLabel;
    private UILabel gangMasterNameLabel;
    private UIGrid memberItemGrid;
    private UIScrollView itemScrollView;

    private List<GangTabMemItem> gangMemberItemList = new List<GangTabMemItem>(); //帮会成员列表

    public override void Init ()
	{
        try
        {
            // Resources.Load with "as GameObject" yields null if nothing of that type is at the
            // path. The prefab is only used when RefreshGangDetailInfo needs more rows.
            memberItemPrefab = Resources.Load(GANG_MEMBER_ITEM_PATH) as GameObject;
            base.Init();

            UIButton closeButton = AddSubObject<UIButton>(closeButtonPath);
            //将关闭按钮的单击事件绑定关闭方法
            EventDelegate.Add(closeButton.onClick, OnCloseButtonClick);
            gangNameLabel = AddSubObject<UILabel>(gangNameLabelPath);
            gangCombatLabel = AddSubObject<UILabel>(gangCombatLabelPath);
            gangLevelLabel = AddSubObject<UILabel>(gangLevelLabelPath);
            memberItemGrid = AddSubObject<UIGrid>(memberItemGridPath);
            itemScrollView = AddSubObject<UIScrollView>(itemScrollViewPath);
            gangMasterNameLabel = AddSubObject<UILabel>(gangMasterNameLabelPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.UI);
        }
}
    /// <summary>
    /// 设置要显示的帮会信息
    /// </summary>
    public void SetViewGangInfo(string gangName, int combatValue,long gangGuid)
    {
        try
        {
            gangNameLabel.text = gangName;
            gangCombatLabel.text = combatValue.ToString();
            // Rows from the previously viewed gang are hidden until RefreshGangDetailInfo fills
            // them again.
            HideAllMemberItems();
            GangModel.instance.ReqOneGangDetailInfo(gangGuid);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.UI);
        }
    }
    private void HideAllMemberItems()
    {
        for (int i = 0; i < gangMemberItemList.Count; i++)
        {
            NGUITools.SetActive(gangMemberItemList[i].gameObject, false);
        }
    }
    /// <summary>
    /// 刷新帮派详细信息
    /// </summary>
    /// <param name="detailInfo"></param>
    public void RefreshGangDetailInfo(GCGetOneGangDetailRet detailInfo)
    {
        try
        {
            gangLevelLabel.text = detailInfo.DetailInfo.GangLevel.ToString();
            gangMasterNameLabel.text = detailInfo.DetailInfo.GangMaster;
            Msg_GangMember gangMemberInfo = null;
            GangTabMemItem memberItem = null;
            GameObject GangMemberItem = null;
            // Existing items are reused first and new ones are added only beyond that. For
            // example, with 3 items and 5 members, 3 are switched back on and 2 are created. With
            // 5 items and 3 members, the loop below hides items 3 and 4.
            for (int i = 0; i < detailInfo.gangMemberListCount; i++)
            {
                gangMemberInfo = detailInfo.GetGangMemberList(i);
                if (i < gangMemberItemList.Count)
                {
                    memberItem = gangMemberItemList[i];
                    NGUITools.SetActive(memberItem.gameObject, true);
                }
                else
                {
                    GangMemberItem = NGUITools.AddChild(memberItemGrid.gameObject, memberItemPrefab);
                    memberItem = GangMemberItem.GetComponent<GangTabMemItem>();
                    memberItem.Init();
                    gangMemberItemList.Add(memberItem);
                }
                memberItem.SetDataInfo(gangMemberInfo, false);
            }
            for (int i = detailInfo.gangMemberListCount; i<gangMemberItemList.Count; i++)
            {
                NGUITools.SetActive(gangMemberItemList[i].gameObject, false);
            }
            // NGUI repositions the grid on its next update rather than right away.
            memberItemGrid.repositionNow = true;
            // The scroll view is set back to its start, nudged down by 5 units, and then clamped
            // inside its bounds so the list opens at the top.
            itemScrollView.SetDragAmount(0, 0, false);
            itemScrollView.MoveRelative(new Vector3(0, -5, 0));
            itemScrollView.RestrictWithinBounds(true);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.UI);
        }
    }

    public void OnCloseButtonClick()
    {
        // Hides the panel rather than unloading it, so the row items built so far stay for the
        // next gang viewed.
        Hide(true);
    }
}
