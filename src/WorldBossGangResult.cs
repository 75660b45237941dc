/*
 * Fills and lays out one row of a world boss ranking that has five labels: rank, name and three
 * extra columns. Init binds the labels and must run before either setter. SetGangInfo shows rank,
 * name, attack and damage and leaves the fifth label empty. SetpersonInfo shows rank, name, gang
 * name, attack and damage. Either setter given null clears all five texts.
 */
using UnityEngine;
using SHJXCORE;
using System;
using selnero.message;


public class WorldBossGangResult : PanelBase
{
    private const string rankLabelPath = "1_Labels/0_Rank";

    private const string nameLabelPath = "1_Labels/1_Name";

    private const string extlabelPath = "1_Labels/2_ext";

    private const string extlabel1Path = "1_Labels/3_ext1";

    private const string extlabel2Path = "1_Labels/4_ext2";


    private UILabel rankLabel;
    private UILabel nameLabel;
    private UILabel extlabel;
    private UILabel extlabel1;
    private UILabel extlabel2;

    /// <summary>
    /// Gang layout x offsets; indices 0, 1 and 2 place the name, attack and damage labels.
    /// </summary>
    private Vector3[] gangPos = new Vector3[] 
    { new Vector3(-155.7f,0,0), new Vector3(32f,0,0), new Vector3(221.5f,0,0) };

    /// <summary>
    /// Person layout x offsets, one for each column after the rank: name, gang, attack and damage.
    /// </summary>
    private Vector3[] personPos = new Vector3[] 
    { new Vector3(-176.5f,0,0), new Vector3(-28f,0,0), new Vector3(113f,0,0), new Vector3(238.8f,0,0) };

    public WorldBossGangResult()
    { }

    public override void Init()
    {
        try
        {
            // Labels are bound in order, so a logged UnityException leaves every label after the
            // failing path null.
            base.Init();
            rankLabel = AddSubObject<UILabel>(rankLabelPath);
            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            extlabel = AddSubObject<UILabel>(extlabelPath);
            extlabel1 = AddSubObject<UILabel>(extlabel1Path);
            extlabel2 = AddSubObject<UILabel>(extlabel2Path);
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
        if (info == null)
        {
            rankLabel.text = String.Empty;
            nameLabel.text = String.Empty;
            extlabel.text = String.Empty;
            extlabel1.text = String.Empty;
            extlabel2.text = String.Empty;
        }
        else
        {
            // The gang view has one column fewer, so the fifth label is cleared because a previous
            // person fill may have left text there.
            extlabel2.text = String.Empty;

            rankLabel.text = info.Rank + String.Empty;
            nameLabel.text = info.Name;
            nameLabel.transform.localPosition = gangPos[0];
            extlabel.text = info.Atk + String.Empty;
            extlabel.transform.localPosition = gangPos[1];
            extlabel1.text = info.Damage + String.Empty;
            extlabel1.transform.localPosition = gangPos[2];
        }
    }

    public void SetpersonInfo(Msg_PerosnResultInfo info)
    {
        if (info == null)
        {
            rankLabel.text = String.Empty;
            nameLabel.text = String.Empty;
            extlabel.text = String.Empty;
            extlabel1.text = String.Empty;
            extlabel2.text = String.Empty;
        }
        else
        {
            rankLabel.text = info.Rank + String.Empty;
            nameLabel.text = info.Name;
            nameLabel.transform.localPosition = personPos[0];
            // A player whose gang name is the empty string gets a dash line instead of a blank
            // cell.
            extlabel.text = info.GangName == String.Empty ? "———" : info.GangName;
            extlabel.transform.localPosition = personPos[1];
            extlabel1.text = info.Atk + String.Empty;
            extlabel1.transform.localPosition = personPos[2];
            extlabel2.text = info.Damage + String.Empty;
            extlabel2.transform.localPosition = personPos[3];
        }
    }
}
