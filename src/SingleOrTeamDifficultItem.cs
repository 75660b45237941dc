/*
 * One selectable difficulty entry for a copy: Awake runs Init, which looks up the child widgets,
 * the five star sprites under "3_ScoreStars/1" to "/5" and the item's own UIToggle, and hooks the
 * toggle's onChange. The owner then calls InitCopyItem with an activity record, its
 * SingleOrTeamCopy panel and a difficulty index 0 to 2. InitItemInfo and SetScoreLabel draw the
 * item from that record. The record's difficultyFlag array holds level thresholds indexed by
 * CurDifficultType. They decide whether the entry is unlocked and which level range it shows.
 * Checking the toggle reports the item back to the parent panel.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;
using System;
using Log;

public class SingleOrTeamDifficultItem : PanelBase
{
    private const string textureBgTexPath = "1_TextureBg";
    private const string openLevelLabelPath = "2_CopyOpenLevel";
    private const string scoreStarsPath = "3_ScoreStars/";
    private const string scoreLabelPath = "3_ScoreLabels/Label";
    private const string difficultSpritePath = "4_CopyDifficultSprite";
    private const string qualitySpritePath = "5_Fore";

    private CommonActivityReference mCopyActivityBase = null;
    private SingleOrTeamCopy parentCopyPanel = null;

    private UITexture textureBgTex = null;
    private UILabel openLevelLabel = null;
    private UISprite difficultSprite = null;
    private UIToggle selfToggle = null;
    private UISprite qualitySprite = null;
    private UILabel scoreLabel = null;

    public CommonActivityReference MCopyActivityBase
    {
        get { return mCopyActivityBase; }
    }

    /// <summary>
    /// Sprite names and tint colours are indexed by CurDifficultType, so both arrays need an entry
    /// for each difficulty index in use (0, 1, 2).
    /// </summary>
    private string[] difficultSpriteNameArray = new string[] { "putongnandu", "tiaozhannandu", "lianyunandu" };

    Color[] difficultColorArray = new Color[] { new Color(5f / 255f, 149f / 255f, 244f / 255f, 150f / 255f), 
                                                new Color(210f / 255f, 5f / 255f, 186f / 255f, 150f / 255f), 
                                                new Color(212f / 255f, 125f / 255f, 8f / 255f, 250f / 255f) };

    private List<UISprite> scoreStarsList = new List<UISprite>();

    public int CurDifficultType { get; set; }

    /// <summary>
    /// True when the player's level has reached the threshold for this difficulty. The lock label
    /// in InitItemInfo and the label colour in SetScoreLabel both follow this test.
    /// </summary>
    public bool IsOpenedCopy
    {
        get { return mCopyActivityBase.difficultyFlag[CurDifficultType] <= PersonControl.Instance.level; }
    }

    /// <summary>
    /// Runs from Awake, so the widget fields are set before InitCopyItem draws anything. A
    /// UnityException part way through is logged, and the fields after the failing lookup stay
    /// null.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            textureBgTex = AddSubObject<UITexture>(textureBgTexPath);
            openLevelLabel = AddSubObject<UILabel>(openLevelLabelPath);
            UISprite seqSprite = null;
            // Star children are looked up by the names "1" to "5", and the list keeps that order.
            for (int i = 1; i <= 5; ++i)
            {
                seqSprite = this.AddSubObject<UISprite>(scoreStarsPath + i);
                scoreStarsList.Add(seqSprite);
            }
            difficultSprite = AddSubObject<UISprite>(difficultSpritePath);
            selfToggle = this.GetComponent<UIToggle>();
            // onChange fires on both check and uncheck, so OnToggleClicked filters on the new
            // value.
            EventDelegate.Add(selfToggle.onChange, OnToggleClicked);
            qualitySprite = AddSubObject<UISprite>(qualitySpritePath);
            scoreLabel = AddSubObject<UILabel>(scoreLabelPath);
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

    /// <summary>
    /// A null record is ignored, so the item keeps whatever it showed before.
    /// </summary>
    public void InitCopyItem(CommonActivityReference para, SingleOrTeamCopy parentPanel, int difficultType)
    {
        if (para != null)
        {
            mCopyActivityBase = para;
            parentCopyPanel = parentPanel;
            CurDifficultType = difficultType;
            InitItemInfo();
        }
    }

    /// <summary>
    /// Needs mCopyActivityBase and CurDifficultType to be set, which InitCopyItem does just before
    /// calling it.
    /// </summary>
    private void InitItemInfo()
    {
        // Cleared first so a reused item does not keep an old background when the new path is
        // empty or not a positive number.
        textureBgTex.mainTexture = null;
        if (!string.IsNullOrEmpty(mCopyActivityBase.backgroundPath))
        {
            // backgroundPath is a numeric resource id. Text that does not parse, or an id of 0 or
            // less, leaves no background.
            int num = -1;
            int.TryParse(mCopyActivityBase.backgroundPath, out num);
            if (num > 0)
            {
                Texture2D tex = ResourceManager.Instance.LoadResourceSync<Texture2D>(Int32.Parse(mCopyActivityBase.backgroundPath));
                textureBgTex.mainTexture = tex;
            }
        }

        // The unlock-level label is shown only while the copy is locked, which is exactly when
        // IsOpenedCopy is false.
        NGUITools.SetActive(openLevelLabel.gameObject, mCopyActivityBase.difficultyFlag[CurDifficultType] > PersonControl.Instance.level);
        openLevelLabel.text = string.Format(Config.GetDictionary(7025)._CN, mCopyActivityBase.difficultyFlag[CurDifficultType]);
        difficultSprite.spriteName = difficultSpriteNameArray[CurDifficultType];
        qualitySprite.color = difficultColorArray[CurDifficultType];

        SetScoreLabel();
    }

    /// <summary>
    /// Setting the value fires the onChange hookup from Init, so the parent is told about this item
    /// the same way as on a user click.
    /// </summary>
    public void SelectedItemOnStart()
    {
        selfToggle.value = true;
    }

    public void OnToggleClicked()
    {
        // UIToggle.current is the toggle raising the event. Only the change to checked is passed
        // on, so the toggle that becomes unchecked in a group stays silent.
        if (UIToggle.current.value)
        {
            parentCopyPanel.OnOneDifficultItemSelect(this);
        }
    }

    /// <summary>
    /// Returns {lowest, highest} player level for this difficulty. Each band ends one below the
    /// next threshold, and the last band runs to MaxLevel. With difficultyFlag {20, 40, 60}, type 1
    /// gives {40, 59} and type 2 gives {60, MaxLevel}. An index outside 0 to 2 gives {0, 0}.
    /// </summary>
    public int[] getScoreArray()
    {
        int[] scoreRang = new int[2];
        switch (CurDifficultType)
        {
            case 0:
                scoreRang[0] = mCopyActivityBase.difficultyFlag[0];
                scoreRang[1] = mCopyActivityBase.difficultyFlag[1] - 1;
                break;
            case 1:
                scoreRang[0] = mCopyActivityBase.difficultyFlag[1];
                scoreRang[1] = mCopyActivityBase.difficultyFlag[2] - 1;
                break;
            case 2:
                scoreRang[0] = mCopyActivityBase.difficultyFlag[2];
                scoreRang[1] = ConstValue.Instance.MaxLevel;
                break;
            default:
                break;
        }

        return scoreRang;
    }

    /// <summary>
    /// Works out the same level band as getScoreArray and writes it into the localized text from
    /// entry 1167.
    /// </summary>
    public void SetScoreLabel()
    {
        int iMin = 0, iMax = 0;
        switch (CurDifficultType)
        {
            case 0:
                iMin = mCopyActivityBase.difficultyFlag[0];
                iMax = mCopyActivityBase.difficultyFlag[1] - 1;
                break;
            case 1:
                iMin = mCopyActivityBase.difficultyFlag[1];
                iMax = mCopyActivityBase.difficultyFlag[2] - 1;
                break;
            case 2:
                iMin = mCopyActivityBase.difficultyFlag[2];
                iMax = ConstValue.Instance.MaxLevel;
                break;
            default:
                break;
        }

        // NGUI colour tag passed as the first format argument, ahead of the min and max levels.
        // Red marks a locked difficulty.
        string colorStr = string.Empty;
        if (!IsOpenedCopy)
        {
            colorStr = "[FF0000]";
        }
        else
        {
            colorStr = "[FFFA9E]";
        }

        scoreLabel.text = string.Format(Config.GetDictionary(1167)._CN, colorStr, iMin, iMax);
    }
}
