/*
 * Shows one donation option in the gang donation window and checks whether the player can pay for
 * it before passing the click on. The row finds its labels and button under fixed child names and
 * fills them from the "gang_donate_" constant row for its index. On click it checks the donation
 * count and the player's currencies, then calls the handler the owning panel registered, passing
 * the row's index. InitDonateInfo must run before any click, because the click handler reads tbl
 * and invokes onDonateBtnClickHandle. The array constant7 is read by position: slots 0–2 hold
 * award amounts, slot 3 a gold cost and slot 4 a cost paid from bindBankMoney and bankMoney.
 */
using UnityEngine;

public class GangDonateCellPanel : MonoBehaviour
{
    public delegate void OnDonateBtnClickHandle(int index);
    private const string titleLabelPath = "2_TitleLabel";
    private const string award1LabelPath = "3_AwardLabel";
    private const string award2LabelPath = "4_AwardLabel";
    private const string award3LabelPath = "5_AwardLabel";
    private const string donateLabelPath = "6_DonateLabel";
    private const string donateBtnPath = "7_DonateBtn";

    private UILabel titleLabel;
    private UILabel awardLabel1;
    private UILabel awardLabel2;
    private UILabel awardLabel3;
    private UILabel donateLabel;
    private UIButton donateBtn;

    /// <summary>
    /// Prefix for the constant key; the row index is appended, so index 2 reads row
    /// "gang_donate_2".
    /// </summary>
    private string constant_id = "gang_donate_";
    private int index;
    private Constant tbl;
    private OnDonateBtnClickHandle onDonateBtnClickHandle;

    void Awake()
    {
        try
        {
            titleLabel = transform.FindChild(titleLabelPath).GetComponent<UILabel>();
            awardLabel1 = transform.FindChild(award1LabelPath).GetComponent<UILabel>();
            awardLabel2 = transform.FindChild(award2LabelPath).GetComponent<UILabel>();
            awardLabel3 = transform.FindChild(award3LabelPath).GetComponent<UILabel>();
            donateLabel = transform.FindChild(donateLabelPath).GetComponent<UILabel>();
            donateBtn = transform.FindChild(donateBtnPath).GetComponent<UIButton>();
        }
        catch (UnityException ex)
        {
            // A UnityException is only logged, and any lookups after the failing one are skipped,
            // so those fields stay null.
            LogManager.Log(ex.StackTrace, LogType.warning);
        }
    }

    void Start()
    {
        // The listener is attached here, so clicks need Awake to have found donateBtn.
        UIEventListener.Get(donateBtn.gameObject).onClick += OnDonateBtnClick;
    }

    public void InitDonateInfo(GangDonatePanel panel, int index)
    {
        this.index = index;
        // Handlers are added with +=, so each call adds one more subscription and a click invokes
        // all of them.
        onDonateBtnClickHandle += panel.OnDonateBtnClickHandle;
        // If no row exists, tbl stays null and the labels keep their prefab text.
        tbl = Config.GetConstant(constant_id + index);
        if (null != tbl)
        {
            titleLabel.text = tbl.constant1;
            // An award label shows the dictionary prefix followed by the amount, or is blank when
            // the amount is 0 or less; for example constant7[0] = 200 gives the prefix followed by
            // "200".
            awardLabel1.text = tbl.constant7[0] > 0 ? Config.GetDictionary(522772)._CN + tbl.constant7[0] : string.Empty;
            awardLabel2.text = tbl.constant7[1] > 0 ? Config.GetDictionary(522773)._CN + tbl.constant7[1] : string.Empty;
            awardLabel3.text = tbl.constant7[2] > 0 ? Config.GetDictionary(522774)._CN + tbl.constant7[2] : string.Empty;
            // A positive slot 3 formats the gold cost into template 522775; otherwise slot 4 is
            // formatted into template 522776.
            donateLabel.text = tbl.constant7[3] > 0 ? string.Format(Config.GetDictionary(522775)._CN, tbl.constant7[3]) : string.Format(Config.GetDictionary(522776)._CN, tbl.constant7[4]);
        }
    }

    void OnDonateBtnClick(GameObject button)
    {
        // Once the used donation count reaches the maximum, a red floating tip is shown and
        // nothing is sent.
        if (GangManager.Instance.GangDonateTimes >= GangManager.Instance.MaxGangDonateTimes)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(500068)._CN, Color.red);
            return;
        }

        //金币捐赠
        if (tbl.constant7[3] > 0 && tbl.constant7[3] > PersonControl.Instance.gold)
        {
            // A gold cost above the player's gold stops here with a tip.
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7074)._CN, Color.red);
            return;
        }

        //元宝捐赠
        bool bNeedGold = tbl.constant7[4] > 0;
        //绑定元宝
        bool bEnoughBindGold = tbl.constant7[4] <= PersonControl.Instance.bindBankMoney;
        // Bound and unbound amounts are pooled. For example, with a cost of 100, bound 60 and bank
        // 50, bEnoughBindGold is false and bEnoughGold is true, which leads to the confirmation
        // below.
        bool bEnoughGold = tbl.constant7[4] <= (PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney);

        if (bNeedGold && !bEnoughGold)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7075)._CN, Color.red);
            return;
        }

        //绑定元宝不足，但元宝总数足够捐赠，需要确认
        if (bNeedGold && !bEnoughBindGold && bEnoughGold)
        {
            // The request is only sent if the player presses OK in the confirmation dialog.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7073)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                onDonateBtnClickHandle(index);
            });
        }
        else
        {
            // Reached when slot 4 is 0 or less, or when the bound amount alone covers it.
            onDonateBtnClickHandle(index);
        }
    }
}
