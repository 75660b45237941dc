/*
 * Lets the player pick a team target and a level range, then publishes the team, cancels a
 * publish, or requests the publish list. Awake runs Init, which registers the child widgets so
 * FindSubObject can find them later. Start wires the confirm and close buttons, then sets the
 * defaults. Each toggle handler writes a pending tmp* value, and SetCopyCheck or SetLevelCheck
 * copies it into the matching cur* value and moves the check mark. The Copy and Activity toggles
 * open a TeamMatchPanel, which calls back into OnToggleCheck; that method checks the pick before
 * storing copyId.
 */
using System;
using UnityEngine;
using SqlCommand;
using ProtoBuf;
using ProtoBuf.Meta;
using SHJXCORE;
using selnero.message;

public class TeamPublishPanel : PanelBase
{
    /// <summary>
    /// Set to 0 by the first target toggle, -1 by the fourth, and otherwise to the match id
    /// accepted in OnToggleCheck; it is sent with startLevel and endLevel on confirm.
    /// </summary>
    int copyId = 0;
    int startLevel = 0;
    int endLevel = 0;

    private const string mBtnYes = "2_BtnYes";
    private const string mBtnNo = "3_BtnNo";
    private const string mBtnClose = "4_BtnClose";

    private const string mCopyCheckToggle1 = "CopyId/CheckToggle1";
    private const string mCopyCheckToggle1Check = "CopyId/CheckToggle1/Check";

    private const string mCopyCheckToggle2 = "CopyId/CheckToggle2";
    private const string mCopyCheckToggle2Check = "CopyId/CheckToggle2/Check";
    private const string mCopyCheckToggle2Label = "CopyId/CheckToggle2/Label";
    /// <summary>
    /// Toggle handlers return at once while this is false; Start sets it only after the buttons are
    /// wired.
    /// </summary>
    private bool bInit = false;

    private const string mCopyCheckToggle3 = "CopyId/CheckToggle3";
    private const string mCopyCheckToggle3Check = "CopyId/CheckToggle3/Check";
    private const string mCopyCheckToggle3Label = "CopyId/CheckToggle3/Label";

    private const string mCopyCheckToggle4 = "CopyId/CheckToggle4";
    private const string mCopyCheckToggle4Check = "CopyId/CheckToggle4/Check";
    private const string mCopyCheckToggle4Label = "CopyId/CheckToggle4/Label";

    /// <summary>
    /// Check sprite i is shown only when i equals (int)curPublishType, so the enum's integer values
    /// must follow the toggle order.
    /// </summary>
    UISprite[] copySprite = new UISprite[4];

    private TeamPublishType curPublishType;
    /// <summary>
    /// Holds the pending target; OnToggleCheck tests against it before SetCopyCheck copies it into
    /// curPublishType.
    /// </summary>
    private TeamPublishType tmpPublishType;
    /// <summary>
    /// Default captions put back on toggles 2 and 3 whenever those toggles are not the selected
    /// target.
    /// </summary>
    string strCopy = Config.GetDictionary(1168)._CN;
    string strActs = Config.GetDictionary(1169)._CN;


    private const string mLevelCheckToggle1 = "Level/CheckToggle1";
    private const string mLevelCheckToggle1Check = "Level/CheckToggle1/Check";

    private const string mLevelCheckToggle2 = "Level/CheckToggle2";
    private const string mLevelCheckToggle2Check = "Level/CheckToggle2/Check";
    private const string mLevelCheckToggle2Label = "Level/CheckToggle2/Label";

    private const string mLevelCheckToggle3 = "Level/CheckToggle3";
    private const string mLevelCheckToggle3Check = "Level/CheckToggle3/Check";
    private const string mLevelCheckToggle3Label = "Level/CheckToggle3/Label";

    private const string mLevelCheckToggle4 = "Level/CheckToggle4";
    private const string mLevelCheckToggle4Check = "Level/CheckToggle4/Check";
    private const string mLevelCheckToggle4Label = "Level/CheckToggle4/Label";

    /// <summary>
    /// Indexed the same way as copySprite, against (int)curLevelType.
    /// </summary>
    UISprite[] levelSprite = new UISprite[4];
    private TeamLevelType curLevelType;
    private TeamLevelType tmpLevelType;

