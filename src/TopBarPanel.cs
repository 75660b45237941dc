//******************************************
//顶部基础属性条管理类
//******************************************
using ValvaLor;
using UnityEngine;


/// <summary>
/// Shows the four currency labels in the top bar, reading values from PersonControl once it has
/// initialised.
/// </summary>
public class TopBarPanel : PanelBase
{
    private const string mGoldLabel = "BG/Gold/GoldLabel";
    private const string mBindGoldLabel = "BG/BindGold/BindGoldLabel";
    private const string mCoinLabel = "BG/Coin/CoinLabel";
    private const string mXuanJingLabel = "BG/XuanJing/XuanJingLabel";
    /// <summary>
    /// This makes SelfLateUpdate fill the labels only once. After that, they change only when
    /// SetAttrInfo is called again.
    /// </summary>
    private bool bPlayerInfoInited = false;

    private UILabel goldLabel;
    private UILabel bindGoldLabel;
    private UILabel coinLabel;
    private UILabel xuanJingLabel;

    /// <summary>
    /// 初始化UI相关事项
    /// </summary>
    public override void Init()
    {
        base.Init();

        // The label paths are relative to this panel's object.
        goldLabel = this.AddSubObject<UILabel>(mGoldLabel);
        bindGoldLabel = this.AddSubObject<UILabel>(mBindGoldLabel);
        coinLabel = this.AddSubObject<UILabel>(mCoinLabel);
        xuanJingLabel = this.AddSubObject<UILabel>(mXuanJingLabel);
    }

    public override void Show(bool enable)
    {
        // The enable argument is ignored. While a sequence plays, the call does nothing and the
        // panel stays as it is. Otherwise the panel is shown and its UIPanel is enabled.
        if (!SequenceManager.Instance.IsPlaying())
        {
            base.Show(true);
            UIPanel panel = this.GetComponent<UIPanel>();
            panel.enabled = true;
        }
    }

    public override void Hide(bool disable)
    {
        // This always hides the panel and disables its UIPanel, whatever argument is passed.
        base.Hide(true);
        UIPanel panel = this.GetComponent<UIPanel>();
        panel.enabled = false;
    }

    protected override void SelfLateUpdate()
    {
        base.SelfLateUpdate();

        if (!bPlayerInfoInited)
        {
            // The labels are filled on the first late update after PersonControl exists and has
            // initialised.
            if (null != PersonControl.Instance && PersonControl.Instance.isInit)
            {
                SetAttrInfo();
                bPlayerInfoInited = true;
            }
        }
    }

    /// <summary>
    /// 设置人物属性
    /// </summary>
    public void SetAttrInfo()
    {
        // If this is called before the player is ready, the labels keep their old text.
        if (null == PersonControl.Instance)
        {
            return;
        }
        if (!PersonControl.Instance.isInit)
        {
            return;
        }
        bindGoldLabel.text = Utility.GetShortenNum(PersonControl.Instance.bindBankMoney);
        goldLabel.text = Utility.GetShortenNum(PersonControl.Instance.bankMoney);
        coinLabel.text = Utility.GetShortenNum(PersonControl.Instance.gold);
        // The fourth label shows an item count from ItemHelper rather than a PersonControl field.
        // Every value goes through GetShortenNum.
        xuanJingLabel.text = Utility.GetShortenNum(ItemHelper.GetItemCount(100008, true));
    }
}
