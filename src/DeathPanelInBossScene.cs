/*
 * Builds the death panel for the world boss scene. Init fills in the killer's name, formats the
 * paid-revive cost and reads the free-revive wait, both taken from the "relive_worldboss" constant
 * by the current death info's counts. Show hides most other UI and starts a one-second timer that
 * counts the wait label down. UnLoad brings that UI back. The timer is removed when the count
 * reaches zero or when the object is disabled. The paid button asks the world boss model for a
 * revive.
 */
using UnityEngine;
using SHJXCORE;
public class DeathPanelInBossScene:PanelBase
{
    private const string mCostReliveBtn = "CostReliveButton";//付费复活
    private const string costReliveBtnLabelPath = "CostReliveButton/TipLabel";
    private const string mKillerName = "KillerName";
    private const string mTimeRelive = "1_WaitPart/1_TimeLabel";//倒计时复活
    private UILabel timeLabel;
    private int time; //剩余时间
    public override void Init()
    {
        try
        {
            base.Init();
            UIImageButton costBtn = AddSubObject<UIImageButton>(mCostReliveBtn);
            UIEventListener.Get(costBtn.gameObject).onClick = OnClickCostReliveBtn;
            AddSubObject<UILabel>(mKillerName);
            FindSubObject<UILabel>(mKillerName).text = WorldBossDataModel.Instance.killer;

            UILabel reliveLabel = AddSubObject<UILabel>(costReliveBtnLabelPath);

            Constant constant = Config.GetConstant("relive_worldboss");

            reliveLabel.text = string.Format(Config.GetDictionary(7067)._CN,GetCost(constant,WorldBossDataModel.Instance.curDeathInfo.CostTime));

            timeLabel = AddSubObject<UILabel>(mTimeRelive);

            time = GetTime(constant,WorldBossDataModel.Instance.curDeathInfo.FreeTime);

            timeLabel.text = time + string.Empty;



            // The same starting seconds are also stored on PersonControl, outside this panel.
            PersonControl.Instance.WorldBossPlayerReliveSec = time;

        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Bug);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);

        UIUtility.SwitchUI(false,false);

        StartTick();
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true,false);

    }

    /// <summary>
    /// constant7 holds waits at indexes 0-3 and costs at 4-7. A FreeTime of 3 or more is clamped to
    /// index 3; for example, FreeTime 1 reads constant7[1].
    /// </summary>
    private int GetTime(Constant costTbl, int time)
    {
        if (time >= 3)
        {
            return costTbl.constant7[3];
        }
        return costTbl.constant7[time];
    }

    /// <summary>
    /// The cost is read at time + 4, clamped to index 7. For example, CostTime 2 reads
    /// constant7[6], and CostTime 5 reads constant7[7].
    /// </summary>
    private int GetCost(Constant costTbl,int time)
    {
        if(time >= 3)
        {
            return costTbl.constant7[7];
        }
        return costTbl.constant7[time + 4];
    }

    private void StartTick()
    {
        // Added with a 1.0 interval and a count of -1; TickForFree removes it itself once time
        // reaches zero.
        GameTimer.GetMe().AddTimer(TickForFree, 1.0f, -1);
        
    }

    private void TickForFree()
    {
        if (time > 0)
        {
            time--;
            timeLabel.text = time + string.Empty;

        }
        else
        {
            GameTimer.GetMe().DelTimer(TickForFree);
        }
    }

    void OnDisable()
    {
        // Removing the timer here stops ticks against a disabled panel when it closes before the
        // countdown ends.
        GameTimer.GetMe().DelTimer(TickForFree);
    }

    public void OnClickCostReliveBtn(GameObject btn)
    {
        WorldBossDataModel.Instance.AskRelive(1);
    }


}
