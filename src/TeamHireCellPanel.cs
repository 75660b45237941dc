/*
 * One row of a hire list, showing a name, career, fight value, hire cost and a checkbox. Awake
 * finds the widgets and listens to the checkbox. Init fills the row and subscribes the owning
 * TeamHirePanel, and every checkbox change is passed to that panel with this row's index.
 */
using UnityEngine;

public class TeamHireCellPanel:MonoBehaviour
{
    public delegate void  SetToggleState(int index,bool state);


    /// <summary>
    /// The number prefixes are part of the child object names.
    /// </summary>
    private const string mNameLabelPath = "0_NameLabel";
    private const string mCareerLabelPath = "1_CareerLabel";
    private const string mFightValuePath = "2_FightValueLabel";
    private const string mHireMoneyLabelPath = "3_MoneyLabel";
    private const string mTogglePath = "4_Toggle";

    private UILabel nameLabel;
    private UILabel careerLabel;
    private UILabel fightValueLabel;
    private UILabel hireMoneyLabel;
    private UIToggle checkToggle;
    private int index = 0;
    private SetToggleState setToggleState;

    void Awake()
    {
        nameLabel = transform.FindChild(mNameLabelPath).GetComponent<UILabel>();
        careerLabel = transform.FindChild(mCareerLabelPath).GetComponent<UILabel>();
        fightValueLabel = transform.FindChild(mFightValuePath).GetComponent<UILabel>();
        hireMoneyLabel = transform.FindChild(mHireMoneyLabelPath).GetComponent<UILabel>();
        checkToggle = transform.FindChild(mTogglePath).GetComponent<UIToggle>();
        EventDelegate.Add(checkToggle.onChange, OnToggleValueChange);
    }

    public void Init(TeamHirePanel panel,int index, string name, int careerId, int fightValue, int hireMoney)
    {
        // Each call adds another subscription, so the panel gets one callback per Init made on
        // this cell.
        this.setToggleState += panel.ReceiveToggleState;
        this.index = index;
        nameLabel.text = name;
        // careerId is used as an index into the ProfessionName table.
        careerLabel.text = GameDefines.ProfessionName[careerId];
        fightValueLabel.text = fightValue + string.Empty;
        hireMoneyLabel.text = hireMoney + string.Empty;

    }
    
    private void OnToggleValueChange()
    {
        // Sends this row's index and the checkbox's new checked state to the subscribed panel.
        setToggleState(index, checkToggle.value);
    }
}
