/*
 * Drives one category toggle in the activity panel. InitCopyItem binds a CommonActivityReference
 * and the parent ActivityPanelNew, and writes the category name into both labels. When the toggle
 * turns on, OnToggleStatusChanged marks this item as the parent's selection and gives the parent a
 * filtered list of sub-activity ids with a sort type. Turning it off hides the held panel if one
 * is set. Start refreshes the red tip sprite, which only the daily category can show.
 */
using ShjxCore;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityCategoryItem : MonoBehaviour
{
    //对应的活动表格
    private CommonActivityReference mCopyActivityBase;

    //父级面板
    private ActivityPanelNew copyParentPanel;

    private PanelBase copyPanelBase;

    /// <summary>
    /// 按钮
    /// </summary>
    private UIToggle toggleButton;

    /// <summary>
    /// 标签
    /// </summary>
    private UILabel buttonNameLabel;
    private UILabel buttonNameLabel2;

    private UISprite littleMarkTips;

    /// <summary>
    /// Caches widgets from the child names Label, LabelHL and Tips, starts with the tip hidden, and
    /// subscribes to the toggle's onChange. Here and in the other handlers only UnityException is
    /// caught and logged; other exception types still propagate.
    /// </summary>
    private void Awake()
    {
        try
        {
            toggleButton = GetComponent<UIToggle>();
            buttonNameLabel = transform.FindChild("Label").GetComponent<UILabel>();
            buttonNameLabel2 = transform.FindChild("LabelHL").GetComponent<UILabel>();
            littleMarkTips = transform.FindChild("Tips").GetComponent<UISprite>();
            NGUITools.SetActive(littleMarkTips.gameObject, false);
            EventDelegate.Add(toggleButton.onChange, new EventDelegate.Callback(OnToggleStatusChanged));
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    void OnDestroy()
    {
        try
        {
            if (copyPanelBase != null)
                NGUITools.Destroy(copyPanelBase.gameObject);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    // Use this for initialization
    void Start()
    {
        try
        {
            SetLittleMarkStatus();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    /// <summary>
    /// Maps a copy id to its scene's common activity id and defers to CheckIsOpenPanelByCommonId; a
    /// copy id with no scene gives false.
    /// </summary>
    public bool CheckIsOpenPanel(int copyId)
    {
        CopyScene copyScene = Config.GetCopyScene(copyId);
        if (copyScene != null)
            return CheckIsOpenPanelByCommonId(copyScene.commonActivityID);
        return false;
    }

    public bool CheckIsOpenPanelByCommonId(int commonActivityId)
    {
        // This matches whenever CopySceneManager finds the id inside this category, not only when
        // it equals the category's own id. In NGUI, setting a toggle's value raises onChange when
        // the value changes, so this can run OnToggleStatusChanged.
        if (mCopyActivityBase != null && CopySceneManager.Instance.IsContainCommonActivityID(mCopyActivityBase, commonActivityId))
        {
            toggleButton.value = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 此处参考
    /// </summary>
    /// <param name="commonActivityId"></param>
    /// <returns></returns>
    public bool CheckIfSelectMe(int commonActivityId)
    {
        // Unlike CheckIsOpenPanelByCommonId, this matches only the category's own id.
        if (mCopyActivityBase != null && mCopyActivityBase.id == commonActivityId)
        {
            toggleButton.value = true;
            return true;
        }
        return false;
    }

    public void SetToggle(bool value)
    {
        toggleButton.value = value;
    }

    public void InitCopyItem(CommonActivityReference para, ActivityPanelNew parentPanel)
    {
        mCopyActivityBase = para;
        copyParentPanel = parentPanel;
        buttonNameLabel.text = para.name;
        buttonNameLabel2.text = para.name;
    }

    public void OnToggleStatusChanged()
    {
        try
        {
            // UIToggle.current is the toggle raising onChange, here this item's own toggle. The
            // selection is recorded before the null check, so an unbound item can still become the
            // current one.
            if (UIToggle.current.value)
            {
                copyParentPanel.CurrentSelectedCategoryItem = this;
                if (mCopyActivityBase == null)
                {
                    return;
                }
                int count = GameDefines.activity_category_ids.Length;
                // The last entry of activity_category_ids is a collecting category. With four ids,
                // count is 4, so ids 0 to 2 are scanned. The loop gathers sub-activities from
                // those other categories whose openLevel is above the player's level, and the
                // result is listed with SortType.NotOpen.
                if (mCopyActivityBase.id == GameDefines.activity_category_ids[count - 1])
                {
                    List<int> subActivityIDList = new List<int>();

                    for (int i = 0; i < count - 1; i++)
                    {
                        CommonActivityReference activityCommonRef = Config.GetCommonActivityReference(GameDefines.activity_category_ids[i]);

                        foreach (int subActivityId in activityCommonRef.subActivityList)
                        {
                            // Non-positive entries are skipped here, not treated as the end of the
                            // list.
                            if (subActivityId <= 0)
                                continue;
                            CommonActivityReference subTable = Config.GetCommonActivityReference(subActivityId);
                            if (subTable != null && subTable.openLevel > PersonControl.Instance.level)
                                subActivityIDList.Add(subTable.id);
                        }
                    }

                    int[] idList = subActivityIDList.ToArray();
                    copyParentPanel.InitSubActivityList(idList, mCopyActivityBase.name, ActivityPanelNew.SortType.NotOpen);
                    return;
                }
                else
                {
                    List<int> subActivityIDList = new List<int>();
                    // Other categories list only their own sub-activities that the player's level
                    // already reaches (openLevel <= level), which is the opposite filter to the
                    // branch above.
                    CommonActivityReference activityCommonRef = Config.GetCommonActivityReference(mCopyActivityBase.id);

                    foreach (int subActivityID in activityCommonRef.subActivityList)
                    {
                        if (subActivityID <= 0)
                            continue;

                        CommonActivityReference subTable = Config.GetCommonActivityReference(subActivityID);
                        if (subTable != null && subTable.openLevel <= PersonControl.Instance.level)
                            subActivityIDList.Add(subTable.id);
                    }

                    int[] idList = subActivityIDList.ToArray();

                    // The sort type follows the category's position: index 0 gives Daily, 1 gives
                    // Limit and 2 gives PVP. Any other id keeps the Daily default.
                    ActivityPanelNew.SortType type = ActivityPanelNew.SortType.Daily;
                    if (mCopyActivityBase.id == GameDefines.activity_category_ids[0])
                    {
                        type = ActivityPanelNew.SortType.Daily;
                    }
                    else if (mCopyActivityBase.id == GameDefines.activity_category_ids[1])
                    {
                        type = ActivityPanelNew.SortType.Limit;
                    }
                    else if (mCopyActivityBase.id == GameDefines.activity_category_ids[2])
                    {
                        type = ActivityPanelNew.SortType.PVP;
                    }

                    copyParentPanel.InitSubActivityList(idList, mCopyActivityBase.name, type);
                }
            }
            else
            {	// 面板关闭
                if (copyPanelBase != null)
                    copyPanelBase.Hide(true);
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    public void SetLittleMarkStatus()
    {
        try
        {
            // Only the daily category changes the tip; other categories keep the hidden state set
            // in Awake. This reads mCopyActivityBase.id directly, so InitCopyItem must have run
            // first.
            if (mCopyActivityBase.id == GameDefines.activity_category_daily)
            {
                NGUITools.SetActive(littleMarkTips.gameObject, IsLittleMarkStatusShow());
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Exception);
        }
    }

    private bool IsLittleMarkStatusShow()
    {
        // Returns true once any listed sub-activity has reached its open level and is not
        // finished. Scanning stops at the first non-positive id after index 0: for {5, 7, 0, 9},
        // ids 5 and 7 are checked and 9 never is. Ids that resolve to no reference are passed
        // over.
        bool isActive = false;
        if (mCopyActivityBase != null)
        {
            int[] subAIDArray = mCopyActivityBase.subActivityList;
            for (int i = 0; i < subAIDArray.Length; i++)
            {
                if (i > 0 && subAIDArray[i] <= 0) break;

                CommonActivityReference tbl = Config.GetCommonActivityReference(subAIDArray[i]);
                if (tbl != null)
                {
                    isActive |= CommonActivityManager.IsOpenLevel(tbl) && !CommonActivityManager.IsFinished(tbl);
                    if (isActive) break;
                }
            }
        }
        return isActive;
    }
}
