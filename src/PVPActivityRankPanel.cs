/*
 * A PVP ranking panel hosted under MainPanel, made of a scroll view of ten rank cells and the
 * player's own count. The static helpers find the instance through MainPanel.GetPVPRankRoot. Show
 * acts only in a PVP activity scene, and only while MainPanel is shown, in which case it hides
 * MainPanel's mission part. Otherwise it hides this panel, and hiding restores the mission part.
 */
using UnityEngine;
using System.Collections;
using selnero.message;

public class PVPActivityRankPanel : PanelBase 
{
    const string mScrollView = "2_ScrollView";
    const string mGrid = "2_ScrollView/Grid";
    const string mSelfRankLabel = "3_SelfRank/2_NumLabel";
    const string mBtnBuy = "4_BtnBuy";

    UIScrollView scrollView;
    UIGrid grid;
    UILabel selfRankLabel;

    PVPActivityRankCell[] rankCell = new PVPActivityRankCell[10];

    /// <summary>
    /// Init runs from Awake, so the bindings exist as soon as the object awakens.
    /// </summary>
    void Awake()
    {
        Init();
    }

    public override void Init()
    {
        scrollView = AddSubObject<UIScrollView>(mScrollView);
        grid = AddSubObject<UIGrid>(mGrid);
        selfRankLabel = AddSubObject<UILabel>(mSelfRankLabel);
        UIButton btn = AddSubObject<UIButton>(mBtnBuy);
        UIEventListener.Get(btn.gameObject).onClick += OnBtnBuyClick;

        // Cells are taken from the grid's children in their order.
        for (int i = 0; i < grid.transform.childCount; ++i)
        {
            rankCell[i] = grid.transform.GetChild(i).GetComponent<PVPActivityRankCell>();
        }
    }

    public override void Show(bool active)
    {
        // Outside a PVP activity scene, Show returns without changing visibility.
        if (!GameUtility.IsPVPActivityScene(SceneManager.Instance.CurrentSceneID))
        {
            return;
        }

        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panel && panel.IsShown)
        {
            base.Show(active);
            panel.GetMissionInMain().Hide();
        }
        else
        {
            Hide(true);
        }
    }
    
    public override void Hide(bool disable)
    {
        base.Hide(disable);
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panel && panel.IsShown)
        {
            panel.GetMissionInMain().Show();
        }
    }

    // 第一次显示本面板的时候，需要传入qmlwList
    public static void ShowPanel(int selfNum, System.Collections.Generic.IList<Msg_QmlwData> qmlwList = null)
    {
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panel)
        {
            PVPActivityRankPanel rankpanel = panel.GetPVPRankRoot();
            if (null != rankpanel)
            {
                rankpanel.Show(true);

                // A negative selfNum leaves the count as it is, and a null list leaves the rows as
                // they are. For example, ShowPanel(-1) only shows the panel.
                if (selfNum >= 0)
                {
                    rankpanel.RefreshSelfCmlCount(selfNum);
                }

                if (null != qmlwList)
                {
                    rankpanel.RefreshRankInfo(qmlwList);
                }
            }
        }
    }

    public static bool IsShow()
    {
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panel)
        {
            PVPActivityRankPanel rankpanel = panel.GetPVPRankRoot();
            if (null != rankpanel)
            {
                return rankpanel.isShown;
            }
        }
        return false;
    }

    public void RefreshRankInfo(System.Collections.Generic.IList<Msg_QmlwData> qmlwList)
    {
        // For example, 4 entries show cells 0..3 and hide cells 4..9.
        int size = qmlwList.Count;
        for (int i = 0; i < size; ++i)
        {
            NGUITools.SetActive(rankCell[i].gameObject, true);
            rankCell[i].InitPanel(qmlwList[i].RoleName, qmlwList[i].CmlCount);
        }

        int idx = size;
        while (idx < 10)
        {
            NGUITools.SetActive(rankCell[idx].gameObject, false);
            ++idx;
        }

        // The grid is repositioned after the visibility changes, so the hidden rows collapse, and
        // the scroll view is reset.
        grid.Reposition();
        scrollView.ResetPosition();
    }
    
    public void RefreshSelfCmlCount(int num)
    {
        selfRankLabel.text = num + string.Empty;
    }
    
    /// <summary>
    /// The self count is set to 0 and every row gets placeholder text, without changing which rows
    /// are visible.
    /// </summary>
    public static void SetDefault()
    {
        MainPanel panel = UIControl.GetPanel("MainPanel") as MainPanel;
        if (null != panel)
        {
            PVPActivityRankPanel rankpanel = panel.GetPVPRankRoot();
            if (null != rankpanel)
            {
                rankpanel.RefreshSelfCmlCount(0);
                for (int i = 0; i < 10; ++i)
                {
                    rankpanel.rankCell[i].SetDefault();
                }
            }
        }
    }

    void OnBtnBuyClick(GameObject button)
    {
    }
}
