/*
 * One top-three slot of a ranking. Init binds the child widgets and the click handler, and it must
 * run before any other method because every widget field is set there. SetInfo fills name, level,
 * head icon and VIP icon and stores the entry, rank and type. isCanLike controls the like button.
 * A click sends a like request for the stored entry; the reply goes to the data model, and the sub
 * panel then redraws this slot's button state.
 */
using UnityEngine;
using selnero.message;
public class RandTopN : MonoBehaviour 
{
    //头像
    private const string mHead = "Head/Icon";

    private const string mName = "Name";

    private const string mRank = "Rank";

    private const string mBtn = "Btn";

    private const string mLvl = "Lvl";

    private const string mTip = "Btn/Tip";

    private const string mFg = "Btn/Fg";

    private const string mVip = "VipIcon";

    private UISprite icon;

    private UILabel nameLabel;

    private UILabel lvlLabel;

    private UIButton btn;

    private UISprite fg;

    private BoxCollider myCollider;


    private Transform rankTrans;
    /// <summary>
    /// 宝石，战力等数据
    /// </summary>
    private Msg_StandData myData;
    private Transform tip;

    // vip
    private UISprite vipIcon;

    private int rank;

    private bool couldMobai;

    private int type;
    public bool CouldMoBai
    {
        get { return couldMobai; }
        set { couldMobai = value; }
    }
    public void Init() 
    {
        tip = transform.FindChild(mTip);
        icon = transform.FindChild(mHead).GetComponent<UISprite>();
        nameLabel = transform.FindChild(mName).GetComponent<UILabel>();
        lvlLabel = transform.FindChild(mLvl).GetComponent<UILabel>();
        rankTrans = transform.FindChild(mRank);
        icon = transform.FindChild(mHead).GetComponent<UISprite>();
        fg = transform.FindChild(mFg).GetComponent<UISprite>();
        // The VIP icon is optional in the prefab; when it is absent the VIP code is skipped, and
        // when present it starts hidden.
        Transform vipIconTrans = transform.FindChild(mVip);
        if (vipIconTrans != null)
        {
            vipIcon = vipIconTrans.GetComponent<UISprite>();
            NGUITools.SetActive(vipIcon.gameObject, false);
        }

        btn = transform.FindChild(mBtn).GetComponent<UIButton>();
        myCollider = btn.GetComponent<BoxCollider>();
        EventDelegate.Add(btn.onClick, OnBtnClick);
    }

    /// <summary>
    /// index is the 1-based rank that the like request sends later.
    /// </summary>
    public void SetInfo(Msg_StandData data, int index,int type)
    {
        myData = data;
        rank = index;
        this.type = type;
        // Gang rankings keep the current head sprite; the others look it up by career and sex.
        if (type != 2 && type != (int)RandListDataModle.StandType.STAND_GANGHONOR)
        {
            icon.spriteName = GameDefines.ProfessionHeadIcon[myData.CareerId, myData.SexId];
        }
        nameLabel.text = myData.Name;
        lvlLabel.text = myData.Level + "";

        if (data.VipLv > 0)
        {
            if (vipIcon != null)
            {
                NGUITools.SetActive(vipIcon.gameObject, true);
                // VipLv 3 gives the sprite name "VIP3"; a level of 0 or below hides the icon.
                vipIcon.spriteName = "VIP" + data.VipLv;
            }
        }
        else if (vipIcon != null) 
        {
            NGUITools.SetActive(vipIcon.gameObject, false);
        }
    }

    void OnBtnClick()
    {
        // Clicks before SetInfo has stored an entry do nothing.
        if (myData == null)
            return;

        CGStandLike like = new CGStandLike();
        like.StandType = type;
        // The 1-based rank; the data model uses Rank - 1 to clear that position's flag.
        like.Rank = rank;
        like.PlayerGuid = myData.Guid;
        NetManager.Instance.SendToGameServer(like);

    }

    //战力，法宝，魅力等通用部分
    public void isCanLike(bool isShow, bool isCan) 
    {
        // isCan sets the collider and the foreground, and isShow sets the button. The tip appears
        // only when the button is shown, liking is allowed and likeCount is above 0; a hidden
        // button returns early and leaves the tip as it was.
        myCollider.enabled = isCan;
        NGUITools.SetActive(btn.gameObject, isShow);
        NGUITools.SetActive(fg.gameObject, isCan);
        if (!isShow)
        {
            return;
        }
        //如果点赞次数不等于0, 而且可以点赞
        if (isCan)
        {
            NGUITools.SetActive(tip.gameObject, RandListDataModle.Instance.likeCount > 0);
        }
        else 
        {
            NGUITools.SetActive(tip.gameObject,false);
        }
    }

    public void ShowRank(bool isShow) 
    {
        NGUITools.SetActive(rankTrans.gameObject, isShow);
    }
}
