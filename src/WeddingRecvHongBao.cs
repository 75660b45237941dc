/*
 * One red packet shown to a guest. WeddingManager instantiates it, calls Init and SetNotOpenInfo,
 * and keeps it in a list. A click, or 5 seconds without one, sends an OpenHongBao request with its
 * id. The server's reply reaches SetOpenInfo, which shows the amount and hands FlyToBag to a
 * timer. FlyToBag moves an effect toward the bag on MainPanel, and the object is destroyed when
 * the move completes.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class WeddingRecvHongBao : PanelBase
{
    /// <summary>
    /// Seconds of accumulated time before Update sends the open request on the player's behalf.
    /// </summary>
    private const float AutoOpenTime = 5f;

    private Transform hongbaoRoot;

    private Transform openRoot;

    private UIButton hongbaoBtn;

    private UILabel fromLabel;

    private Transform effectRootNotOpen;

    private UILabel countLabel;

    private Transform effectRootOpen;

    private int hongBaoID;

    private float timePassed;

    public int HongBaoID
    {
        get
        {
            return hongBaoID;
        }
    }

    /// <summary>
    /// Must run before SetNotOpenInfo and Start, since both use the references found here. Leaves
    /// the packet in the unopened state.
    /// </summary>
    public void Init()
    {
        hongbaoRoot = transform.FindChild("HongBao");
        openRoot = transform.FindChild("Open");
        hongbaoBtn = transform.FindChild("HongBao/Bg").GetComponent<UIButton>();
        fromLabel = transform.FindChild("HongBao/FromLabel").GetComponent<UILabel>();
        effectRootNotOpen = transform.FindChild("EffectRootNotOpen");
        countLabel = transform.FindChild("Open/CountLabel").GetComponent<UILabel>();
        effectRootOpen = transform.FindChild("EffectRootOpen");

        NGUITools.SetActive(hongbaoRoot.gameObject, true);
        NGUITools.SetActive(openRoot.gameObject, false);
    }

    private void Start()
    {
        UIEventListener.Get(hongbaoBtn.gameObject).onClick = OnHongBaoClick;
    }

    /// <summary>
    /// The timer resets after each send, so the request repeats every 5 seconds for as long as this
    /// component keeps updating.
    /// </summary>
    private void Update()
    {
        timePassed += Time.deltaTime;
        if (timePassed > AutoOpenTime)
        {
            OnHongBaoClick(null);
            timePassed = 0;
        }
    }

    /// <summary>
    /// button is null when this is called from Update. Only hongBaoID is sent.
    /// </summary>
    private void OnHongBaoClick(GameObject button)
    {
        CGWeddingGuestAction msg = new CGWeddingGuestAction();
        msg.ActionType = (int)Enum_WeddingAction.OpenHongBao;
        msg.Param1 = hongBaoID;
        SingletonObject<NetManager>.Instance.SendToGameServer(msg);
    }

    /// <summary>
    /// Chooses the label text by whether the sender is the couple's ManGuid. Any other guid gets
    /// the second text.
    /// </summary>
    public void SetNotOpenInfo(long playerGuid, int count, int hongbaoID)
    {
        NGUITools.SetActive(hongbaoRoot.gameObject, true);
        NGUITools.SetActive(openRoot.gameObject, false);

        if (Singleton<WeddingManager>.Instance.CurrentWeddingData.ManGuid == playerGuid)
        {
            fromLabel.text = Config.GetDictionary(500419)._CN;
        }
        else
        {
            fromLabel.text = Config.GetDictionary(500420)._CN;
        }

        this.hongBaoID = hongbaoID;
    }

    /// <summary>
    /// Shows the amount as plain text, so 88 becomes "88". Then hands FlyToBag to GameTimer with
    /// 2.0f.
    /// </summary>
    public void SetOpenInfo(int moneyCount)
    {
        NGUITools.SetActive(hongbaoRoot.gameObject, false);
        NGUITools.SetActive(openRoot.gameObject, true);

        countLabel.text = string.Empty + moneyCount;

        GameTimer.GetMe().AddTimer(FlyToBag, 2.0f, 1);
    }

    /// <summary>
    /// The effect is created asynchronously. If effectRootOpen is gone by the time it arrives, the
    /// effect is destroyed. Otherwise the effect is parented to that root, and the root itself is
    /// tweened over 0.5 to the bag position, with DestroyThisPanel named as the completion message
    /// on this object. Both child roots are hidden during the move.
    /// </summary>
    public void FlyToBag()
    {
        Transform dot = effectRootOpen.transform;
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212,
            (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != dot)
                    {
                        GameObject itemEffect = obj as GameObject;
                        itemEffect.transform.parent = dot.transform;
                        itemEffect.transform.localPosition = Vector3.zero;
                        itemEffect.transform.localScale = Vector3.one;
                        MainPanel mainPanel = UIControl.Instance.PanelManager.GetPanel("MainPanel") as MainPanel;
                        if (mainPanel != null)
                        {
                            Vector3 targetPos = mainPanel.GetBagPosition();
                            iTween.MoveTo(
                                dot.gameObject,
                                iTween.Hash(
                                     "position",
                                     targetPos,
                                     "easeType",
                                     iTween.EaseType.linear,
                                     "time",
                                     0.5f,
                                     "oncomplete",
                                     "DestroyThisPanel",
                                     "oncompletetarget",
                                     gameObject));
                            NGUITools.SetActive(hongbaoRoot.gameObject, false);
                            NGUITools.SetActive(openRoot.gameObject, false);
                        }
                    }
                    else
                    {
                        Destroy(obj);
                    }
                }
            }, null, dot);
    }

    /// <summary>
    /// iTween calls this by name through oncomplete, so renaming it stops this object from being
    /// destroyed after the move.
    /// </summary>
    private void DestroyThisPanel()
    {
        Destroy(gameObject);
    }
}
