/*
 * Shows one row of a gang honor ranking. Init finds the labels and the own-gang marker, and Show
 * fills them from one Msg_GangHonor using the rank the caller supplies.
 */
using UnityEngine;
using selnero.message;

public class GloryRankItem : PanelBase
{
    const string gangRank = "rank";
    const string gangName = "name";
    const string fightNumber = "fightNumber";
    const string gangGlory = "glory";
    const string me = "Me";

    UILabel GangRank;
    UILabel GangName;
    UILabel FightNumber;
    UILabel GangGlory;
    GameObject Me;

    public override void Init()
    {
        try
        {
            base.Init();
            GangRank = AddSubObject<UILabel>(gangRank);
            GangName = AddSubObject<UILabel>(gangName);
            GangGlory = AddSubObject<UILabel>(gangGlory);
            FightNumber = AddSubObject<UILabel>(fightNumber);
            Me = AddSubObject<Transform>(me).gameObject;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The rank comes from the caller and not from the message. Show only switches the marker on,
    /// for the row whose gang id matches the player's gang.
    /// </summary>
    public void Show(Msg_GangHonor item,int rank)
    {
        GangRank.text = rank.ToString();
        GangName.text = item.Name;
        FightNumber.text = item.Power.ToString();
        GangGlory.text = item.Honor.ToString();
        if (item.GangId == PersonControl.Instance.gangId)
        {
            Me.SetActive(true);
        }
    }
}
