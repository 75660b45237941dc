/*
 * Order confirmation panel. Init fills the description, rule and cost text from the wedding_order
 * constant. The rest of the UI is hidden while the panel is shown. The order button asks for a
 * second confirmation before the order request is sent.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class WeddingOrderPanel : PanelBase
{
    private UILabel descLabel;

    private UILabel ruleLabel;

    private UIButton closeButton;

    private UIButton orderButton;

    private UILabel costLabel;



    public void Awake()
    {
    }

    /// <summary>
    /// Assumes wedding_order exists. constant7[1] is formatted into the rule text. constant7[0]
    /// goes into the cost label, and OrderClick quotes the same value.
    /// </summary>
    public override void Init()
    {
        base.Init();
        descLabel = AddSubObject<UILabel>("DesLabel");
        ruleLabel = AddSubObject<UILabel>("TipLabel");
        closeButton = AddSubObject<UIButton>("CancelButton");
        orderButton = AddSubObject<UIButton>("OKButton");
        costLabel = AddSubObject<UILabel>("OKButton/Label");

        Constant constOrder = Config.GetConstant("wedding_order");
        descLabel.text = Config.GetDictionary(500347)._CN;
        ruleLabel.text = string.Format(Config.GetDictionary(500348)._CN, constOrder.constant7[1]);
        string contentFormat = Config.GetDictionary(500399)._CN;
        costLabel.text = string.Format(contentFormat, constOrder.constant7[0]);
    }

    /// <summary>
    /// Show turns the other UI off through SwitchUI(false), and UnLoad turns it back on, so closing
    /// must go through UnLoad.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true);
    }

    private void Start()
    {
        UIEventListener.Get(closeButton.gameObject).onClick = CloseClick;
        UIEventListener.Get(orderButton.gameObject).onClick = OrderClick;
    }

    private void CloseClick(GameObject button)
    {
        UnLoad(Panels.WeddingOrderPanel);
    }

    /// <summary>
    /// Only the OK button of the tips panel sends AskWeddingOrder(false). Cancel just closes the
    /// tip.
    /// </summary>
    private void OrderClick(GameObject button)
    {
        Constant constOrder = Config.GetConstant("wedding_order");
        if (null == constOrder)
        {
            return;
        }
        string content = string.Format(Config.GetDictionary(500353)._CN, constOrder.constant7[0]);
        SHJXCORE.Singleton<OpenUIFuncUtil>.Instance.OpenWeddingTipsPanel("提示", content, ConfirmTipsType.Cancel_Ok_Button, null, null,
            () => { Singleton<WeddingManager>.Instance.AskWeddingOrder(false); }, null);
    }
}
