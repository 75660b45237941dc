/*
 * Dialog that GemManager.GemLevelUp opens when the materials for a gem level-up are short. Init
 * stores the amounts and the item guid and sets both texts. Yes sends the level-up request only
 * when hasMoney covers needMoney, otherwise it shows a red tip, and either button destroys the
 * dialog. While enabled, the dialog switches UIControl to the higher UI camera.
 */
using UnityEngine;
using SHJXCORE;

public class GemObtionPanel : MonoBehaviour
{
    private const string mLabel1 = "4_Label";
    private const string mLabel2 = "5_Label";
    private const string mBtnNo = "BtnNo";
    private const string mBtnYes = "BtnYes";

    private UILabel label1;
    private UILabel label2;
    private UIImageButton btnNo;
    private UIImageButton btnYes;

    private int hasMoney;
    private int needMoney;
    private long guid;

    /// <summary>
    /// Only UnityException is caught here; a missing child makes FindChild return null, and the
    /// resulting exception propagates.
    /// </summary>
    private void Awake()
    {
        try
        {
            label1  = transform.FindChild(mLabel1).GetComponent<UILabel>();
            label2  = transform.FindChild(mLabel2).GetComponent<UILabel>();
            btnNo   = transform.FindChild(mBtnNo).GetComponent<UIImageButton>();
            UIEventListener.Get(btnNo.gameObject).onClick += OnBtnNoClick;
            btnYes  = transform.FindChild(mBtnYes).GetComponent<UIImageButton>();
            UIEventListener.Get(btnYes.gameObject).onClick += OnBtnYesClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("RoleGem:Awake, " + e.ToString(), LogType.Error);
        }
    }

    public void Init(string str1, string str2, int hasMoney, int needMoney, long guid)
    {
        try
        {
            this.hasMoney = hasMoney;
            this.needMoney = needMoney;
            this.guid = guid;

            label1.text = str1;
            label2.text = str2;

            //提升界面层级，否则显示到前景会有问题
            UIControl.Instance.SetHigherUILayer(gameObject, transform);
        }
        catch (UnityException e)
        {
            LogManager.Log("RoleGem:Init, " + e.ToString(), LogType.Error);
        }
    }

    private void OnBtnNoClick(GameObject button)
    {
        Destroy(gameObject);
    }

    private void OnBtnYesClick(GameObject button)
    {
        // A zero or negative needMoney passes for any non-negative hasMoney.
        if (hasMoney >= needMoney)
        {
            GemManager.Instance.SendGemLevelUpMsg(guid);
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9553)._CN, Color.red, 0f);
        }
        Destroy(gameObject);
    }

    private void OnEnable()
    {
        UIControl.Instance.ShowHigherUICamera();
    }

    /// <summary>
    /// Destroying the object runs OnDisable, so closing through either button restores the normal
    /// UI camera.
    /// </summary>
    private void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }
}
