/*
 * Shows one line choice and switches the player to it when clicked. Init records the line number,
 * labels the button and picks a status sprite. A click is refused with a red floating tip if the
 * line is already current or the player is in the mission status. Otherwise it stops the player's
 * actions, stores the line in MapManager, closes the change-line and world map panels, and starts
 * a progress bar that calls MapManager.OnLoadingOver.
 */
using UnityEngine;
using SHJXCORE;

public class LineBtn : MonoBehaviour
{
    private const string mLabel = "1_Label";
    private const string mStatus = "2_Status";
    private UILabel label;
    private UISprite sprite;

    private int lineId;

    void Awake()
    {
        // Init uses these child lookups, so it must run after Awake.
        label = transform.FindChild(mLabel).GetComponent<UILabel>();
        sprite = transform.FindChild(mStatus).GetComponent<UISprite>();
    }

    void Start()
    {
        UIEventListener.Get((this.gameObject)).onClick += OnSelfClick;
    }

    public void Init(int lineNum, int status)
    {
        lineId = lineNum;
        label.text = lineNum + "线";
        // A status of 0 selects the first sprite, and any other value selects the second.
        sprite.spriteName = status == 0 ? "dituUI03_huanxian_lv_02" : "dituUI03_huanxian_hong_01";
    }

    private void OnSelfClick(GameObject button)
    {
        if (lineId == SceneManager.Instance.CurrentLineId)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(99002)._CN, Color.red);
            return;
        }

        if (PersonControl.Instance.IsOnStatus(GameDefines.ROLE_STATUS_POS_MISSION))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300114)._CN, Color.red);
            return;
        }

        PersonControl.Instance.StopAllAction();
        // The target line is stored before loading starts.
        Singleton<MapManager>.Instance.lineId = lineId;

        if (null != UIControl.GetPanel(Panels.ChangeLinePanel))
        {
            UIControl.GetPanel(Panels.ChangeLinePanel).UnLoad(Panels.ChangeLinePanel);
        }

        if (null != UIControl.GetPanel(Panels.WorldMapPanel))
        {
            UIControl.GetPanel(Panels.WorldMapPanel).UnLoad(Panels.WorldMapPanel);
        }

        // The progress bar panel is created if it is missing, so the GetPanel call below can find
        // it.
        if (null == UIControl.GetPanel(Panels.ProgressBar))
        {
            UIControl.Instance.Init(UIControl.SecendLevelUIType.ProgressBar);
        }

        UIControl.GetPanel(Panels.ProgressBar).GetComponent<ProgressBar>().StartLoading(2, Singleton<MapManager>.Instance.OnLoadingOver, null, 0, Config.GetDictionary(7603)._CN);
    }
}