    #region override
    /// <summary>
    /// Registering with AddSubObject is what lets the later FindSubObject calls by path succeed.
    /// Level toggles 2 to 4 start hidden because they have no range until a target is chosen.
    /// </summary>
    public override void Init()
    {
        AddSubObject<UIButton>(mBtnYes);
        AddSubObject<UIButton>(mBtnNo);
        AddSubObject<UIButton>(mBtnClose);

        AddSubObject<UILabel>(mCopyCheckToggle2Label);
        AddSubObject<UILabel>(mCopyCheckToggle3Label);
        AddSubObject<UILabel>(mCopyCheckToggle4Label);

        AddSubObject<UILabel>(mLevelCheckToggle2Label);
        AddSubObject<UILabel>(mLevelCheckToggle3Label);
        AddSubObject<UILabel>(mLevelCheckToggle4Label);

        copySprite[0] = AddSubObject<UISprite>(mCopyCheckToggle1Check);
        copySprite[1] = AddSubObject<UISprite>(mCopyCheckToggle2Check);
        copySprite[2] = AddSubObject<UISprite>(mCopyCheckToggle3Check);
        copySprite[3] = AddSubObject<UISprite>(mCopyCheckToggle4Check);

        levelSprite[0] = AddSubObject<UISprite>(mLevelCheckToggle1Check);
        levelSprite[1] = AddSubObject<UISprite>(mLevelCheckToggle2Check);
        levelSprite[2] = AddSubObject<UISprite>(mLevelCheckToggle3Check);
        levelSprite[3] = AddSubObject<UISprite>(mLevelCheckToggle4Check);


        UIButton btn = null;

        btn = AddSubObject<UIButton>(mCopyCheckToggle1);
        UIEventListener.Get(btn.gameObject).onClick = OnCopyCheckToggle1ValueChange;

        btn = AddSubObject<UIButton>(mCopyCheckToggle2);
        UIEventListener.Get(btn.gameObject).onClick = OnCopyCheckToggle2ValueChange;

        btn = AddSubObject<UIButton>(mCopyCheckToggle3);
        UIEventListener.Get(btn.gameObject).onClick = OnCopyCheckToggle3ValueChange;

        btn = AddSubObject<UIButton>(mCopyCheckToggle4);
        UIEventListener.Get(btn.gameObject).onClick = OnCopyCheckToggle4ValueChange;

        btn = AddSubObject<UIButton>(mLevelCheckToggle1);
        UIEventListener.Get(btn.gameObject).onClick = OnLevelCheckToggle1ValueChange;

        btn = AddSubObject<UIButton>(mLevelCheckToggle2);
        UIEventListener.Get(btn.gameObject).onClick = OnLevelCheckToggle2ValueChange;
        NGUITools.SetActive(btn.gameObject, false);

        btn = AddSubObject<UIButton>(mLevelCheckToggle3);
        UIEventListener.Get(btn.gameObject).onClick = OnLevelCheckToggle3ValueChange;
        NGUITools.SetActive(btn.gameObject, false);

        btn = AddSubObject<UIButton>(mLevelCheckToggle4);
        UIEventListener.Get(btn.gameObject).onClick = OnLevelCheckToggle4ValueChange;
        NGUITools.SetActive(btn.gameObject, false);
    }
    #endregion
    void Awake()
    {
        bInit = false;
        Init();
    }

    // Use this for initialization
    void Start()
    {
        UIButton btn = this.FindSubObject<UIButton>(mBtnYes);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnYesClick;
        }

