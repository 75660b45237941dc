/*
 * Fills and lays out one row of a wild boss result list. Init binds the rank, name and one extra
 * label under "1_Labels", and it must run before either setter. SetGangInfo fills the row from a
 * gang result and SetpersonInfo from a player damage entry. Both move the name and damage labels
 * to fixed local x offsets, and both clear all three texts when given null.
 */
using UnityEngine;
using SHJXCORE;
using System;
using selnero.message;


public class WildBossGangResult : PanelBase
{
    private const string rankLabelPath = "1_Labels/0_Rank";

    private const string nameLabelPath = "1_Labels/1_Name";

    private const string extlabel1Path = "1_Labels/3_ext1";

    private UILabel rankLabel;
    private UILabel nameLabel;
    private UILabel extlabel1;

    /// <summary>
    /// Three x offsets for the gang layout; SetGangInfo reads only index 0 for the name and index 2
    /// for the damage.
    /// </summary>
    private Vector3[] gangPos = new Vector3[] 
    { new Vector3(-155.7f,0,0), new Vector3(32f,0,0), new Vector3(221.5f,0,0) };

    /// <summary>
    /// Four x offsets for the person layout; SetpersonInfo reads indices 0 and 2.
    /// </summary>
    private Vector3[] personPos = new Vector3[] 
    { new Vector3(-176.5f,0,0), new Vector3(-28f,0,0), new Vector3(113f,0,0), new Vector3(238.8f,0,0) };

    public WildBossGangResult()
    { }

    /// <summary>
    /// Labels are bound in order, so a UnityException is logged instead of thrown and leaves every
    /// label after the failing path null.
    /// </summary>
    public override void Init()
    {
        try
        {
            base.Init();
            rankLabel = AddSubObject<UILabel>(rankLabelPath);
            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            extlabel1 = AddSubObject<UILabel>(extlabel1Path);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    public void SetPosition()
    {
    }

    public void SetGangInfo(Msg_GangResultInfo info)
    {
        // A null info marks an empty slot: texts are cleared, but positions stay where the last
        // fill put them.
        if (info == null)
        {
            rankLabel.text = String.Empty;
            nameLabel.text = String.Empty;
            extlabel1.text = String.Empty;
        }
        else
        {
            // Concatenating with String.Empty turns the number into its string form.
            rankLabel.text = info.Rank + String.Empty;
            nameLabel.text = info.Name;
            nameLabel.transform.localPosition = gangPos[0];
            extlabel1.text = info.Damage + String.Empty;
            extlabel1.transform.localPosition = gangPos[2];
        }
    }

    public void SetpersonInfo(Msg_DamageInfo info)
    {
        if (info == null)
        {
            rankLabel.text = String.Empty;
            nameLabel.text = String.Empty;
            extlabel1.text = String.Empty;
        }
        else
        {
            rankLabel.text = info.Rank + String.Empty;
            nameLabel.text = info.Name;
            nameLabel.transform.localPosition = personPos[0];
            extlabel1.text = info.Damage + String.Empty;
            extlabel1.transform.localPosition = personPos[2];
        }
    }
}
