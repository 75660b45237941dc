/*
 * One option row in the selection panel. Its text comes from the constant table row "gang_dazuo_"
 * plus its index. A button click forwards that index to the owning panel's handler, after a
 * confirmation dialog when the bound bank money alone does not cover the cost.
 */
using UnityEngine;

public class GangDaZuoCellPanel : MonoBehaviour {
	
	private const string titleLabelPath = "2_TitleLabel";
	private const string infoLabelPath = "3_InfoLabel";
	private const string dazuoBtnPath = "4_DaZuoBtn";
	
	public delegate void OnDaZuoBtnClickHandle(int index);
	private OnDaZuoBtnClickHandle onDaZuoBtnClickHandle;
	private string constant_id = "gang_dazuo_";
	private UILabel titleLabel;
	private UILabel infoLabel;
	private UIButton dazuoBtn;
	private int index;
	private Constant tbl;
	
	void Awake()
	{
		try {
			titleLabel = transform.FindChild(titleLabelPath).GetComponent<UILabel>();
			infoLabel = transform.FindChild(infoLabelPath).GetComponent<UILabel>();
			dazuoBtn = transform.FindChild(dazuoBtnPath).GetComponent<UIButton>();
		}
		catch (UnityException ex) {
            LogManager.Log(ex.StackTrace, LogType.Error);
        }
	}
	
	void Start()
	{
		UIEventListener.Get(dazuoBtn.gameObject).onClick += OnDaZuoBtnClick;
	}
	
	public void InitDonateInfo(GangDaZuoPanel panel, int index)
	{
		try {
			this.index = index;
            // Using += means every call adds another subscription, so a click invokes the panel
            // handler once per InitDonateInfo call.
            onDaZuoBtnClickHandle += panel.OnDaZuoBtnClickHandle;
			tbl = Config.GetConstant(constant_id + index);
            if (null != tbl)
            {
                // constant7[1] is used as the cost. When it is positive, it is formatted into the
                // constant1 text (a cost of 100 fills the placeholder with 100); otherwise
                // constant1 is shown as it is.
                infoLabel.text = tbl.constant7[1] > 0 ? string.Format(tbl.constant1, tbl.constant7[1]) : tbl.constant1;
            }
		}
		catch (UnityException ex) {
            LogManager.Log(ex.StackTrace, LogType.Error);
        }
	}
	
	private void OnDaZuoBtnClick(GameObject button)
	{
		// A player with gangId of zero or less gets a red tip and nothing is sent.
		if(PersonControl.Instance.gangId<=0)
		{
			TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7076)._CN, Color.red);
			return;
		}
		// The confirmation appears only when bindBankMoney plus bankMoney reaches the cost but
		// bindBankMoney alone does not. For example, with a cost of 100, 60 bound and 50 other,
		// the dialog is shown. In every other case the index is forwarded at once.
		if ((PersonControl.Instance.bindBankMoney + PersonControl.Instance.bankMoney) >= tbl.constant7[1] && PersonControl.Instance.bindBankMoney < tbl.constant7[1])
		{
			TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(7073)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
			{
				onDaZuoBtnClickHandle(index);
			});
			return;
		}
		onDaZuoBtnClickHandle(index);
	}
	
}
