/*
 * Builds the social sub-panel for titles and fills it from TitleManager and PersonControl; it
 * keeps no title state of its own beyond the rows of the open tab and which tab that is. Init
 * looks up every widget and loads both prefabs, then Start creates the seven tabs, whose clicks
 * reach OnTitleTypeClick. That handler shows either the overall half or a list rebuilt for one
 * receive-path type. UpdateOverallInfo and UpdateCategoryInfo are public so that
 * TitleManager.EquipTitleHandle can refresh the panel after the server confirms an equip or
 * take-off while this panel is open.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Social sub-panel that shows overall title stats on the right and, per receive-path tab, the list
/// of titles of that type.
/// </summary>
public class TitlePanel : PanelBase 
{
    // ui path
    string titleTypePanelPrefabPath = "UI/Main/Title/TitleTypeItem";
    string titleItemPrefabPath = "UI/Main/Title/TitleItem";

    // left list
    string mTypeListGrid = "LeftPart/ScrollView/Grid";

    // overall 
    string mOverallRoot = "RightPart/Overall";

    // certain type 
    string mCertainTypeRoot = "RightPart/CertainType";
    string mCertainTypeScrollView = "RightPart/CertainType/ScrollView";
    string mCertainTypeTable = "RightPart/CertainType/ScrollView/Table";

    string mPositiveAttr1 = "RightPart/Overall/1_Positive/Attr1";
    string mPositiveAttr2 = "RightPart/Overall/1_Positive/Attr2";
    string mPassiveAttr1 = "RightPart/Overall/2_Passive/Attr1";
    string mPassiveAttr2 = "RightPart/Overall/2_Passive/Attr2";
    string mPassiveAttr3 = "RightPart/Overall/2_Passive/Attr3";
    string mPassiveAttr4 = "RightPart/Overall/2_Passive/Attr4";
    string mPassiveAttr5 = "RightPart/Overall/2_Passive/Attr5";
    string mPassiveAttr6 = "RightPart/Overall/2_Passive/Attr6";
    string mPointAttr = "RightPart/Overall/3_Point/Content";
    string mCurTitleNameLabel = "RightPart/Overall/4_Current/CurTitleName/Label";
    string mCurTitleNameTexture = "RightPart/Overall/4_Current/CurTitleName/Texture";
    string mCurrentPositiveAttr1 = "RightPart/Overall/4_Current/Positive/Attr1";
    string mCurrentPositiveAttr2 = "RightPart/Overall/4_Current/Positive/Attr2";
    string mCurrentPassiveAttr1 = "RightPart/Overall/4_Current/Passive/Attr1";
    string mCurrentPassiveAttr2 = "RightPart/Overall/4_Current/Passive/Attr2";
    string mLimitTime = "RightPart/Overall/4_Current/Limit/Label";
    string mTakeOffBtn = "RightPart/Overall/4_Current/TakeOffButton";
    string mOwnedNum = "RightPart/Overall/5_Owned/Label";

    /// <summary>
    /// Loaded once in Init and copied by NGUITools.AddChild: one copy per tab in Start, one per
    /// title row in OnTitleTypeClick.
    /// </summary>
    GameObject titleTypePanelPrefab;
    GameObject titleItemPrefab;
    /// <summary>
    /// Holds the TitleItem components of the rows currently under certainTypeTable. It is refilled
    /// on every tab click.
    /// </summary>
    List<TitleItem> titleItemList = new List<TitleItem>();
    UIGrid typeListGrid;
    Transform overallRoot;
    Transform certainTypeRoot;
    UIScrollView certainTypeScrollView;
    TitleSortTable certainTypeTable;

    /// <summary>
    /// The six passive labels are filled in order with text keys 9209 to 9214 by UpdateOverallInfo.
    /// </summary>
    UILabel positiveAttrLabel1;
    UILabel positiveAttrLabel2;
    UILabel passiveAttrLabel1;
    UILabel passiveAttrLabel2;
    UILabel passiveAttrLabel3;
    UILabel passiveAttrLabel4;
    UILabel passiveAttrLabel5;
    UILabel passiveAttrLabel6;
    UILabel pointLabel;
    UILabel currentPositiveAttrLabel1;
    UILabel currentPositiveAttrLabel2;
    UILabel currentPassiveAttrLabel1;
    UILabel currentPassiveAttrLabel2;
    UILabel currentLimitTimeLabel;
    UILabel curTitleNameLabel;
    UITexture curTitleNameTexture;
    UIImageButton takeOffBtn;
    UILabel ownedNumLabel;
    /// <summary>
    /// The tab last clicked. Until a click it keeps the enum's zero value, the OverAll tab.
    /// UpdateCategoryInfo only refreshes rows whose titleType equals it.
    /// </summary>
    TitleRecvPathType currentShowRecvPath;

    /// <summary>
    /// Every field used by Start and the update methods is set here, so this must run before them.
    /// The catch only takes UnityException, so any other exception type leaves the remaining fields
    /// unset.
    /// </summary>
    public override void Init() 
    {
        try
        {
            base.Init();

            // Resources.Load returns null for a missing path, and the as cast gives null for an
            // asset that is not a GameObject.
            titleItemPrefab = Resources.Load(titleItemPrefabPath) as GameObject;
            titleTypePanelPrefab = Resources.Load(titleTypePanelPrefabPath) as GameObject;
            typeListGrid = AddSubObject<UIGrid>(mTypeListGrid);
            overallRoot = AddSubObject<Transform>(mOverallRoot);
            certainTypeRoot = AddSubObject<Transform>(mCertainTypeRoot);
            certainTypeScrollView = AddSubObject<UIScrollView>(mCertainTypeScrollView);
            certainTypeTable = AddSubObject<TitleSortTable>(mCertainTypeTable);

            // Both halves start hidden. The first tab's toggle, set in Start, decides which one
            // appears.
            overallRoot.gameObject.SetActive(false);
            certainTypeRoot.gameObject.SetActive(false);
            
            positiveAttrLabel1 = AddSubObject<UILabel>(mPositiveAttr1);
            positiveAttrLabel2 = AddSubObject<UILabel>(mPositiveAttr2);
            passiveAttrLabel1 = AddSubObject<UILabel>(mPassiveAttr1);
            passiveAttrLabel2 = AddSubObject<UILabel>(mPassiveAttr2);
            passiveAttrLabel3 = AddSubObject<UILabel>(mPassiveAttr3);
            passiveAttrLabel4 = AddSubObject<UILabel>(mPassiveAttr4);
            passiveAttrLabel5 = AddSubObject<UILabel>(mPassiveAttr5);
            passiveAttrLabel6 = AddSubObject<UILabel>(mPassiveAttr6);
            pointLabel = AddSubObject<UILabel>(mPointAttr);
            currentPositiveAttrLabel1 = AddSubObject<UILabel>(mCurrentPositiveAttr1);
            currentPositiveAttrLabel2 = AddSubObject<UILabel>(mCurrentPositiveAttr2);
            currentPassiveAttrLabel1 = AddSubObject<UILabel>(mCurrentPassiveAttr1);
            currentPassiveAttrLabel2 = AddSubObject<UILabel>(mCurrentPassiveAttr2);
            currentLimitTimeLabel = AddSubObject<UILabel>(mLimitTime);
            curTitleNameLabel = AddSubObject<UILabel>(mCurTitleNameLabel);
            curTitleNameTexture = AddSubObject<UITexture>(mCurTitleNameTexture);
            takeOffBtn = AddSubObject<UIImageButton>(mTakeOffBtn);
            // The click only sends the unequip request. The labels change later, when the server's
            // answer reaches EquipTitleHandle.
            UIEventListener.Get(takeOffBtn.gameObject).onClick = OnTakeOffClick;
            ownedNumLabel = AddSubObject<UILabel>(mOwnedNum);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Relies on Init having set typeListGrid and titleTypePanelPrefab.
    /// </summary>
    void Start()
    {
        try
        {
            // clear new flag
            TitleManager.Instance.bHasNewTitle = false;

            // Filled before the tabs exist, so the overall half already has its values when the
            // first tab's toggle shows it.
            UpdateOverallInfo();

            // Seven tabs: 0 is OverAll and 1 to 6 are the title types, which OnTitleTypeClick's
            // range check relies on.
            for (int i = 0; i < 7; i++)
            {
                GameObject obj = NGUITools.AddChild(typeListGrid.gameObject, titleTypePanelPrefab);
                TitleTypePanel panel = obj.GetComponent<TitleTypePanel>();
                panel.Init();
                // The loop index is cast straight to the enum, so tab order follows enum order.
                panel.SetType((TitleRecvPathType)i, OnTitleTypeClick);
                if (i == 0)
                {
                    panel.SetToggleState(true);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }
    
    /// <summary>
    /// Rewrites every label on the overall half from current state, whether or not that half is
    /// visible.
    /// </summary>
    public void UpdateOverallInfo()
    {
        try
        {
            // Passes owned as true, so the $ tokens and the jie_yi names are filled from the
            // player's own record.
            TitleManager.SetTitleNameStyle(PersonControl.Instance, PersonControl.Instance.careerId, PersonControl.Instance.titleID, true, curTitleNameLabel, curTitleNameTexture);

            int curTitleID = PersonControl.Instance.titleID;

            // The positive labels show only the equipped title's bonuses. The passive labels show
            // totals over the other owned titles, skipping the equipped one.
            TitleManager.Instance.SetAllOwnedTitleAttrText(true, 1, positiveAttrLabel1);
            TitleManager.Instance.SetAllOwnedTitleAttrText(true, 2, positiveAttrLabel2);

            // Keys 9209 to 9214 match titleAttrIndexArray (9 to 14) plus the 9200 text offset.
            TitleManager.Instance.SetAllOwnedTitleAttrText(false, 9200 + 9, passiveAttrLabel1);
            TitleManager.Instance.SetAllOwnedTitleAttrText(false, 9200 + 10, passiveAttrLabel2);
            TitleManager.Instance.SetAllOwnedTitleAttrText(false, 9200 + 11, passiveAttrLabel3);
            TitleManager.Instance.SetAllOwnedTitleAttrText(false, 9200 + 12, passiveAttrLabel4);
            TitleManager.Instance.SetAllOwnedTitleAttrText(false, 9200 + 13, passiveAttrLabel5);
            TitleManager.Instance.SetAllOwnedTitleAttrText(false, 9200 + 14, passiveAttrLabel6);

            // The total that AddTitle and RemoveTitle keep in step with the owned list, and that
            // RemoveAll sets to zero.
            pointLabel.text = PersonControl.Instance.achievementPoint.ToString();

            // Unlike the totals above, these four labels show only the equipped title's own two
            // positive and two passive bonuses.
            currentPositiveAttrLabel1.text = TitleManager.Instance.GetTitleAttrText(curTitleID, true, 1);
            currentPositiveAttrLabel2.text = TitleManager.Instance.GetTitleAttrText(curTitleID, true, 2);

            currentPassiveAttrLabel1.text = TitleManager.Instance.GetTitleAttrText(curTitleID, false, 1);
            currentPassiveAttrLabel2.text = TitleManager.Instance.GetTitleAttrText(curTitleID, false, 2);

            // When the equipped title is missing from the owned list, the elapsed time counts as
            // zero, so the full limit is shown.
            currentLimitTimeLabel.text = TitleManager.Instance.GetTitleTimeLimitText(curTitleID, true);

            // Owned count against the number of defined titles, for example "12/40".
            ownedNumLabel.text = TitleManager.Instance.TitleList.Count + "/" + TitleDefine.m_dicValues.Count;

            // Runs after SetTitleNameStyle so the "no title" text and plain white style win for id
            // 0.
            if (PersonControl.Instance.titleID == 0)
            {
                curTitleNameLabel.text = Config.GetDictionary(302321)._CN;
                curTitleNameLabel.effectStyle = UILabel.Effect.None;
                curTitleNameLabel.color = Color.white;
            }

            // The take-off button is visible only while a title is equipped.
            NGUITools.SetActive(takeOffBtn.gameObject, (PersonControl.Instance.titleID != 0));
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// Only updates the rows already present and does not set repositionNow, so rows keep their
    /// places even when their owned state changes.
    /// </summary>
    public void UpdateCategoryInfo()
    {
        try
        {
            // Refreshes only the rows of the tab being shown. The hidden list is rebuilt when its
            // tab is opened.
            if (certainTypeRoot.gameObject.activeSelf)
            {
                for (int i = 0; i < certainTypeTable.transform.childCount; i++)
                {
                    Transform trans = certainTypeTable.transform.GetChild(i);
                    if (trans != null)
                    {
                        TitleItem item = trans.gameObject.GetComponent<TitleItem>();
                        // Rows whose table type differs from the open tab are left untouched.
                        if (item != null && item.titleTbl.titleType == (int)currentShowRecvPath)
                        {
                            // A non-null result picks the owned form of SetTitleItemInfo with the
                            // player's TitleData. A null result picks the table-only form.
                            TitleData td = TitleManager.Instance.GetTitleData(item.titleTbl.id);
                            // GetTitleNameByCareer picks the name variant by PersonControl's
                            // career and sex, not by the argument passed here.
                            string titleName = TitleManager.GetTitleNameByCareer(PersonControl.Instance.careerId, item.titleTbl);                   
                            if (td != null)
                            {
                                item.SetTitleItemInfo(PersonControl.Instance, td, titleName, true);
                            }
                            else
                            {
                                item.SetTitleItemInfo(PersonControl.Instance, item.titleTbl, titleName, false);
                            }
                        }
                    }
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        
    }

    void OnTakeOffClick(GameObject btn)
    {
        TitleManager.Instance.TakeOffTitle();
    }

    /// <summary>
    /// Rebuilds the right-hand side for the clicked tab. Clicking the open tab again still deletes
    /// and recreates all of its rows.
    /// </summary>
    void OnTitleTypeClick(TitleRecvPathType titleType)
    {
        try
        {
            currentShowRecvPath = titleType;

            // titleItemList is cleared together with the rows it points to, so it never holds
            // destroyed items.
            titleItemList.Clear();

            // Exactly one half is active at a time. UpdateCategoryInfo checks certainTypeRoot's
            // state to decide whether to run.
            overallRoot.gameObject.SetActive(titleType == TitleRecvPathType.OverAll);
            certainTypeRoot.gameObject.SetActive(titleType != TitleRecvPathType.OverAll);

            // clear old
            // Removed at once, not at the end of the frame, so the reposition below lays out only
            // the new rows.
            Utility.DeleteObjsChildrenImmediate(certainTypeTable.transform);

            // set new
            if ((int)titleType > 0 && (int)titleType < 7)
            {
                // Scans every defined title and keeps those whose titleType equals the tab number.
                // Rows are added in the dictionary's enumeration order, and their final
                // arrangement is left to the table's reposition.
                foreach (var item in TitleDefine.m_dicValues)
                {
                    TitleDefine tbl = item.Value;
                    if (tbl != null && tbl.titleType == (int)titleType)
                    {
                        GameObject obj = NGUITools.AddChild(certainTypeTable.gameObject, titleItemPrefab);
                        TitleItem titleItem = obj.GetComponent<TitleItem>();
                        // Init runs on the new row before SetTitleItemInfo fills it.
                        titleItem.Init();                                       
                        TitleData td = TitleManager.Instance.GetTitleData(tbl.id);
                        string titleName = TitleManager.GetTitleNameByCareer(PersonControl.Instance.careerId, tbl);
                        
                        if (td != null)
                        {                                 
                            // Owned titles pass the player's TitleData, which carries the owned
                            // time used for time-limited titles.
                            titleItem.SetTitleItemInfo(PersonControl.Instance, td, titleName, true);
                        }
                        else
                        {                            
                            titleItem.SetTitleItemInfo(PersonControl.Instance, tbl, titleName, false);
                        }

                        // add for comparison
                        titleItemList.Add(titleItem);
                    }
                }

                // reposition after all item added 
                certainTypeTable.repositionNow = true;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }               
    }
}
