/*
 * One tile in the copy list of a CopyScenePanel. Awake runs Init, which looks up the widgets,
 * including five evaluation stars and five difficulty stars under numbered children. InitCopyItem
 * fills the tile from a CommonActivityReference and then sets its red-dot marker. A click, real or
 * sent through SendMessage by the CheckIsOpenPanel methods, checks the tile's toggle and asks the
 * parent to open the activity. Outside its open weekdays, the background is grayed.
 */
using System.Collections.Generic;
using UnityEngine;
using Network;
using Log;
using SHJXCORE;
using Module.Log;
using selnero.ui;
using static GameDefines;

public class SubActivityCopyItem : PanelBase
{
    private const string littleMarkTipsPath = "0_Tips";
    private const string copyNameLabelPath = "1_CopyName";
    private const string textureBgTexPath = "2_TextureBg";
    private const string productMarkLabelPath = "3_CopyMark";
    private const string productMarkTitleLabelPath = "4_CopyMarkTitle";
    private const string markStarsPath = "5_MarkStars/";
    private const string difficultSatarsPath = "6_DifficultStars/";
    private const string copyDescLabelPath = "7_CopyDescribe";
    private const string copyWeekLabelPath = "8_CopyWeek";

    private CommonActivityReference mCopyActivityBase = null;
    private CopyScenePanel parentCopyPanel = null;
    private UIToggle toggleButton = null;

    private UILabel copyNameLabel = null;
    private UITexture textureBgTex = null;
    private UILabel productMarkLabel = null;
    private UILabel productMarkTitleLabel = null;
    private UILabel copyDescLabel = null;
    private UISprite littleMarkTips = null;
    private UILabel copyWeekLabel = null;

    /// <summary>
    /// 评价星星
    /// </summary>
    private List<UISprite> markStarsList = new List<UISprite>();
    /// <summary>
    /// 难度星星
    /// </summary>
    private List<UISprite> difficultStarsList = new List<UISprite>();

    public CommonActivityReference CommonActivityRef
    {
        get { return mCopyActivityBase; }
    }

