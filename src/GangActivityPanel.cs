/*
 * Builds the list of gang activity rows and forwards refreshes to them. InitActivityCell reads
 * activity table 27 and instantiates the cell prefab for each sub-activity id that has a table. It
 * binds each row and keeps it in cellPanelList. The two refresh methods walk that list, so
 * InitActivityCell has to run before either refresh can reach a row.
 */
using kargs;
using System.Collections.Generic;
using UnityEngine;
using selneRo;
using selnero.message;

public class GangActivityPanel : PanelBase
{
    /// <summary>
    /// 文件路径
    /// </summary>
    private const string gangActivityCellPanelPath = "UI/Main/Gang/GangActivityCellPanel";        // 帮派活动panel
    private const string scrollViewPath = "1_Scroll View";                                       // 活动滚动列表
    private const string scrollGridPath = "1_Scroll View/Grid";                                  // 活动排布grid

    /// <summary>
    /// 组件实例
    /// </summary>
    private UIScrollView scrollView;                    // 活动滚动列表
    private UIGrid scrollGrid;                          // 活动排布grid

    /// <summary>
    /// Rows in table order. Refreshes walk this list rather than the grid's children.
    /// </summary>
    private List<GangActivityCellPanel> cellPanelList = new List<GangActivityCellPanel>();     // 帮派活动列表

    public override void Init()
    {
        base.Init();

        // 文件引用实例化
        scrollView = AddSubObject<UIScrollView>(scrollViewPath);
        scrollGrid = AddSubObject<UIGrid>(scrollGridPath);
    }


    /// <summary>
    /// 初始化帮派活动Cell面板
    /// </summary>
    public void InitActivityCell()
    {
        try
        {
            // 清空Cell列表
            cellPanelList.Clear();

            // 模板实例
            GameObject tempData = Resources.Load(gangActivityCellPanelPath) as GameObject;

            // 根据表加载活动
            CommonActivityReference tbl = Config.GetCommonActivityReference(27);
            // Ids with no table are skipped, so the row count can be smaller than
            // subActivityList.Length. For example, 5 ids with one missing table give 4 rows.
            if (tbl != null)
            {
                int[] subActivityList = tbl.subActivityList;
                for (int index = 0; index < subActivityList.Length; index++)
                {
                    CommonActivityReference subTbl = Config.GetCommonActivityReference(subActivityList[index]);
                    if (subTbl != null)
                    {
                        // NGUITools.AddChild instantiates the prefab under the grid. The new
                        // cell's Awake runs its Init before InitActivityCell binds the table.
                        GameObject cellObj = NGUITools.AddChild(scrollGrid.gameObject, tempData);
                        if (null != cellObj)
                        {
                            GangActivityCellPanel cellPanel = cellObj.GetComponent<GangActivityCellPanel>();
                            if (null != cellPanel)
                            {
                                cellPanel.InitActivityCell(subTbl);
                                cellPanelList.Add(cellPanel);
                            }
                        }
                    }
                }
            }
            // Lays the rows out once after all are added, then resets the scroll view to its
            // start. This also runs when table 27 is missing.
            scrollGrid.Reposition();
            scrollView.ResetPosition();
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActivityPanel, InitActivityCell " + e.StackTrace);
        }
    }


    /// <summary>
    /// 刷新帮派活动
    /// </summary>
    /// <param name="msg"></param>
    public void RefreshGangActivityPanel(GCGangActivityStatusRet msg)
    {
        // Every row gets the same message and picks its own counter from it by its activity key.
        for (int index = 0; index < cellPanelList.Count; index++)
        {
            if (null != cellPanelList[index])
            {
                cellPanelList[index].RefreshGangActivityCellPanel(msg);
            }
        }
    }


    /// <summary>
    /// 刷新神兽场景活动
    /// </summary>
    public void RefreshGangBeastActivityPanel()
    {
        // Every row is called, but only a row keyed to activity 4 changes anything.
        for (int index = 0; index < cellPanelList.Count; index++)
        {
            if (null != cellPanelList[index])
            {
                cellPanelList[index].RefreshGangBeastActivityPanel();
            }
        }
    }
}