        btn = this.FindSubObject<UIButton>(mBtnNo);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnNoClick;
        }

        btn = this.FindSubObject<UIButton>(mBtnClose);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnNoClick;
        }
        bInit = true;

        // Both selections start as EveryIsOk, so the first copy and level toggles start checked.
        tmpPublishType = TeamPublishType.EveryIsOk;
        SetCopyCheck();
        tmpLevelType = TeamLevelType.EveryIsOk;
        SetLevelCheck();
        RefreshWildAutoToggleStatus();
    }
    private void OnBtnYesClick(GameObject button)
    {
        // The default range is the player's own level at both ends: level 35 gives 35 and 35.
        string[] strNum = { PersonControl.Instance.level + "", PersonControl.Instance.level + "" };

        switch (curLevelType)
        {
            case TeamLevelType.EveryIsOk:
                break;
            case TeamLevelType.LevelOne:
                // A toggle label such as "30-39" splits into "30" and "39", giving startLevel 30
                // and endLevel 39.
                strNum = this.FindSubObject<UILabel>(mLevelCheckToggle2Label).text.Split('-');
                break;
            case TeamLevelType.LevelTwo:
                strNum = this.FindSubObject<UILabel>(mLevelCheckToggle3Label).text.Split('-');
                break;
            case TeamLevelType.LevelThree:
                strNum = this.FindSubObject<UILabel>(mLevelCheckToggle4Label).text.Split('-');
                break;
        }
        int.TryParse(strNum[0], out startLevel);
        int.TryParse(strNum[1], out endLevel);

        // Only a team leader publishes; if a publish is already active, the same confirm cancels
        // it.
        if (Singleton<TeamModel>.Instance.IsInTeam && Singleton<TeamModel>.Instance.isLeader)
        {
            if (Singleton<TeamModel>.Instance.IsInTeamPublish())
            {
                Singleton<TeamModel>.Instance.SendCancelTeamPublishMsg();
            }
            else
            {

                // A leader must pick both a specific target and a specific range. Returning here
                // shows a tip and leaves the panel open.
                if (curPublishType == TeamPublishType.EveryIsOk)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7815)._CN, Color.red);
                    return;
                }
                if (curLevelType == TeamLevelType.EveryIsOk)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7816)._CN, Color.red);
                    return;
                }

                Singleton<TeamModel>.Instance.SendTeamPublishMsg(copyId, startLevel, endLevel);
            }
        }
        if (!Singleton<TeamModel>.Instance.IsInTeam)
        {
            // A player with no team asks for the publish list with the chosen target and range.
            Singleton<TeamModel>.Instance.SendAskTeamPublishListMsg(copyId, startLevel, endLevel, 1);
        }
        // Reached by every path that does not return early, including a team member who is not the
        // leader, for whom nothing is sent.
        Destroy(gameObject);
    }
    private void OnBtnNoClick(GameObject button)
    {
        Destroy(gameObject);
    }
    /// <summary>
    /// Returning to "any target" also resets the level choice and hides the range toggles, because
    /// ranges exist only for a chosen target.
    /// </summary>
    private void OnCopyCheckToggle1ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpPublishType = TeamPublishType.EveryIsOk;
        this.tmpLevelType = TeamLevelType.EveryIsOk;
        NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle2).gameObject, false);
        NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle3).gameObject, false);
        NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle4).gameObject, false);
        copyId = 0;
        SetCopyCheck();
        SetLevelCheck();
    }
    /// <summary>
    /// Only the pending type changes here; curPublishType and copyId change when OnToggleCheck
    /// accepts a pick from the match panel.
    /// </summary>
    private void OnCopyCheckToggle2ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpPublishType = TeamPublishType.Copy;
        AddDetailItem(Panels.TeamMatchPanel, (int)this.tmpPublishType);
    }
    private void OnCopyCheckToggle3ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpPublishType = TeamPublishType.Activity;
        AddDetailItem(Panels.TeamMatchPanel, (int)this.tmpPublishType);
    }
    /// <summary>
    /// Wild auto needs no match pick, so it commits at once with copyId -1 and ranges based on the
    /// player's level.
    /// </summary>
    private void OnCopyCheckToggle4ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpPublishType = TeamPublishType.WildAuto;
        copyId = -1;
        SetCopyCheck();

        tmpLevelType = TeamLevelType.EveryIsOk;
        setLevelRange();
        SetLevelCheck();
    }
    /// <summary>
    /// Toggle 2 gets the single-decade band and toggle 3 the wider band; toggle 4 is hidden. For a
    /// level-35 player the labels read "30-39" and "20-49".
    /// </summary>
    private void setLevelRange()
    {
        int start = 0;
        int end = 99;
        GetLevelRange(out start, out end, 1);
        NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle2).gameObject, true);
        this.FindSubObject<UILabel>(mLevelCheckToggle2Label).text = start + "-" + end;

        GetLevelRange(out start, out end, 2);
        NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle3).gameObject, true);
        this.FindSubObject<UILabel>(mLevelCheckToggle3Label).text = start + "-" + end;

        NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle4).gameObject, false);
    }
    private void OnLevelCheckToggle1ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpLevelType = TeamLevelType.EveryIsOk;
        SetLevelCheck();
    }
    private void OnLevelCheckToggle2ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpLevelType = TeamLevelType.LevelOne;
        SetLevelCheck();
    }
    private void OnLevelCheckToggle3ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpLevelType = TeamLevelType.LevelTwo;
        SetLevelCheck();
    }
    private void OnLevelCheckToggle4ValueChange(GameObject button)
    {
        if (!bInit)
        {
            return;
        }
        this.tmpLevelType = TeamLevelType.LevelThree;
        SetLevelCheck();
    }

    /// <summary>
    /// The match panel is loaded from Resources, parented under this panel and moved 100 units
    /// left. It receives this panel and the type so its pick can come back through OnToggleCheck.
    /// </summary>
    private void AddDetailItem(string path, int mtype)
    {
        GameObject pfMatch = Resources.Load(path) as GameObject;
        GameObject goMatch = Instantiate(pfMatch) as GameObject;

        goMatch.transform.parent = this.transform;
        goMatch.transform.localPosition = new Vector3(-100, 0, 0);
        goMatch.transform.localScale = Vector3.one;
        TeamMatchPanel script = goMatch.GetComponent<TeamMatchPanel>();
        if (null != script)
        {
            script.Init(this, mtype);
        }

    }
    /// <summary>
    /// If no TeamMatch exists for id, pickedId keeps the current copyId. If no activity entry
    /// exists for pickedId, nothing is stored.
    /// </summary>
    public void OnToggleCheck(int id, string name)
    {

        if (id == -1)
        {
            return;
        }
        TeamMatch teamMatch = Config.GetTeamMatch(id);
        int pickedId = copyId;
        if (teamMatch != null)
        {
            // The picked id only becomes the copyId sent on confirm once every check below passes.
            pickedId = teamMatch.matchId;
        }

        // check level
        CommonActivityReference copy = Config.GetCommonActivityReference(pickedId);
        if (copy != null)
        {
            string strInfo =  Config.GetDictionary(3137)._CN;
            // Picks whether the activity or dungeon wording is put into the level and time tips
            // below.
            if (copy.copyID <= 0)
            {
                strInfo =  Config.GetDictionary(3138)._CN;
            }
            if (PersonControl.Instance.level < copy.openLevel)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format( Config.GetDictionary(7820)._CN, strInfo), Color.red);
                return;
            }
            // Copy picks must be open now and must still have team runs left today.
            if (tmpPublishType == TeamPublishType.Copy)
            {
                if (!DateUtils.CheckCopyValidTime(copy.mulActCycle, copy.mulActTime, copy.mulEndTime, 0))
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format( Config.GetDictionary(7821)._CN, strInfo), Color.red);
                    return;
                }

                Msg_CopyInfo copyInfo = Singleton<DataManager>.Instance.CopyInfoDic[copy.id];
                if (copyInfo != null)
                {
                    if (copyInfo.LeftTodayTeamTimes <= 0)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7822)._CN, Color.red);
                        return;
                    }
                }
            }
            else if (tmpPublishType == TeamPublishType.Activity)
            {
                // Extra checks apply only to these activity ids. Each one returns with a tip, and
                // the pick is not stored.
                if (pickedId == 22)
                {
                    if (!Singleton<ChaoDuYouHunManager>.Instance.CheckOpenTime())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format( Config.GetDictionary(7821)._CN, strInfo), Color.red);
                        return;
                    }
                    if (!Singleton<ChaoDuYouHunManager>.Instance.HaveNotDone())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7823)._CN, Color.red);
                        return;
                    }
                }
                else if (pickedId == 24)
                {
                 if (!BonfirePartyManager.Instance.bHasDrinkTimes)
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7823)._CN, Color.red);
                        return;
                    }
                }
                else if (pickedId == 21)
                {
                    if (Singleton<MultiPlayerMissionManager>.Instance.JDQXHaveDone())
                    {
                        TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7823)._CN, Color.red);
                        return;
                    }
                }
                else if (pickedId == 15)
                {
                    // Here the dictionary is keyed by the picked id, while the dungeon branch above uses
                    // copy.id.
                    Msg_CopyInfo copyInfo = Singleton<DataManager>.Instance.CopyInfoDic[pickedId];
                    if (copyInfo != null)
                    {
                        if (copyInfo.LeftEnterTimes <= 0)
                        {
                            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7823)._CN, Color.red);
                            return;
                        }
                    }
                }
            }

            if (tmpPublishType == TeamPublishType.WildAuto)
            {

            }
            else if (tmpPublishType == TeamPublishType.Copy)
            {
                // difficultyFlag thresholds become three ranges. For flags 30, 50 and 70, the
                // labels read "30-49", "50-69" and "70-" plus the maximum level, and each toggle
                // is visible only when the player has reached its lower bound.
                NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle2).gameObject, (PersonControl.Instance.level >= copy.difficultyFlag[0]));
                this.FindSubObject<UILabel>(mLevelCheckToggle2Label).text = copy.difficultyFlag[0] + "-" + (copy.difficultyFlag[1] - 1);

                NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle3).gameObject, (PersonControl.Instance.level >= copy.difficultyFlag[1]));
                this.FindSubObject<UILabel>(mLevelCheckToggle3Label).text = copy.difficultyFlag[1] + "-" + (copy.difficultyFlag[2] - 1);

                NGUITools.SetActive(this.FindSubObject<UIButton>(mLevelCheckToggle4).gameObject, (PersonControl.Instance.level >= copy.difficultyFlag[2]));
                this.FindSubObject<UILabel>(mLevelCheckToggle4Label).text = copy.difficultyFlag[2] + "-" + Singleton<ConstValue>.Instance.MaxLevel;
                this.FindSubObject<UILabel>(mCopyCheckToggle2Label).text = teamMatch.matchName;
            }
            else if (tmpPublishType == TeamPublishType.Activity)
            {
                // Activity picks drop any chosen range and use the player-level bands instead.
                tmpLevelType = TeamLevelType.EveryIsOk;
                setLevelRange();
                SetLevelCheck();
                this.FindSubObject<UILabel>(mCopyCheckToggle3Label).text = teamMatch.matchName;
            }
            // Stored only after every check above has passed; an early return leaves the previous
            // copyId and selection unchanged.
            copyId = pickedId;
            SetCopyCheck();
        }
    }

    /// <summary>
    /// Commits the pending target, shows only its check mark, and restores the default caption on
    /// toggles 2 and 3 unless they are selected. A picked match name therefore stays only on the
    /// chosen toggle.
    /// </summary>
    private void SetCopyCheck()
    {
        curPublishType = tmpPublishType;
        for (int i = 0; i < copySprite.Length; ++i)
        {
            NGUITools.SetActive(copySprite[i].gameObject, (i == (int)curPublishType));
        }

        if (curPublishType != TeamPublishType.Copy)
        {
            this.FindSubObject<UILabel>(mCopyCheckToggle2Label).text = strCopy;
        }
        if (curPublishType != TeamPublishType.Activity)
        {
            this.FindSubObject<UILabel>(mCopyCheckToggle3Label).text = strActs;
        }
    }

    /// <summary>
    /// Commits the pending range and shows only its check mark.
    /// </summary>
    private void SetLevelCheck()
    {
        curLevelType = tmpLevelType;
        for (int i = 0; i < levelSprite.Length; ++i)
        {
            NGUITools.SetActive(levelSprite[i].gameObject, (i == (int)curLevelType));
        }
    }

    /// <summary>
    /// Without a PersonControl instance, or with an index other than 1 or 2, the range stays 1-99.
    /// </summary>
    private void GetLevelRange(out int startLevel, out int endLevel, int index)
    {
        startLevel = 1;
        endLevel = 99;

        if (null != PersonControl.Instance)
        {
            int level = PersonControl.Instance.level;

            if (index == 1)
            {
                // Index 1 is the player's own decade: level 35 gives 30-39, and level 100 gives
                // 100-109, capped to 100-100.
                startLevel = level - level % 10;
                endLevel = startLevel + 9;
                if (endLevel >= 100)
                {
                    endLevel = 100;
                }
            }
            if (index == 2)
            {
                // Index 2 reaches one decade further down and one further up. Level 35 gives
                // 20-49, and level 7 gives -10 to 19, so the start is raised to 1.
                startLevel = level - level % 10 - 10;
                if (startLevel <= 0)
                {
                    startLevel = 1;
                }
                endLevel = level + 10 - level % 10 + 9;
                if (endLevel >= 100)
                {
                    endLevel = 100;
                }
            }
        }
    }

    /// <summary>
    /// 设置野外自动组队覆盖图里选择组队范围的toggle开关
    /// </summary>
    public void RefreshWildAutoToggleStatus()
    {
        Constant constant = Config.GetConstant("team_publish");
        if (constant != null)
        {
            // If the "team_publish" constant is missing, the toggle keeps its current visibility.
            FindSubObject<UIButton>(mCopyCheckToggle4).gameObject.SetActive(PersonControl.Instance.level >= constant.constant2);
        }
    }

}
