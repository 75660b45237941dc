/*
 * Shows the manor list as two pages of four GangManorCell tiles, plus close, page and award
 * buttons. Init binds the children, including tiles 3_Manor/1 to 3_Manor/4, then fills the tiles
 * and the award state from GangManager. InitManorInfo and InitPrizeInfo can be called again to
 * refresh these, and RefreshGangManorShop forwards to every tile.
 */
using UnityEngine;

public class GangManorPanel : PanelBase
{
    #region 工会帮战
    /// <summary>
    /// 关闭按钮
    /// </summary>
    const string mCloseBtnPath = "0_TotalPart/1_BackBtn";

    /// <summary>
    /// 左右页切换按钮
    /// </summary>
    const string mPageBtnPath = "1_PageBtn";

    /// <summary>
    /// 奖励领取按钮
    /// </summary>
    const string mAwardBtnPath = "2_AwardBtn";

    /// <summary>
    /// 奖励领取按钮背景
    /// </summary>
    const string mAwardBtnBgPath = "2_AwardBtn/0_Bg";

    /// <summary>
    /// 奖励领取按钮提示
    /// </summary>
    const string mAwardBtnTipsPath = "2_AwardBtn/1_Tips";
    #endregion

    const string mManorPath = "3_Manor/";

    UIButton closeBtn;

    UIButton pageBtn;

    UIButton awardBtn;

    UISprite awardSprite;

    /// <summary>
    /// Four tiles that are re-filled with ids 1 to 4 or 5 to 8 depending on the page.
    /// </summary>
    GangManorCell[] gangManorCell = new GangManorCell[4];

    bool bFirstPage = true;

    public override void Init()
    {
        try
        {
            base.Init();

            closeBtn = AddSubObject<UIButton>(mCloseBtnPath);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;

            pageBtn = AddSubObject<UIButton>(mPageBtnPath);
            UIEventListener.Get(pageBtn.gameObject).onClick += OnPageBtnClick;

            awardBtn = AddSubObject<UIButton>(mAwardBtnPath);
            UIEventListener.Get(awardBtn.gameObject).onClick += OnAwardBtnClick;
            awardSprite = AddSubObject<UISprite>(mAwardBtnBgPath);
            AddSubObject<Transform>(mAwardBtnTipsPath);

            for (int i = 1; i < 5; i++)
            {
                gangManorCell[i - 1] = AddSubObject<GangManorCell>(mManorPath + i);
            }
            InitManorInfo(false);
            InitPrizeInfo();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.TYPE_ERROR);
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);

        // Only the flag is reset here; the button rotation and tile contents change on the next
        // InitManorInfo call or page click.
        bFirstPage = true;
    }

    /// <summary>
    /// 显示帮战领地信息
    /// </summary>
    public void InitManorInfo(bool bCheckPage = false)
    {
        if (bCheckPage)
        {
            // With bCheckPage the page follows OpenManorId: 3 gives the first page and 6 the
            // second. The button is turned -180 degrees on the first page and 0 on the second,
            // matching OnPageBtnClick.
            bFirstPage = GangManager.Instance.OpenManorId <= 4;
            pageBtn.transform.rotation = Quaternion.Euler(new Vector3(0, 0, bFirstPage ? -180f : 0f));
        }

        // Example: on the second page pageStart is 4, so tiles 1 to 4 get ids 5 to 8.
        int pageStart = bFirstPage ? 0 : 4;
        for (int i = 1; i < 5; i++)
        {
            gangManorCell[i - 1].InitManorCell(i + pageStart, this);
        }
    }

    public void InitPrizeInfo()
    {
        NGUITools.SetActive(awardBtn.gameObject, GangManager.Instance.bHasAward);
        // The tips marker shows only when an award exists and has not yet been taken.
        NGUITools.SetActive(FindSubObject<Transform>(mAwardBtnTipsPath).gameObject, GangManager.Instance.bHasAward && !GangManager.Instance.bGetAward);
        awardSprite.spriteName = GangManager.Instance.bGetAward ? "huodongUI04_dfzdz_mrjl_05" : "huodongUI04_dfzdz_mrjl_04";
    }

    #region 按钮响应
    void OnCloseBtnClick(GameObject button)
    {
        Hide(true);
    }

    void OnPageBtnClick(GameObject button)
    {
        bFirstPage = !bFirstPage;
        pageBtn.transform.rotation = Quaternion.Euler(new Vector3(0, 0, bFirstPage ? -180f : 0f));

        InitManorInfo();
    }

    void OnAwardBtnClick(GameObject button)
    {
        // A taken award only shows a tip; otherwise the request is sent, and this method does not
        // change the button state itself.
        if (GangManager.Instance.bGetAward)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(300638)._CN, Color.red, 0f);
            return;
        }

        GangModel.instance.ReqCGContendPrize();
    }

    public void RefreshGangManorShop()
    {
        for (int i = 0; i < gangManorCell.Length; i++)
        {
            if (null != gangManorCell[i])
            {
                gangManorCell[i].RefreshGangManorShop();
            }
        }
    }
    #endregion
}
