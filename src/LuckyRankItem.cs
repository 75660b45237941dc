/*
 * Shows one row of a red packet ranking: the rank given by the caller, the player's name and how
 * many they got, plus a marker that Show switches on only for the current player's guid.
 */
using UnityEngine;
using selnero.message;

public class LuckyRankItem : PanelBase
{
    const string rank = "rank";
    const string playername = "playername";
    const string obtainCnt = "obtainCnt";
    const string circleObj = "Me";

    UILabel Rank;
    UILabel Playername;
    UILabel ObtainCnt;
    GameObject CircleObj;

    public override void Init()
    {
        base.Init();
        Rank = AddSubObject<UILabel>(rank);
        Playername = AddSubObject<UILabel>(playername);
        ObtainCnt = AddSubObject<UILabel>(obtainCnt);
        CircleObj = AddSubObject<Transform>(circleObj).gameObject;

    }

    public void Show(Msg_RedpacketOneInfo info,int rank)
    {
        Rank.text = rank.ToString();
        Playername.text = info.PlayerName;
        ObtainCnt.text = info.GotNum.ToString();
        if (info.PlayerGuid == PersonControl.Instance.guid)
        {
            CircleObj.SetActive(true);
        }
    }
}
