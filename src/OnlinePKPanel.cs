/*
 * Drives the online arena matching screen, reading its figures from the shared
 * PKDataModel.Instance.OnlinePKData. Activation sets the current arena id to 301, sends a sign-up
 * request and resets the match buttons. Start checks the remaining count, sets IsMatching, starts
 * a once-per-second elapsed-time label and sends the match request. The server's reply arrives
 * through onMatchHandler: on success it shows the enemy and calls enterScene after 1.5 seconds to
 * request the fight scene. Pressing stop, or the panel going to sleep while matching, sends a
 * match give-up message instead.
 */
using System;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class OnlinePKPanel : BasePopPanel<object>
{
    private UIButton btn_count;
    private UILabel txt_count;
    private UIButton btn_startMatch;
    private UIButton btn_stopMatch;
    private UILabel txt_cancelMatch;
    private UIButton btn_rule;
    private GameObject rulePanel;

    private PKPanelTitle title;
    private PKPanelBottom bottom;

    private MatchPlayerInfo info_self;
    private MatchPlayerInfo info_enemy;

    private float startTime;
    private bool isMatching;
    /// <summary>
    /// Go through this property rather than the field. The setter keeps exactly one of the start
    /// and stop buttons visible and starts or stops the enemy card's rolling display.
    /// </summary>
    public bool IsMatching
    {
        get
        {
            return isMatching;
        }
        set
        {
            isMatching = value;
            btn_startMatch.gameObject.SetActive(!isMatching);
            btn_stopMatch.gameObject.SetActive(isMatching);
            if (isMatching)
            {
                info_enemy.startRoll();
            }
            else
            {
                info_enemy.stopRoll();
            }
        }
    }


    protected override void onBindComplete()
    {
        base.onBindComplete();
        // onPress fires with true on press and false on release, so the rule panel is visible only
        // while the button is held down.
        UITool.getUIEventListener(btn_rule).onPress += this.btn_rulePressHandler;
    }

    protected override void onData()
    {
        base.onData();
    }
    private void updateView()
    {
        // Returns early until binding is complete, so the labels and child views below are not
        // touched before then.
        if (!isBindComplete)
        {
            return;
        }
        GCArenaSignUpRet onlinePKData = PKDataModel.Instance.OnlinePKData;
        info_self.setInfo(onlinePKData.WinPec, onlinePKData.CombatPower);

        title.setOnlineInfo(onlinePKData.WinPec, onlinePKData.WinCount);

        
        int count = onlinePKData.CurPKCount;
        // The assignment inside the condition enables the button exactly when the count is zero,
        // and the same value picks the text. For example, a count of 3 disables the button and
        // formats the text with 3.
        if (btn_count.isEnabled = count == 0)
        {
            txt_count.text = Config.GetDictionary(8646)._CN;
        }
        else
        {
            txt_count.text = string.Format(Config.GetDictionary(3043)._CN, count);
        }
    }

    private void updateMatchText()
    {
        // Shows whole seconds since matching started. For example, 4.6 seconds elapsed is rounded
        // to 5.
        txt_cancelMatch.text = string.Format(Config.GetDictionary(8650)._CN, Math.Round(Time.timeSinceLevelLoad - startTime));
    }

    private void btn_countClickHandler(GameObject btn)
    {        
        UIControl.Instance.Init(UIControl.SecendLevelUIType.BuyChallengePanel);
        UITool.OpenPanelWithData(Panels.BuyChallengePanel, 301, false);
    }

    private void btn_startMatchClickHandler(GameObject btn)
    {
        // With no challenges left, a confirm tip is shown and matching does not start.
        if (PKDataModel.Instance.OnlinePKData.CurPKCount == 0)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(8645)._CN, ConfirmTipsType.Ok_Button, null, null);
            return;
        }

        IsMatching = true;
        this.startTime = Time.timeSinceLevelLoad;
        // Cancelling first keeps a second start from stacking two repeating timers. The delay of 0
        // makes the label show 0 seconds right away.
        this.CancelInvoke("updateMatchText");
        this.InvokeRepeating("updateMatchText", 0, 1);
        PKManager.Instance.OnlineArenaMatch();
    }
    private void btn_stopMatchClickHandler(GameObject btn)
    {
        IsMatching = false;
        this.CancelInvoke("updateMatchText");
        CGPVPMatchGiveUp cancelmatch = new CGPVPMatchGiveUp();
        NetManager.Instance.SendToGameServer(cancelmatch);
    }
    private void btn_rulePressHandler(GameObject btn, bool press)
    {
        rulePanel.SetActive(press);
    }



    public void onMatchHandler(GCOnlineArenaMatchRet msg)
    {
        if (!isBindComplete)
        {
            return;
        }
        // The timer and the matching state are cleared for both success and failure replies.
        this.CancelInvoke("updateMatchText");
        IsMatching = false;
        if (msg.RetCode == 0)
        {
            info_enemy.setInfo(msg.Enemy);
            // Both buttons stay disabled during the 1.5 second wait before enterScene. onActive is
            // what enables them again.
            btn_startMatch.isEnabled = false;
            btn_stopMatch.isEnabled = false;
            this.Invoke("enterScene", 1.5f);   
        }
        else
        {           
            TipsManager.SetTips(TipsSystemType.ConfirmTips, string.Empty, Config.GetDictionary(8651)._CN, ConfirmTipsType.Ok_Button, null, null);             
        }
    }


    private void enterScene()
    {
        // Arena 301 supplies the scene id and fight time. The copy scene is then requested with
        // player id 0 and type 2, and CreatePKCopyScene looks up arena 301 again for that type.
        Arena arenaData = Config.GetArena(301);
        if (arenaData == null)
        {
            LogManager.Log("Arena Data is null: " + 300, LogType.Error);
        }
        PKManager.Instance.InitPkSceneData(arenaData);
        PKManager.Instance.CreatePKCopyScene(arenaData.id, 0, 2);
    }

    protected override void onActive()
    {
        base.onActive();
        // RewardPKBox sends this id with its reward request.
        PKDataModel.Instance.curArenaId = 301;
        rulePanel.SetActive(false);
        PKManager.Instance.SignUpArena();
        this.IsMatching = false;        
        btn_startMatch.isEnabled = true;
        btn_stopMatch.isEnabled = true;
    }

    protected override void onSleep()
    {
        base.onSleep();
        this.CancelInvoke("updateMatchText");
        // isMatching is left unchanged here; onActive resets it through IsMatching the next time
        // the panel opens.
        if (isMatching)
        {
            PKManager.Instance.GiveUpArenaMatch();
        }
    }
    protected override void onDispose()
    {
        base.onDispose();
    }

    public override void Close()
    {
        this.UnLoad(Panels.OnlinePKPanel);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }
}
