/*
 * Displays one row of the damage ranking with three labels and takes its rank number from its
 * GameObject's name. Ranks 1 to 3 get a colour tag in front of every label, and other ranks show
 * plain text.
 */
using UnityEngine;

public class WorldBossDamageRankCell : MonoBehaviour {
	private const string mRankLabel = "1_RankLabel";
	private const string mNameLabel = "2_NameLabel";
	private const string mNumlabel = "3_NumLabel";
	
	private UILabel rankLabel;
	private UILabel nameLabel;
	private UILabel numLabel;
	private int rank;
	/// <summary>
	/// Indexed by rank, so slot 0 is unused because only ranks 1 to 3 read it.
	/// </summary>
	private string[] colorArr = {"", "[FF9903]", "[FFFA00]", "[FF37E1]"};
	
	void Awake () {
		try
		{
			rankLabel = this.transform.FindChild(mRankLabel).GetComponent<UILabel>();
			nameLabel = this.transform.FindChild(mNameLabel).GetComponent<UILabel>();
			numLabel = this.transform.FindChild(mNumlabel).GetComponent<UILabel>();
			// A GameObject name that is not an integer leaves rank at 0, which then shows as a
			// plain "0".
			int.TryParse(this.gameObject.name, out rank);
		}
		catch(UnityException e)
		{
			LogManager.Log("PVPActivityRankCell,Awake Error: "+e.StackTrace, LogType.High);
		}
	}
	
	/// <summary>
	/// 初始化显示
	/// </summary>
	/// <param name="name">名字</param>
	/// <param name="num">伤害数</param>
	public void InitPanel(string name, long num)
	{
		if (rank >= 1 && rank <= 3) {
			rankLabel.text = colorArr[rank] + rank + "";
			nameLabel.text = colorArr[rank] + name;
			numLabel.text = colorArr[rank] + num + "";
		}else{	
			rankLabel.text = rank + "";
			nameLabel.text = name;
			numLabel.text = num + "";
		}
	}

	/// <summary>
	/// 默认显示
	/// </summary>
	public void SetDefault()
	{
		rankLabel.text = "??";
		nameLabel.text = "??";
		numLabel.text = "??";
	}
}
