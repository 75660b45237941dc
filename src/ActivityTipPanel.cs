/*
 * Fills and shows a tip panel for one activity. Init registers the panel's widgets by path and
 * collects up to four drop cells. SetInfo then writes the activity's name, description, level,
 * liveness, mode, open time, remaining times, drop items and icon into those widgets. SetInfo
 * looks the widgets up with FindSubObject, so Init must run first. Clicking the blank background
 * unloads the panel.
 */
using ShjxCore;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using selnero.message;

public class ActivityTipPanel : PanelBase
{

    /// <summary>
    /// Paths are relative to the panel root. The object at mBlankBg takes the click that closes the
    /// panel.
    /// </summary>
    const string mBlankBg = "blank";
    const string mName = "BaseInfo/NameLabel";
    const string mIcon = "BaseInfo/Icon";
    const string mTimesRoot = "BaseInfo/Times";
    const string mTimes = "BaseInfo/Times/Label";
    const string mOpenTime = "BaseInfo/OpenTime/Label";
    const string mMode = "BaseInfo/Mode/Label";
    const string mLevel = "BaseInfo/Level/Label";
    const string mDesc = "BaseInfo/Desc/Label";
    const string mLiveness = "BaseInfo/Liveness/Label";
    /// <summary>
    /// The drop cells are children of this grid, named "1" to "4".
    /// </summary>
    const string mGrid = "Reward/Drop/Grid";

    CommonActivityReference copyActivityBase;
    Msg_CopyInfo mCopyInfo = null;
    /// <summary>
    /// Filled in grid order by Init, so index i shows dropShow[i].
    /// </summary>
    List<BagCell> dropItemList = new List<BagCell>();

    #region void event funciton
    public override void Init()
    {
        base.Init();

        Transform bg = AddSubObject<Transform>(mBlankBg);
        UIEventListener.Get(bg.gameObject).onClick += OnBgClick;

        AddSubObject<UILabel>(mName);
        AddSubObject<UISprite>(mIcon);
        AddSubObject<UILabel>(mTimesRoot);
        AddSubObject<UILabel>(mTimes);
        AddSubObject<UILabel>(mOpenTime);
        AddSubObject<UILabel>(mMode);
        AddSubObject<UILabel>(mLevel);
        AddSubObject<UILabel>(mDesc);
        AddSubObject<UILabel>(mLiveness);

        // The loop stops at the first missing cell. The list can therefore hold fewer than four
        // cells, and no cell after a gap is added.
        for (int i = 1; i <= 4; i++)
        {
            BagCell tmpBagCell = AddSubObject<BagCell>(mGrid + "/" + i);
            if (tmpBagCell == null)
            {
                break;
            }
            tmpBagCell.Init(ItemDef.EquipCellClickShowType.EquipShow);
            tmpBagCell.InitCell(0);
            dropItemList.Add(tmpBagCell);
        }
    }

    /// <summary>
    /// Needs Init to have registered every widget path, because each lookup result is used without
    /// a null check.
    /// </summary>
    public void SetInfo(CommonActivityReference act)
    {
        copyActivityBase = act;

        // mCopyInfo stays null when DataManager has no entry for this activity id.
        if(SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic.ContainsKey(copyActivityBase.id))
        {
            mCopyInfo = SHJXCORE.Singleton<DataManager>.Instance.CopyInfoDic[copyActivityBase.id];
        }
        else
        {
            mCopyInfo = null;
        }

        UILabel mNameUI = this.FindSubObject<UILabel>(mName);
        UISprite mIconUI = this.FindSubObject<UISprite>(mIcon);
        UILabel mTimesRootUI = this.FindSubObject<UILabel>(mTimesRoot);
        UILabel mTimesUI = this.FindSubObject<UILabel>(mTimes);
        UILabel mOpenTimeUI = this.FindSubObject<UILabel>(mOpenTime);
        UILabel mModeUI = this.FindSubObject<UILabel>(mMode);
        UILabel mLevelUI = this.FindSubObject<UILabel>(mLevel);
        UILabel mDescUI = this.FindSubObject<UILabel>(mDesc);
        UILabel mLivenessUI = this.FindSubObject<UILabel>(mLiveness);

        mNameUI.text = copyActivityBase.name;
        mDescUI.text = copyActivityBase.introduce;

        // This single activity shows fixed text from dictionary entry 6685 instead of the
        // formatted open level.
        if (copyActivityBase.id == (int)CopySceneDefine.Activity.ESFZGongcheng)
        {
            mLevelUI.text = Config.GetDictionary(6685)._CN;
        }
        else
        {
            mLevelUI.text = string.Format(Config.GetDictionary(3082)._CN, copyActivityBase.openLevel);
        }

        int livenessValue = CopySceneUtility.GetLiveNessValue(copyActivityBase.id);
        // A liveness value of 0 shows the text from entry 3083, while a value of 15 shows "15".
        mLivenessUI.text = livenessValue == 0 ? Config.GetDictionary(3083)._CN : ("" + livenessValue);

        mModeUI.text = copyActivityBase.modDescribe;
        mOpenTimeUI.text = CommonActivityManager.GetOpenTimeString(copyActivityBase.id);

        int totalTimes = CommonActivityManager.GetTotalTimes(copyActivityBase.id);
        int leftTimes = CommonActivityManager.GetLeftTimes(copyActivityBase.id);
        string timeStr = CommonActivityManager.GetTimesString(leftTimes, totalTimes);
        // An empty times string is replaced by the text from entry 3084.
        mTimesUI.text = timeStr == string.Empty ? Config.GetDictionary(3084)._CN : timeStr;

        SetDropShowTable(copyActivityBase.GetSingleDropShow());

        mIconUI.spriteName = copyActivityBase.iconName;
    }

    private void OnBgClick(GameObject btn)
    {
        UnLoad(Panels.ActivityTipPanel);
    }

    /// <summary>
    /// Only the first min(dropShow.Length, cell count) cells are touched, and cells past the end of
    /// dropShow keep their previous state. For example, dropShow {101, 0, 205} with four cells
    /// shows 101 in cell 0, hides cell 1, shows 205 in cell 2 and leaves cell 3 unchanged.
    /// </summary>
    private void SetDropShowTable(int[] dropShow)
    {
        try
        {
            if (dropItemList.Count == 0)
            {
                return;
            }
            for (int i = 0, count = dropShow.Length; i < count; i++)
            {
                if (i < dropItemList.Count)
                {
                    if (dropShow[i] > 0)
                    {
                        ItemData tempData = new ItemData();
                        tempData.templateId = dropShow[i];
                        tempData.stackCount = 1;
                        dropItemList[i].RefeshCell(tempData);
                    }
                    // Any id of 0 or below hides the cell, and it is not refreshed first.
                    NGUITools.SetActive(dropItemList[i].gameObject, dropShow[i] > 0);
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString());
        }
    }
    #endregion
}
