/*
 * Wedding status widget. Every half second it re-reads the local player's wedding state to enable
 * the enter button. While that state is 1, it shows a countdown derived from the order time and
 * the wedding_order constant. Both buttons first hide second-level UI; one then starts the loading
 * to enter, and the other opens the invite panel.
 */
using SHJXCORE;
using UnityEngine;

public class WeddingStatus : MonoBehaviour
{
    private Transform timeRoot;

    private UILabel timeLabel;

    private UIButton enterBtn;

    private UIButton inviteBtn;

    private float timePassed;

    private Constant constTbl;

    public void Awake()
    {
        timeRoot = transform.FindChild("Time");
        timeLabel = transform.FindChild("Time/Label").GetComponent<UILabel>();
        enterBtn = transform.FindChild("EnterButton").GetComponent<UIButton>();
        inviteBtn = transform.FindChild("InviteButton").GetComponent<UIButton>();
    }

    private void Start()
    {
        constTbl = Config.GetConstant("wedding_order");

        RefreshState();

        UIEventListener.Get(enterBtn.gameObject).onClick = OnEnterClick;
        UIEventListener.Get(inviteBtn.gameObject).onClick = OnInviteClick;
    }

    /// <summary>
    /// Refreshes each time more than 0.5 has accumulated, then restarts the count from zero.
    /// </summary>
    private void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed > 0.5f)
        {
            timePassed = 0;
            RefreshState();
        }
    }

    /// <summary>
    /// Entering is refused in a prison scene, with a red float tip instead.
    /// </summary>
    private void OnEnterClick(GameObject button)
    {
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
        if(GameUtility.IsInPrisonScene())
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(8609)._CN, Color.red);
            return;
        }

        Singleton<WeddingManager>.Instance.BeginLoadingEnterMyWedding();
    }

    private void OnInviteClick(GameObject button)
    {
        UIControl.Instance.PanelManager.HideAllSecendLevelUI(true, string.Empty);
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingInvitePanel();
    }

    /// <summary>
    /// Enter is enabled only in state 2. Seconds left = order time converted from ms to s, plus
    /// constant7[1] times 60, minus now. For example, an order at 1,000,000 ms with a constant of
    /// 30 and now at 2,500 s gives 1000 + 1800 - 2500 = 300. A result of zero or less hides the
    /// countdown.
    /// </summary>
    private void RefreshState()
    {
        bool inWedding = PersonControl.Instance.weddingState == 1;

        enterBtn.isEnabled = PersonControl.Instance.weddingState == 2;
        inviteBtn.isEnabled = true;

        NGUITools.SetActive(timeRoot.gameObject, inWedding);

        if (inWedding && null != constTbl)
        {
            int timeNow = (int)(TimeStamp.ServerNowTimeStamp / 1000);
            int leftTime = (int)(PersonControl.Instance.weddingOrderTime / 1000 + constTbl.constant7[1] * 60 - timeNow);
            if (leftTime > 0)
            {
                timeLabel.text = TimeStamp.GetFormatStrTime(leftTime);
            }
            else
            {
                timeLabel.text = TimeStamp.GetFormatStrTime(0);
                NGUITools.SetActive(timeRoot.gameObject, false);
            }
        }
    }
}
