/*
 * Header for the PK panels showing the local player's head icon, chosen by career and sex, and the
 * player's name. It also shows either the online win rate and win count or the offline rank and
 * win count. The rank button unloads the offline and online PK panels and opens the rank panel
 * with 300 as its data.
 */
using UnityEngine;
using SHJXCORE;

public class PKPanelTitle : BaseUI<object>
{
    private UISprite sp_head;
    private UILabel txt_name;
    private UILabel txt_winPec;
    private UILabel txt_rank;
    private UILabel txt_win;
    private UILabel txt_fame;
    private GameObject btn_rank;
    public PKPanelTitle()
    {

    }

    protected override void onBindComplete()
    {
        base.onBindComplete();
    }

    protected override void onData()
    {
        base.onData();
    }

    public void setOnlineInfo(int winPec, int winCount)
    {
        sp_head.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
        txt_name.text = PersonControl.Instance.charName; 
        // The percentage is shown as a whole number, so 65 becomes "65%". The rank label is left
        // untouched here.
        txt_winPec.text = winPec + "%";
        txt_win.text = winCount.ToString();
    }

    public void setOfflineInfo(int rank, int winCount)
    {
        sp_head.spriteName = GameDefines.ProfessionHeadIcon[PersonControl.Instance.careerId, PersonControl.Instance.sexId];
        txt_name.text = PersonControl.Instance.charName;

        
        // The win-rate label is left untouched here, so text from an earlier setOnlineInfo call
        // stays.
        txt_rank.text = rank.ToString();
        txt_win.text = winCount.ToString();
    }
    
    private void btn_rankClickHandler(GameObject btn)
    {
        // The PK panels are unloaded before the rank panel opens.
        UIControl.Instance.PanelManager.UnLoadPanel(Panels.OfflinePKConfirmPanel, true);
        UIControl.Instance.PanelManager.UnLoadPanel(Panels.OfflinePkPanel, true);
        UIControl.Instance.PanelManager.UnLoadPanel(Panels.OnlinePKPanel, true);
        UIControl.Instance.Init(UIControl.SecendLevelUIType.PKRankPanel);
        UITool.OpenPanelWithData(Panels.PKRankPanel, 300, true);
    }


    protected override void onActive()
    {
        base.onActive();
    }
    protected override void onSleep()
    {
        base.onSleep();
    }
    protected override void onDispose()
    {
        base.onDispose();
    }

}
