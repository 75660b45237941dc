/*
 * Hosts the ranking window. Init creates one tab item for each ranking table row the player's
 * level has reached and wires the close button. Show plays a sound, switches the main UI and, at
 * the end of the frame, selects the tab for the static openType and scrolls the bar toward it. The
 * data model calls RefreshCurIndex and RefreshTopThree, which forward to the first item whose
 * table id matches the type. UnLoad resets openType to the power ranking and restores the
 * surrounding UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RandListPanel : PanelBase 
{
    
    //grid
    private const string mGrid="RandSelect/ScrollView/ScrollGrid";
    //关闭按钮
    private const string mBtnClose = "0_Bg/CloseBtn";
    //Item预设路径
    private const string mPrefabPath = "UI/Main/RandList/RandItem";
    //最右边的竖条
    private const string mBar = "RandSelect/Bar";

    private UIGrid grid;
    private UIButton btnClose;
    private UIScrollBar bar;
    //子项列表
    private List<RandItem> itemList = new List<RandItem>();
    /// <summary>
    /// Static so other code can choose the tab before the panel opens; UnLoad sets it back to the
    /// power ranking.
    /// </summary>
    public static int openType = (int)RandListDataModle.StandType.STAND_POWER;
    public override void Init()
    {
        base.Init();
        grid = AddSubObject<UIGrid>(mGrid);
        bar = AddSubObject<UIScrollBar>(mBar);
        btnClose = AddSubObject<UIButton>(mBtnClose);
        EventDelegate.Add(btnClose.onClick, OnBtnCloseClick);
        InitItem();
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
        GetComponent<UIPlaySound>().Play();
        StartCoroutine(toggleChange());
      
    }
    //一帧后设置这个panel的toggle为默认值
    IEnumerator toggleChange() 
    {
        yield return new WaitForEndOfFrame();
        if (openType == (int)RandListDataModle.StandType.STAND_POWER)
        {
            bar.value = 0.0f;
        }
        else 
        {
            // Other types scroll proportionally: type 5 gives 5/11, about 0.45.
            bar.value = (float)openType / 11f;
        }
        // If the chosen type has no item, for example because its level requirement is unmet, no
        // tab is selected.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].myTbl.id == openType)
            {
                itemList[i].setToggleValue(true);
                break;
            }
        }

    }
    public override void Hide(bool disable)
    {
        base.Hide(disable);
 
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        openType = (int)RandListDataModle.StandType.STAND_POWER;
        MainFuncPanel main = UIControl.Instance.PanelManager.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
        // Which UI state is restored depends on whether the main function panel is currently
        // loaded.
        if (main != null)
        {
            UIUtility.SwitchUI(false, true);
        }
        else 
        {
            UIUtility.SwitchUI(true, false);          
        }
    }

    void OnBtnCloseClick()
    {
        UnLoad(Panels.RankListPanel);
    }
    /// <summary>
    /// item的初始化
    /// </summary>
    public void InitItem()
    {
        try
        {
            // An empty table creates no items and skips the grid reposition.
            if (RandListDataModle.Instance.RandTblList.Count == 0)
            {
                return;
            }
            GameObject prefab = Resources.Load(mPrefabPath) as GameObject;
            for (int i = 0; i < RandListDataModle.Instance.RandTblList.Count; i++)
            {
                // Rows above the player's level are skipped, so itemList can be shorter than the
                // table while the index passed to Init stays the table index; skipping row 1 gives
                // items with indices 0, 2, 3.
                if (PersonControl.Instance.level < RandListDataModle.Instance.RandTblList[i].openlevel)
                {
                    continue;
                }
                GameObject newItem = NGUITools.AddChild(grid.gameObject, prefab);
                RandItem sItem = newItem.GetComponent<RandItem>();
                sItem.Init(RandListDataModle.Instance.RandTblList[i], gameObject, i, RandListDataModle.Instance.RandTblList[i].id);
                itemList.Add(sItem);
            }
            grid.repositionNow = true;
            grid.Reposition();
        }
        catch (System.Exception e)
        {
            // A failure is only logged, and items created before it stay in the grid.
            Logger.LogError(e.ToString());
        }
    }

    //当前打开的榜单
    public void RefreshCurIndex(int type) 
    {
        for (int i = 0 ; i < itemList.Count ; i++)
        {
            if (itemList[i].myTbl.id == type) 
            {
                itemList[i].RefreshUI();
                break;
            }
        }
    }

    //当某一榜点赞之后刷新
    public void RefreshTopThree(int type)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].myTbl.id == type)
            {
                itemList[i].RefreshTopThree();
                break;
            }
        }
    } 


}
