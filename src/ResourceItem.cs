/*
 * Shows one resource-recovery entry with its two reward icons and two recovery buttons. Init
 * caches child components by fixed paths, subscribes the clicks, fills the name and reward icons
 * from config items, then calls RefreshUI. RefreshUI picks one of three states from RemainNum. The
 * panel calls it again after the manager changes the shared Msg_ResourceInfo.
 */
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class ResourceItem : MonoBehaviour
{
    const string mName = "Name";
    const string mState = "State";
    const string mRemain = "RemainTime";
    const string mBtn1 = "Btns/Act1/Btn1";
    const string mBtn2 = "Btns/Act2/Btn1";
    const string mBtnNot1 = "Btns/Act1/BtnNot";
    const string mBtnNot2 = "Btns/Act2/BtnNot";
    const string mOver1 = "Btns/Act1/Over";
    const string mOver2 = "Btns/Act2/Over";

    const string mIconMoney = "Rewards/0/Icon";
    const string mQualityMoney = "Rewards/0/Quality";
    const string mIconIngot = "Rewards/1/Icon";
    const string mQualityMIngot = "Rewards/1/Quality";
    

    /// <summary>
    /// Shared with the manager's list, so changes made there appear on the next RefreshUI.
    /// </summary>
    Msg_ResourceInfo myInfo;

    UILabel name;
    UILabel state;
    UILabel remain;
    
    UIButton btn1;
    UIButton btn2;

    Transform not1;
    Transform not2;
    Transform over1;
    Transform over2;

    UITexture iconIngot;
    UITexture iconMoney;

    UISprite qualityMoney;
    UISprite qualityIngot;

    /// <summary>
    /// Must run before any other member is used; the clicks and RefreshUI read the references
    /// cached here.
    /// </summary>
    public void Init(Msg_ResourceInfo info)
    {
        myInfo = info;
        
        iconMoney = transform.FindChild(mIconMoney).GetComponent<UITexture>();
        UIEventListener.Get(iconMoney.gameObject).onClick += OnItemClick1;
        iconIngot = transform.FindChild(mIconIngot).GetComponent<UITexture>();
        UIEventListener.Get(iconIngot.gameObject).onClick += OnItemClick2;
        qualityMoney = transform.FindChild(mQualityMoney).GetComponent<UISprite>();
        qualityIngot = transform.FindChild(mQualityMIngot).GetComponent<UISprite>();
        

        name = transform.FindChild(mName).GetComponent<UILabel>();
        state = transform.FindChild(mState).GetComponent<UILabel>();
        remain = transform.FindChild(mRemain).GetComponent<UILabel>();
        
        btn1 = transform.FindChild(mBtn1).GetComponent<UIButton>();
        btn2 = transform.FindChild(mBtn2).GetComponent<UIButton>();
        not1 = transform.FindChild(mBtnNot1);
        not2 = transform.FindChild(mBtnNot2);
        over1 = transform.FindChild(mOver1);
        over2 = transform.FindChild(mOver2);

        EventDelegate.Add(btn1.onClick, OnBtn1Click);
        EventDelegate.Add(btn2.onClick, OnBtn2Click);

        name.text = myInfo.Name;

        // A reward icon and quality color are set only when the package id maps to a config item;
        // otherwise the prefab's defaults stay.
        Item item1 = Config.GetItem(myInfo.MoneyPackage);
        if (item1 != null)
        {
            iconMoney.mainTexture = ItemHelper.GetIconTexture(item1);
            qualityMoney.color = UIUtility.GetQualityColor(item1.quality);
        }

        Item item2 = Config.GetItem(myInfo.GoldPackage);
        if (item2 != null)
        {
            iconIngot.mainTexture = ItemHelper.GetIconTexture(item2);
            qualityIngot.color = UIUtility.GetQualityColor(item2.quality);
        }

        RefreshUI();
    }

    /// <summary>
    /// Shows the money package as an item by building an ItemData holding only its template id;
    /// OnItemClick2 does the same for the gold package.
    /// </summary>
    void OnItemClick1(GameObject obj)
    {
        if(myInfo==null)
        {
            return;
        }
        ItemData itemData = new ItemData();
        itemData.templateId=myInfo.MoneyPackage;
        BagCellManager.Instance.OnBagCellClickHandle(itemData, 1);
    }

    void OnItemClick2(GameObject obj)
    {
        if (myInfo == null)
        {
            return;
        }
        ItemData itemData = new ItemData();
        itemData.templateId = myInfo.GoldPackage;
        BagCellManager.Instance.OnBagCellClickHandle(itemData, 1);
    }

    /// <summary>
    /// Lets the panel find the item for a reply's Id; false before Init.
    /// </summary>
    public bool isMe(int id)
    {
        if(myInfo==null)
        {
            return false;
        }
        return myInfo.Id == id;
    }

    public void RefreshUI()
    {
        if(myInfo==null)
        {
            return;
        }
        // Negative counts display as 0, so a locked entry (-1) shows "0".
        remain.text = (myInfo.RemainNum >= 0 ? myInfo.RemainNum : 0) + string.Empty;

        // RemainNum -1 marks a locked entry: both buttons are swapped for the not-available
        // markers, which show the required level.
        if (myInfo.RemainNum==-1)//未开启
        {
            // The object name encodes the state: "a" available, "b" finished, "c" plus the level
            // for locked. In plain string order that puts available before finished before locked,
            // and among locked ones "c10" sorts before "c9".
            gameObject.name = "c"+myInfo.Needlv;
            state.text = Config.GetDictionary(3125)._CN + "(" + string.Format(Config.GetDictionary(3126)._CN,myInfo.Needlv) + ")";
            NGUITools.SetActive(btn1.gameObject, false);
            NGUITools.SetActive(btn2.gameObject, false);
            NGUITools.SetActive(over1.gameObject, false);
            NGUITools.SetActive(over2.gameObject, false);
            NGUITools.SetActive(not1.gameObject, true);
            NGUITools.SetActive(not2.gameObject, true);

            not1.transform.FindChild("Label").GetComponent<UILabel>().text = string.Format(Config.GetDictionary(3126)._CN,myInfo.Needlv);
            not2.transform.FindChild("Label").GetComponent<UILabel>().text = string.Format(Config.GetDictionary(3126)._CN,myInfo.Needlv);
        }
        else if(myInfo.RemainNum == 0)//做完
        {
            // Zero uses left shows the finished markers in place of both buttons.
            gameObject.name = "b";
            state.text = Config.GetDictionary(3125)._CN + "(" + Config.GetDictionary(6850)._CN + ")";
            NGUITools.SetActive(btn1.gameObject, false);
            NGUITools.SetActive(btn2.gameObject, false);
            NGUITools.SetActive(over1.gameObject, true);
            NGUITools.SetActive(over2.gameObject, true);
            NGUITools.SetActive(not1.gameObject, false);
            NGUITools.SetActive(not2.gameObject, false);
        }
        else
        {
            // Any positive count shows both buttons labeled with the per-use cost in money and
            // gold.
            gameObject.name = "a";
            state.text = Config.GetDictionary(3125)._CN;
            NGUITools.SetActive(btn1.gameObject, true);
            NGUITools.SetActive(btn2.gameObject, true);
            NGUITools.SetActive(over1.gameObject, false);
            NGUITools.SetActive(over2.gameObject, false);
            NGUITools.SetActive(not1.gameObject, false);
            NGUITools.SetActive(not2.gameObject, false);

            btn1.transform.FindChild("Label").GetComponent<UILabel>().text = myInfo.CostMoney + string.Empty;
            btn2.transform.FindChild("Label").GetComponent<UILabel>().text = myInfo.CostGold + string.Empty;
        }
    }

    /// <summary>
    /// Recovers this entry once; Btn1 sends type 2 and Btn2 type 1, matching the panel's all-entry
    /// buttons.
    /// </summary>
    void OnBtn1Click()
    {
        if (myInfo == null)
        {
            return;
        }
        ResourceFindManager.Instance.resourceFind(myInfo.Id, 2);
    }
    void OnBtn2Click()
    {
        if (myInfo == null)
        {
            return;
        }
        ResourceFindManager.Instance.resourceFind(myInfo.Id, 1);
    }
}
