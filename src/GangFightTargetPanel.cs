/*
 * Lists every gang fight target with the player's progress. Awake loads the cell prefab from
 * Resources. InitGangTargetCell then adds one cell under the grid for each entry in
 * GangFightTarget.m_dicValues. It works out each cell's progress from the target type and the
 * personal message, names the cell by completion, and then lays out the grid. Show and UnLoad call
 * UIUtility.SwitchUI with opposite second arguments at the start and end of the panel's life.
 */
using UnityEngine;

public class GangFightTargetPanel : PanelBase 
{
    private const string mCloseBtnPath = "0_TotalPart/1_BackBtn";
    private const string mScrollViewPath = "1_DataPart";
    private const string mGridPath = "1_DataPart/Grid";
    private const string mGangFightTargetCellPath = "UI/Main/Gang/GangFight/GangFightTargetCell";

    private UIScrollView scrollView;
    private UIGrid grid;
    private GameObject gangFightTargetCellPrefab;

    void Awake()
    {
        // The prefab is loaded in Awake so it is ready before InitGangTargetCell creates children
        // from it.
        gangFightTargetCellPrefab = Resources.Load(mGangFightTargetCellPath) as GameObject;
    }

    public override void Init()
    {
        base.Init();

        UIButton closeBtn = AddSubObject<UIButton>(mCloseBtnPath);
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

        scrollView = AddSubObject<UIScrollView>(mScrollViewPath);
        grid = AddSubObject<UIGrid>(mGridPath);
    }

    public override void Show(bool enable)
    {
        base.Show(enable);
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(false, true);
    }

    /// <summary>
    /// // 初始化帮战目标cell
    /// </summary>
    public void InitGangTargetCell(selnero.message.Msg_GangFightCurSelf info)
    {
        // Configs are looked up by index + 1, not by the dictionary key, so the n-th entry visited
        // loads the target with id n.
        int index = 0;
        foreach (System.Collections.Generic.KeyValuePair<int, GangFightTarget> item in GangFightTarget.m_dicValues)
        {
            GameObject gangFightTargetCell = NGUITools.AddChild(grid.gameObject, gangFightTargetCellPrefab);
            if (null != gangFightTargetCell)
            {
                GangFightTargetCell targetCell = gangFightTargetCell.GetComponent<GangFightTargetCell>();
                if (null != targetCell)
                {
                    int targetNum = 0;
                    GangFightTarget target = Config.GetGangFightTarget(index + 1);
                    if (null == target)
                    {
                        continue;
                    }

                    // Type 1 counts as 1 only when the player is in a gang (positive id) and that
                    // gang is the recorded winner. Types 2 to 5 read kills, revives, collections
                    // and occupations from the message, and any other type stays 0.
                    switch (target.targetType)
                    {
                        case 1: targetNum = ((PersonControl.Instance.gangId > 0) && (PersonControl.Instance.gangId == GangManager.Instance.GangFightWinGangId)) ? 1 : 0; break;
                        case 2: targetNum = info.Kill; break;
                        case 3: targetNum = info.Relive; break;
                        case 4: targetNum = info.Collection; break;
                        case 5: targetNum = info.Occupation; break;

                        default: break;
                    }

                    targetCell.InitTargetCell(index + 1, targetNum);

                    // 增加完成判断.
                    if (targetNum >= target.targetNum)
                    {
                        // This is string concatenation, not addition: id 3 gives "1003" when
                        // complete and "2003" otherwise, so ordering children by name puts
                        // completed targets first.
                        gangFightTargetCell.name = 100 + target.id.ToString();
                    }
                    else
                    {
                        gangFightTargetCell.name = 200 + target.id.ToString();
                    }
                }
            }

            index++;
        }

        // The grid is laid out after all children are added, and the scroll view is then reset to
        // its start.
        grid.Reposition();
        scrollView.ResetPosition();
    }

    private void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GangFightTargetPanel);
    }
}
