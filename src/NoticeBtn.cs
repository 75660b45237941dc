/*
 * Acts as one entry in a notice list. Awake caches two child labels by name, and Init stores the
 * notice index, subscribes NoticePanel's refresh method, and fills the labels from the system list
 * on the login scene or the game list on the main scene. A click, wired in Start, passes the
 * stored index to that handler, and index 0 invokes it at once from Init.
 */
using UnityEngine;
using SHJXCORE;

public class NoticeBtn : MonoBehaviour
{
    private const string mTagLabel = "3_TagLabel";
    private const string mTitleLabel = "1_TitleLabel";

    private UILabel tagLabel;
    private UILabel titleLabel;

    public delegate void OnNoticeClickHandle(int noticeId);
    private OnNoticeClickHandle onNoticeClickHandle;

    private int noticeId;

    void Awake()
    {
        tagLabel = transform.FindChild(mTagLabel).GetComponent<UILabel>();
        titleLabel = transform.FindChild(mTitleLabel).GetComponent<UILabel>();
    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    public void Init(int noticeId)
    {
        this.noticeId = noticeId;
        NoticePanel NoticePanel = UIControl.GetPanel(Panels.NoticePanel) as NoticePanel;
        if (NoticePanel != null)
        {
            // Each Init call adds one more subscription, so calling Init twice makes every click
            // invoke the refresh twice.
            onNoticeClickHandle += NoticePanel.RefeshNoticeLabel;
        }
        if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_LOGIN)
        {
            if (DataManager.Instance.SystemNoticeList != null)
            {
                // noticeId is used directly as a list index, so it must be within that list's
                // range.
                tagLabel.text = DataManager.Instance.SystemNoticeList[noticeId].tag;
                titleLabel.text = DataManager.Instance.SystemNoticeList[noticeId].title;
            }
        }
        else if (SceneManager.Instance.mSceneType == GameDefines.SceneType.ST_MAIN)
        {
            if (DataManager.Instance.GameNoticeList != null)
            {
                tagLabel.text = DataManager.Instance.GameNoticeList[noticeId].tag;
                titleLabel.text = DataManager.Instance.GameNoticeList[noticeId].title;
            }
        }
        if (noticeId == 0)
        {
            // Null is passed because OnSelfClick never reads its button argument.
            OnSelfClick(null);
        }
    }

    private void OnSelfClick(GameObject button)
    {
        if (onNoticeClickHandle != null)
        {
            onNoticeClickHandle(noticeId);
        }
    }
}
