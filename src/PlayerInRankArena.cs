/*
 * Fills one row of an arena leaderboard. Init binds the labels, collects the children of "Tags" in
 * child order, and finds the VIP icon; it must run before Refresh or ReSet. Refresh picks a color
 * prefix and puts it in front of every text field. Ranks 1 to 3 get a quality color and their own
 * tag with an empty rank label, while other ranks hide the tags and show the number, in green for
 * the player's own row and white otherwise. ReSet hides the tags and VIP icon and blanks all text.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;


public class PlayerInRankArena : MonoBehaviour
{
    private const string mRank = "Rank";
    private const string mName = "Name";
    private const string mLv = "Lv";
    private const string mProfession = "Profession";
    private const string mFight = "Fight";
    private const string mReward = "Reward";
    private const string mTags = "Tags";
    private const string mVipIcon = "VipIcon";


    private UILabel rank;
    private UILabel name;
    private UILabel lv;
    private UILabel prefession;
    private UILabel fight;
    private UILabel reward;
    private Transform tag;
    private List<Transform> tags = new List<Transform>();

    private UISprite vipIconSprite;

    public void Init()
    {
        rank = transform.FindChild(mRank).GetComponent<UILabel>();
        name = transform.FindChild(mName).GetComponent<UILabel>();
        lv = transform.FindChild(mLv).GetComponent<UILabel>();
        prefession = transform.FindChild(mProfession).GetComponent<UILabel>();
        fight = transform.FindChild(mFight).GetComponent<UILabel>();
        reward = transform.FindChild(mReward).GetComponent<UILabel>();

        tag = transform.FindChild(mTags);

        // Refresh reads tags[0] to tags[2] for ranks 1 to 3, so Tags needs at least three children
        // in that order.
        for (int i = 0; i < tag.childCount; ++i)
        {
            tags.Add(tag.GetChild(i));
        }

        vipIconSprite = transform.FindChild(mVipIcon).GetComponent<UISprite>();
    }

    public void Refresh(Msg_RankItemInfo RankInfo)
    {
        string colorSymbol = string.Empty;

        // For example, rank 2 shows tags[1], hides tags[0] and tags[2], and uses the blue quality
        // color.
        if (RankInfo.Rank == 1)
        {
            colorSymbol = UIUtility.GetEncodeColor((int)Common.Quality.Orange);
            rank.text = string.Empty;
            NGUITools.SetActive(tag.gameObject, true);
            NGUITools.SetActive(tags[0].gameObject, true);
            NGUITools.SetActive(tags[1].gameObject, false);
            NGUITools.SetActive(tags[2].gameObject, false);
        }
        else if (RankInfo.Rank == 2)
        {
            colorSymbol = UIUtility.GetEncodeColor((int)Common.Quality.Blue);
            rank.text = string.Empty;
            NGUITools.SetActive(tag.gameObject, true);
            NGUITools.SetActive(tags[1].gameObject, true);
            NGUITools.SetActive(tags[0].gameObject, false);
            NGUITools.SetActive(tags[2].gameObject, false);
        }
        else if (RankInfo.Rank == 3)
        {
            colorSymbol = UIUtility.GetEncodeColor((int)Common.Quality.Green);
            rank.text = string.Empty;
            NGUITools.SetActive(tag.gameObject, true);
            NGUITools.SetActive(tags[2].gameObject, true);
            NGUITools.SetActive(tags[0].gameObject, false);
            NGUITools.SetActive(tags[1].gameObject, false);
        }
        else
        {
            NGUITools.SetActive(tag.gameObject, false);
            // Outside the top three, the player's own row is green ("[00FF00]") and every other
            // row is white.
            if (RankInfo.Playerid == PersonControl.Instance.guid)
            {
                colorSymbol = "[00FF00]";
            }
            else
            {
                colorSymbol = "[FFFFFF]";
            }
            rank.text = string.Empty + colorSymbol + RankInfo.Rank.ToString();
        }

        name.text = colorSymbol + RankInfo.Name;
        lv.text = colorSymbol + RankInfo.Lv;
        // ProfessionName is indexed directly by CareerId.
        prefession.text = colorSymbol + GameDefines.ProfessionName[RankInfo.CareerId]; ;
        fight.text = colorSymbol + RankInfo.CombatPower.ToString();
        // Shows element [1] of the array GetReward returns for this rank.
        reward.text = colorSymbol + PKDataModel.Instance.GetReward(RankInfo.Rank)[1].ToString();

        NGUITools.SetActive(vipIconSprite.gameObject, RankInfo.VipLevel > 0);
        // The sprite name is "VIP" plus the level, for example "VIP3". It is still set at level 0,
        // when the icon is hidden.
        vipIconSprite.spriteName = "VIP" + RankInfo.VipLevel;
    }

    public void ReSet()
    {
        // Only the tag root is hidden; each tag child keeps its state until the next Refresh.
        NGUITools.SetActive(tag.gameObject, false);
        NGUITools.SetActive(vipIconSprite.gameObject, false);
        rank.text = string.Empty;
        name.text = string.Empty;
        lv.text = string.Empty;
        prefession.text = string.Empty;
        fight.text = string.Empty;
        reward.text = string.Empty;
    }
}
