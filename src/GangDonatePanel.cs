/*
 * Gang donation window that binds its close button and three donation rows, then turns a row's
 * click into a donation request carrying that row's index. Init gives each row its index 1–3 and
 * registers this panel as the click target. The panel also formats the remaining-donations label
 * from GangManager's counters. On close it asks the gang detail panel to refresh activity data.
 */
using UnityEngine;

public class GangDonatePanel : PanelBase
{
    private const string closeButtonPath = "1_CloseBtn";
    private const string leftTimesLabelPath = "3_LeftTimes";
    private const string gangDonateCellPanel1Path = "4_Donate/1_Donate";
    private const string gangDonateCellPanel2Path = "4_Donate/2_Donate";
    private const string gangDonateCellPanel3Path = "4_Donate/3_Donate";
    private UIButton closeButton;
    private UILabel leftTimesLabel;
    private GangDonateCellPanel donateCellPanel1;
    private GangDonateCellPanel donateCellPanel2;
    private GangDonateCellPanel donateCellPanel3;

    public override void Init()
    {
        try
        {
            base.Init();
            closeButton = AddSubObject<UIButton>(closeButtonPath);
            UIEventListener.Get(closeButton.gameObject).onClick = OnCancleClickHandle;
            leftTimesLabel = AddSubObject<UILabel>(leftTimesLabelPath);
            donateCellPanel1 = AddSubObject<GangDonateCellPanel>(gangDonateCellPanel1Path);
            donateCellPanel2 = AddSubObject<GangDonateCellPanel>(gangDonateCellPanel2Path);
            donateCellPanel3 = AddSubObject<GangDonateCellPanel>(gangDonateCellPanel3Path);
            // This must follow the three lookups, since it calls into each row; an exception in a
            // lookup skips it entirely.
            InitDonateCell();
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    private void InitDonateCell()
    {
        try
        {
            // Indexes 1–3 select the config rows gang_donate_1 to gang_donate_3 and are the values
            // later sent to the server.
            donateCellPanel1.InitDonateInfo(this, 1);
            donateCellPanel2.InitDonateInfo(this, 2);
            donateCellPanel3.InitDonateInfo(this, 3);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    public void InitLeftTimesLabel()
    {
        // The subtraction runs before the string joins, so max 5 and used 2 give "3/5", which is
        // inserted into template 7072.
        leftTimesLabel.text = string.Format(Config.GetDictionary(7072)._CN, GangManager.Instance.MaxGangDonateTimes - GangManager.Instance.GangDonateTimes + "/" + GangManager.Instance.MaxGangDonateTimes);
    }

    void OnCancleClickHandle(GameObject button)
    {
        // The panel is hidden before the refresh request so the detail panel updates underneath
        // it.
        Hide(true);
        GangPanel gangPanel = UIControl.GetPanel(Panels.GangPanel) as GangPanel;
        if (null != gangPanel && null != gangPanel.getMyGangDetailPanel())
        {
            gangPanel.getMyGangDetailPanel().SendRefreshGangActivityMsg();
        }
    }

    public void OnDonateBtnClickHandle(int index)
    {
        // No checks are done here; the row has already validated count and currency.
        GangModel.instance.ReqGiveMoney(index);
    }
}