    public override void Init()
    {
        try
        {
            base.Init();

            toggleButton = this.GetComponent<UIToggle>();
            littleMarkTips = AddSubObject<UISprite>(littleMarkTipsPath);
            copyNameLabel = AddSubObject<UILabel>(copyNameLabelPath);
            textureBgTex = AddSubObject<UITexture>(textureBgTexPath);
            productMarkLabel = AddSubObject<UILabel>(productMarkLabelPath);
            productMarkTitleLabel = AddSubObject<UILabel>(productMarkTitleLabelPath);
            UISprite seqSprite = null;
            // The two star lists are filled side by side, each in child order "1" to "5".
            for (int i = 1; i <= 5; ++i)
            {
                seqSprite = this.AddSubObject<UISprite>(markStarsPath + i);
                markStarsList.Add(seqSprite);
                seqSprite = this.AddSubObject<UISprite>(difficultSatarsPath + i);
                difficultStarsList.Add(seqSprite);
            }
            copyDescLabel = AddSubObject<UILabel>(copyDescLabelPath);
            copyWeekLabel = AddSubObject<UILabel>(copyWeekLabelPath);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    private void Awake()
    {
        Init();
    }

    // 是否开放 -> 开放->调用OnClick()
    public bool CheckIsOpenPanel(int copyId)
    {
        if (mCopyActivityBase == null) return false;

        CopyScene copyScene = Config.GetCopyScene(copyId);
        if (copyScene != null)
        {
            return CheckIsOpenPanelByCommonId(copyScene.commonActivityID);
        }       
        return false;
    }

    public bool CheckIsOpenPanelByCommonId(int commonActivityId)
    {
        if (mCopyActivityBase != null && CopySceneManager.Instance.IsContainCommonActivityID(mCopyActivityBase, commonActivityId))
        {
            // SendMessage calls the private OnClick below, and any other OnClick on this object's
            // components. DontRequireReceiver keeps a missing receiver from raising an error.
            base.gameObject.SendMessage("OnClick",SendMessageOptions.DontRequireReceiver); 
            return true;
        }

        return false;
    }

    public void InitCopyItem(CommonActivityReference para, CopyScenePanel parentPanel)
    {
        try
        {
            if (para != null)
            {
                mCopyActivityBase = para;
                parentCopyPanel = parentPanel;
                InitItemInfo();
                // 初始化红点提示位置状态
                SetLittleMarkStatus();
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }

    }

    /// <summary>
    /// The group is cleared only while unchecking, so group rules do not block turning the value
    /// off. It is then put back so the tile stays in its radio group.
    /// </summary>
    public void DisableToggleButton()
    {
        int toggleGroup = toggleButton.group;
        toggleButton.group = 0;
        toggleButton.value = false;
        toggleButton.group = toggleGroup;
    }

    private void InitItemInfo()
    {
        copyNameLabel.text = mCopyActivityBase.name;
        textureBgTex.mainTexture = null;
        if (!string.IsNullOrEmpty(mCopyActivityBase.backgroundPath))
        {
            int num = -1;
            int.TryParse(mCopyActivityBase.backgroundPath, out num);
            if (num > 0)
            {
                // The background path is read as a numeric resource id. Empty text, text that does
                // not parse, or an id of 0 or less leaves the texture cleared.
                Texture2D tex = ResourceManager.Instance.LoadResourceSync<Texture2D>(int.Parse(mCopyActivityBase.backgroundPath));
                textureBgTex.mainTexture = tex;
            }
        }
        productMarkLabel.text = mCopyActivityBase.resultInfo;
        productMarkTitleLabel.text = mCopyActivityBase.resultInfo + "：";

        // The first starCount[0] stars use "zuoqi_xing_04" and the rest use "_03". With
        // starCount[0] = 3, indices 0 to 2 get "_04" and 3 to 4 get "_03". Difficulty stars follow
        // the same rule with starCount[1].
        for (int i = 0; i < markStarsList.Count; i++)
        {
            markStarsList[i].spriteName = ((i < mCopyActivityBase.starCount[0]) ? "zuoqi_xing_04" : "zuoqi_xing_03");
        }
        for (int j = 0; j < difficultStarsList.Count; j++)
        {
            difficultStarsList[j].spriteName = ((j < mCopyActivityBase.starCount[1]) ? "zuoqi_xing_04" : "zuoqi_xing_03");
        }

        // The arena tile shows its normal description only while the arena is open. Otherwise it
        // shows dictionary text 301207.
        if (mCopyActivityBase.id == (int) CommonActivityType.Arena)
        {
            if (CopySceneManager.Instance.GetArenaOpenStatus())
            {
                copyDescLabel.text = mCopyActivityBase.subItemDescribe;
            }
            else
            {
                copyDescLabel.text = Config.GetDictionary(301207)._CN;
            }
        }
        else
        {
            copyDescLabel.text = mCopyActivityBase.subItemDescribe;
        }
        NGUITools.SetActive(copyWeekLabel.gameObject, !string.IsNullOrEmpty(mCopyActivityBase.openWeek));
        string weekTip = string.Empty;

        // For the exam, mulTimeDesc must split on '|' into at least two parts. Part 0 is used for
        // the metropolitan exam and part 1 for the final imperial one, after setCurExamInfo
        // refreshes the current type. Any other type leaves the tip empty.
        if (mCopyActivityBase.id == (int) CommonActivityType.Exam)
        {
            string[] strArray = mCopyActivityBase.mulTimeDesc.Split(new char[] {'|'});
            if (strArray.Length >= 2)
            {
                ExamManager.Instance.setCurExamInfo();
                if (ExamManager.Instance.curExamType == Exam_Type.metropolitan)
                {
                    weekTip = strArray[0];
                }
                else if (ExamManager.Instance.curExamType == Exam_Type.final_imperial)
                {
                    weekTip = strArray[1];
                }
            }
        }
        else if (!string.IsNullOrEmpty(mCopyActivityBase.openWeek))
        {
            // openWeek is a comma list of day numbers, and each becomes a tip joined with commas.
            // Reading stops at the first entry that is 0 or less or that does not parse. "1,x,5"
            // gives only the tip for 1.
            string[] weekArr = mCopyActivityBase.openWeek.Split(new char[] { ',' });
            int weekNo = 0;
            for (int i = 0; i < weekArr.Length; i++)
			{
                int.TryParse(weekArr[i], out weekNo);
                if (weekNo<=0)
                {
                    break;
                }
                if (i==0)
                {
                    weekTip = DateUtils.getWeekTip(weekNo);
                }
                else
                {
                    weekTip = weekTip + "," + DateUtils.getWeekTip(weekNo);
                }
			}
        }
        copyWeekLabel.text = weekTip;
        // Grayed (1) only when openWeek is set and the manager says today is not one of its days.
        textureBgTex.grayDegree = string.IsNullOrEmpty(mCopyActivityBase.openWeek) || CopySceneManager.Instance.IsActiviteOpenWeekValid(mCopyActivityBase.openWeek) ? 0 : 1;
    }

    private void OnClick()
    {
        try
        {
            // Checks the toggle before notifying the parent so the tile looks selected when the
            // click comes through SendMessage.
            if (!toggleButton.value)
            {
                toggleButton.value = true;
            }
            parentCopyPanel.OpenSubActivityPanelByTbl(mCopyActivityBase,false);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void SetLittleMarkStatus()
    {
        try
        {
            NGUITools.SetActive(littleMarkTips.gameObject, IsLittleMarkStatusShow());
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// True if any listed sub-activity needs the marker, and stops at the first that does. Entry 0
    /// is always checked. A later entry of 0 or less ends the list.
    /// </summary>
    private bool IsLittleMarkStatusShow()
    {
        bool show = false;
        int[] subActivityList = mCopyActivityBase.subActivityList;
        for (int i = 0; i < subActivityList.Length; i++)
        {
            int subCopyActivityID = subActivityList[i];
            if (i > 0 && subCopyActivityID <= 0)
            {
                break;
            }
            show |= CopySceneManager.Instance.IsLittleMarkStatusShowByID(subCopyActivityID, mCopyActivityBase);
            if (show)
            {
                break;
            }
        }
        return show;
    }
}
