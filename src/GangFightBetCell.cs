/*
 * One team's entry in a betting match list, showing the team name, power, vote count, payout ratio
 * and the player's own bet. InitGangFightBetCell takes team 1 when index is 1 and team 2
 * otherwise. It then scans GangManager.BetInfoList for a bet on this match and team to show the
 * amount and a bet flag. Clicking the cell lights its foreground and reports the match, team, item
 * type and bet state to the owning GangFightBetPanel. That panel can call SetHighLight or CloseBet
 * on each cell to change the highlight.
 */
using UnityEngine;
using selnero.message;

public class GangFightBetCell : PanelBase
{
    const string mFore = "1_Fore";
    const string mNameLabel = "1_NameLabel";
    const string mFightValueLabel = "2_FightValueLabel";
    const string mCountLabel = "3_CountLabel";
    const string mMyScoreLabel = "4_MyScoreLabel";
    const string mRatioLabel = "5_RatioLabel";
    const string mBetFlag = "6_BetFlag";

    UITexture foreSprite;
    UILabel nameLabel;
    UILabel fightValueLabel;
    UILabel countLabel;
    UILabel myScoreLabel;
    UILabel ratioLabel;
    UISprite betFlag;

    GangFightBetPanel fightBetPanel;

    long matchId;
    long teamId;
    int itemType;

    bool bHasScore;

    public GangFightBetCell()
    {

    }

    void Awake()
    {
        // Init runs from Awake, so the label references exist before InitGangFightBetCell is
        // called.
        Init();
    }

    public override void Init()
    {
        try
        {
            foreSprite = AddSubObject<UITexture>(mFore);
            // The foreground highlight starts hidden and appears only on selection.
            NGUITools.SetActive(foreSprite.gameObject, false);
            nameLabel = AddSubObject<UILabel>(mNameLabel);
            fightValueLabel = AddSubObject<UILabel>(mFightValueLabel);
            countLabel = AddSubObject<UILabel>(mCountLabel);
            myScoreLabel = AddSubObject<UILabel>(mMyScoreLabel);
            ratioLabel = AddSubObject<UILabel>(mRatioLabel);
            betFlag = AddSubObject<UISprite>(mBetFlag);
            NGUITools.SetActive(betFlag.gameObject, false);

            // The whole cell object is the click target, not just a child button.
            UIEventListener.Get(gameObject).onClick += OnSelfClick;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    public void InitGangFightBetCell(GangFightBetPanel fightBetPanel, Msg_MatchBetInfo matchBetInfo, int index, bool bUpdate)
    {
        try
        {
            this.fightBetPanel = fightBetPanel;
            matchId = matchBetInfo.Matchid;

            // 表配置不对应
            itemType = 100015;
            long betTeamId = 0;
            // Only index 1 selects team 1; any other index selects team 2.
            if (index == 1)
            {
                teamId = matchBetInfo.Team1id;
                nameLabel.text = matchBetInfo.Team1;
                fightValueLabel.text = Config.GetDictionary(522708)._CN + matchBetInfo.Power1;
                countLabel.text = Config.GetDictionary(522709)._CN + matchBetInfo.Vote1Num;
                // Ratios arrive in hundredths, so 150 is shown as "1.5".
                ratioLabel.text = matchBetInfo.Team1ratio*0.01f + string.Empty;
                betTeamId = matchBetInfo.Team1id;
            }
            else
            {
                teamId = matchBetInfo.Team2id;
                nameLabel.text = matchBetInfo.Team2;
                fightValueLabel.text = Config.GetDictionary(522708)._CN + matchBetInfo.Power2;
                countLabel.text = Config.GetDictionary(522709)._CN + matchBetInfo.Vote2Num;
                ratioLabel.text = matchBetInfo.Team2ratio*0.01f + string.Empty;
                betTeamId = matchBetInfo.Team2id;
            }
            // Shows 0 until a matching bet is found below.
            myScoreLabel.text = Config.GetDictionary(522710)._CN + 0;

            for (int i = 0; i < GangManager.Instance.BetInfoList.Count; i++)
            {
                if (null == GangManager.Instance.BetInfoList)
                {
                    continue;
                }
                // A bet matches only when both the match id and this cell's team id agree.
                if (GangManager.Instance.BetInfoList[i].BetMatchid == matchBetInfo.Matchid && GangManager.Instance.BetInfoList[i].BetTeamid == betTeamId)
                {
                    // On an update, the first time a bet is seen on this cell it is selected
                    // automatically. bHasScore is set before OnSelfClick so that the panel
                    // receives true.
                    if (!bHasScore && bUpdate)
                    {
                        bHasScore = true;
                        OnSelfClick(null);
                    }
                    // bHasScore is only ever set to true, so later updates of this cell do not
                    // repeat the automatic click.
                    bHasScore = true;
                    myScoreLabel.text = Config.GetDictionary(522710)._CN + GangManager.Instance.BetInfoList[i].BetNum;
                    NGUITools.SetActive(betFlag.gameObject, true);
                    // Only the first matching bet is displayed.
                    break;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// button is null when this is called from the automatic selection above.
    /// </summary>
    void OnSelfClick(GameObject button)
    {
        NGUITools.SetActive(foreSprite.gameObject, true);
        fightBetPanel.OnBetCellClick(matchId, teamId, itemType, bHasScore);
    }

    public void CloseBet()
    {
        NGUITools.SetActive(foreSprite.gameObject, false);
    }

    public void SetHighLight(long teamId)
    {
        // The foreground stays lit only on the cell whose team matches the given id and is hidden
        // on all others.
        NGUITools.SetActive(foreSprite.gameObject, teamId == this.teamId);
    }
}
