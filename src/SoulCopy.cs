/*
 * Singleton that decides whether the main panel shows a soul-copy guide tip. isClick true means no
 * tip is needed. Init does nothing for players at level 40 or above. Below that, it draws the tip,
 * checks the fighting soul at once and then every 10 seconds through GameTimer. A warning tip is
 * raised while no valid soul is fighting. The timer is removed once the player has no souls, or by
 * CopyOver when the copy ends.
 */
using UnityEngine;
using Log;
using SHJXCORE;
using selnero.message;
using selnero.resource;

public class SoulCopy : Singleton<SoulCopy>
{
	/// <summary>
	/// 是否点击过
	/// </summary>
    public bool isClick = false;

    public void Init()
    {
        // At level 40 or above, no check and no timer is started, and the tip is marked as not
        // needed.
        if (PersonControl.Instance.level>=40)
        {
            isClick = true;
            return;
        }
        SoulBase soulBase = Config.GetSoulBase(SoulManager.Instance.FightSoulId);
        if (soulBase != null)
        {
            Refresh();
        }
        // Runs once immediately so the first result does not wait for the 10-second timer.
        CheckSoulFight();
        GameTimer.GetMe().AddTimer(CheckSoulFight, 10.0f, -1);
    }

    /// <summary>
    /// 检查英灵状态
    /// </summary>
    private void CheckSoulFight()
    {
        // A null or empty soul list ends the repeating check and marks the tip as not needed.
        // Later calls then see no timer.
        if (SoulManager.Instance.SoulsInfo == null)
        {
            isClick = true;
            GameTimer.GetMe().DelTimer(CheckSoulFight);     // 终止计时
            return;
        }
        else if (SoulManager.Instance.SoulsInfo != null && SoulManager.Instance.SoulsInfo.Count == 0)
        {
            isClick = true;
            GameTimer.GetMe().DelTimer(CheckSoulFight);     // 终止计时
            return;
        }
        else if (SoulManager.Instance.FightSoulId < 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordExTips, Config.GetDictionary(6719)._CN, Color.red, 0f);
            return;
        }
        else
        {
            SoulBase soulBase = Config.GetSoulBase(SoulManager.Instance.FightSoulId);   // 没有出战英灵
            if (soulBase == null)
            {
                TipsManager.SetTips(TipsSystemType.FloatWordExTips, Config.GetDictionary(6719)._CN, Color.red, 0f);
            }
        }
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh()
    {
        // At level 40 or above the panel is left untouched unless isClick is true. The tip is
        // shown only when isClick is false.
        if (PersonControl.Instance.level >= 40)
        {
            if (!isClick)
            {
                return;
            }
        }
        MainPanel panel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
        if (panel != null)
		{
            panel.ShowSoulCopyGuideTip(!isClick);
		}
    }

    /// <summary>
    /// isClick is set true only for the Refresh call so the tip is hidden, then reset to false so
    /// the next Init starts the guide logic again.
    /// </summary>
    public void CopyOver()
    {
        GameTimer.GetMe().DelTimer(CheckSoulFight);     // 副本完事 终止计时 再次进入副本重加载
        isClick = true;
        Refresh();
        isClick = false;
    }
}
