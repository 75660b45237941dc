/*
 * Fills one row of the pre-fight ranking from a Msg_PreFightInfo; the rank type decides whether
 * the regular columns or the total-score columns are used, and the 0-based rank decides between a
 * medal object and a number.
 */
using SHJXCORE;
using selnero;
using selnero.message;
using UnityEngine;
using PureMVC.Interfaces;

/// <summary>
/// 帮派战预赛榜单列表
/// </summary>
public class GangPreFightRankCell : PanelBase 
{
	/// <summary>
	/// 预设加载路径
	/// </summary>
	private const string mRank = "Rand";
	private const string mName = "Name";
	private const string mTotalFightValue = "TotalFightValue";
	private const string mScore = "Score";
	private const string mNo1 = "No1";
	private const string mNo2 = "No2";
	private const string mNo3 = "No3";
	private const string mTotalName = "TotalName";
	private const string mTotalScore1 = "TotalScore1";
	private const string mTotalScore2 = "TotalScore2";
	private const string mTotalScore3 = "TotalScore3";

	/// <summary>
	/// 名次,名字,总战力,积分
	/// </summary>
	private UILabel rankLabel;
	private UILabel nameLabel;
	private UILabel totalFightValue;
	private UILabel scoreLabel;

	/// <summary>
	///  总积分名字,总积分1,总积分2,总积分3
	/// </summary>
	private Transform no1;
	private Transform no2;
	private Transform no3;
	private UILabel totalName;
	private UILabel totalScore1;
	private UILabel totalScore2;
	private UILabel totalScore3;
	public GangPreFightRankCell()
	{
	}

	public override void Init()
	{
		// Looks up every label and medal by child name; only UnityException is caught.
		try
		{
			rankLabel = AddSubObject<UILabel>(mRank);
			nameLabel = AddSubObject<UILabel>(mName);
			totalFightValue = AddSubObject<UILabel>(mTotalFightValue);
			scoreLabel = AddSubObject<UILabel>(mScore);
			no1 = AddSubObject<Transform>(mNo1);
			no2 = AddSubObject<Transform>(mNo2);
			no3 = AddSubObject<Transform>(mNo3);
			
			totalName = AddSubObject<UILabel>(mTotalName);
			totalScore1 = AddSubObject<UILabel>(mTotalScore1);
			totalScore2 = AddSubObject<UILabel>(mTotalScore2);
			totalScore3 = AddSubObject<UILabel>(mTotalScore3);

		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Warning);
		}
	}
	public void InitRankInfo(Enum_GangPreFightRankType rankType, Msg_PreFightInfo info, int rank)
	{
		try
		{
			// All medals and total columns are cleared first, so a row filled again for another
			// rank or type keeps nothing from before.
			NGUITools.SetActive(no1.gameObject, false);
			NGUITools.SetActive(no2.gameObject, false);
			NGUITools.SetActive(no3.gameObject, false);
			// rank is 0-based: 0, 1 and 2 show No1, No2 and No3 with an empty number, while rank 3
			// shows "4".
			if (rank < 3)
			{
				rankLabel.text = string.Empty;
				if (rank == 0)
				{
					NGUITools.SetActive(no1.gameObject, true);
				}
				else if (rank == 1)
				{
					NGUITools.SetActive(no2.gameObject, true);
				}
				else if (rank == 2)
				{
					NGUITools.SetActive(no3.gameObject, true);
				}
			}
			else
			{
				rankLabel.text = (rank + 1) + string.Empty;
			}
			totalName.text = string.Empty;
			totalScore1.text = string.Empty;
			totalScore2.text = string.Empty;
			totalScore3.text = string.Empty;
			// Boss shows power and boss score, and Liveness shows activity value and activity
			// score. Any other type, Total included, blanks those columns and fills the total ones
			// with activity, boss and sum scores.
			if (rankType == Enum_GangPreFightRankType.Boss)
			{
				nameLabel.text = info.Name;
				totalFightValue.text = info.Power + string.Empty;
				scoreLabel.text = info.BossScore + string.Empty;
			}
			else if (rankType == Enum_GangPreFightRankType.Liveness)
			{
				nameLabel.text = info.Name;
				totalFightValue.text = info.ActivityValue + string.Empty;
				scoreLabel.text = info.ActivityScore + string.Empty;
			}
			else
			{
				nameLabel.text = string.Empty;
				totalFightValue.text = string.Empty;
				scoreLabel.text = string.Empty;
				totalName.text = info.Name;
				totalScore1.text = info.ActivityScore + string.Empty;
				totalScore2.text = info.BossScore + string.Empty;
				totalScore3.text = info.SumScore + string.Empty;
			}
		}
		catch (UnityException e)
		{
			LogManager.Log(e.ToString(), LogType.Warning);
		}
	}
}
