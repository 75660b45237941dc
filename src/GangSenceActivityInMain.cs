/*
 * Shows a countdown of the gang scene activity's remaining time and opens the activity ranking
 * panel on request. Init binds the time label and the look button. The per-second update hook
 * reads GangManager's remaining seconds, formats them as mm:ss and hides this object once they
 * reach zero.
 */
using System;
using SHJXCORE;
using UnityEngine;

public class GangSenceActivityInMain : PanelBase
{
  const string remainTimes = "bg/RemainTimes";
  const string lookButton = "bg/LookButton";

  const string GANG_ACTIVITYRANK_PREFAB_PATH =
  "UI/Main/Gang/GangActivityRankPanel";

  private UILabel RemainTimes;
  private GameObject LookButton;

  private GangActivityRankPanel gangActivityRankPanel;


   long Timers;
  int minute;
  int second;
  void Awake()
  {
    Init();
  }
  public override void Init()
  {
    try
    {
      base.Init();

      RemainTimes = AddSubObject<UILabel>(remainTimes);
      LookButton = AddSubObject<Transform>(lookButton).gameObject;
      UIEventListener.Get(LookButton).onClick = OnClickLookButton;

    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString(), LogType.Exception);
    }
  }

  public void Show(bool active)
  {
    try
    {
      base.Show(active);
      // Besides the base Show, this sets the GameObject's active state directly from the same
      // flag.
      gameObject.SetActive(active);
    }
    catch (UnityException ex)
    {
      LogManager.Log(ex.ToString());
    }
  }

  void OnClickLookButton(GameObject button)
  {
    // The ranking panel is created through UIControl only when it is not registered yet. It is
    // then fetched from the panel manager, shown, and loaded with the GloryRank list.
    if (null == UIControl.GetPanel(Panels.GangActivityRankPanel))
    {
      UIControl.Instance.Init(UIControl.SecendLevelUIType.GangActivityRankPanel);
    }
    GangActivityRankPanel gangActivityRankPanel =
      UIControl.Instance.PanelManager.GetPanel(Panels.GangActivityRankPanel)
      as GangActivityRankPanel;

    gangActivityRankPanel.Show(true);
    gangActivityRankPanel.InitPanel(GangActivityRankPanel.GangActivityRankType.GloryRank);
  }

  protected override void SelfUpdatePreSecond()
  {
    // Zero or negative time hides the whole object, and it stays hidden until something else
    // reactivates it.
    if (GangManager.Instance.GangSenceActivityRemainTimes <= 0)
    {
      gameObject.SetActive(false);
      return;
    }
    minute = GangManager.Instance.GangSenceActivityRemainTimes / 60;
    second = GangManager.Instance.GangSenceActivityRemainTimes % 60;

    // Each part is padded to two digits: 125 seconds gives 2 and 5, shown as "02:05". Minutes
    // above 99 are shown in full, so 6000 seconds gives "100:00".
    this.RemainTimes.text = (minute < 10 ? "0" + minute : minute + string.Empty)
      + ":" + (second < 10 ? "0" + second : second + string.Empty);
  }
}
