/*
 * Hosts the red packet window, which has three toggle tabs. The gang tab lists gang packets. The
 * send tab has gold and ingot buttons and a remaining-send counter. The get tab lists other
 * packets beside the local player's claim records. Showing the panel reads the send and claim caps
 * from the VIP config and selects the gang tab, which asks GangModel for the packet list. The
 * reply comes back through BackGCAskRedpacketRet, which rebuilds whichever of the gang or get tabs
 * is toggled on and updates the two tab badges; a successful send comes back through
 * BackGCSendRedpacketRet.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using selnero.message;

using GameData;
using SHJXCORE;
using SHJXCORE.Utils;

public class GangRedpacketPanel : PanelBase 
{
    const string titleRedpacket = "0_Bg/Redpacket";

    const string titleGangRedpacket = "0_Bg/GangRedpacket";

    const string closeButton = "2_CloseBtn";

    const string gangButton = "3_TitleBtn/0_BtnGang";

    const string gangButtonTips = "3_TitleBtn/0_BtnGang/Tips";

    const string sendButton = "3_TitleBtn/1_BtnSend";

    const string getButton = "3_TitleBtn/2_BtnGet";

    const string getButtonTips = "3_TitleBtn/2_BtnGet/Tips";

    const string gangRedpacketTable = "4_BangRed-packet/list/Scroll View/Table";

    const string goldRedButton = "5_SendRed-packet/0_GoldRed-packet";

    const string ingotButton = "5_SendRed-packet/1_IngotRed-packet";

    const string surplusSendTimes = "5_SendRed-packet/2_SurplusTimes";

    const string leftTable = "6_GetRed-packet/Left/RecordList/List/Table";

    const string surplusGetTimes = "6_GetRed-packet/Left/SurplusGetTimes";

    const string rightTable = "6_GetRed-packet/Right/RedpacketList/List/Table";

    const string noRedpacket = "4_BangRed-packet/NoRedpacket";
    
    private const string GANG_CHOOSEREDPACKET_PREFAB_PATH = "UI/Main/Gang/GangChooseRedpacketPanel";
    private const string GANG_GETREDPACKETITEM_PREFAB_PATH = "UI/Main/Gang/GangGetRedpacketItem";
    private const string GANG_REDPACKETITEM_PREFAB_PATH = "UI/Main/Gang/GangRedpacketItem";
    private const string GANG_REDPACKETLISTITEM_PREFAB_PATH = "UI/Main/Gang/GangRedpacketListItem";

    GameObject TitleRedpacket;

    GameObject TitleGangRedpacket;

    UIButton CloseButton;

    UIToggle GangButton;

    UIToggle SendButton;

    UIToggle GetButton;

    UITable GangRedpacketTable;

    UIButton GoldRedButton;

    UIButton IngotButton;

    UILabel SurplusSendTimes;

    UITable LeftTable;

    UILabel SurplusGetTimes;

    UITable RightTable;

    GameObject NoRedpacket;
    GameObject GangButtonTips;
    GameObject GetButtonTips;

    /// <summary>
    /// Created on the first gold or ingot click and reused after that; it is null until then.
    /// </summary>
    GangChooseRedpacketPanel gangChooseRedpacketPanel;
    GangGetRedpacketItem gangGetRedpacketItem;
    GangRedpacketItem gangRedpacketItem;
    GangRedpacketListItem gangRedpacketListItem;

    /// <summary>
    /// Caps read by InitDetailInfo and shown as the denominators of the send and claim counters.
    /// </summary>
    int SendAllTimes;
    int GetAllTimes;

    public GangRedpacketPanel()
    {

    }

	// Use this for initialization
	public override void Init () 
    {
        try 
        {
            base.Init();

            TitleRedpacket = AddSubObject<Transform>(titleRedpacket).gameObject;
            TitleGangRedpacket = AddSubObject<Transform>(titleGangRedpacket).gameObject;
            CloseButton = AddSubObject<UIButton>(closeButton);
            UIEventListener.Get(CloseButton.gameObject).onClick = OnClickCloseButton;
            GangButton = AddSubObject<UIToggle>(gangButton);
            UIEventListener.Get(GangButton.gameObject).onClick = OnClickGangButton;
            SendButton = AddSubObject<UIToggle>(sendButton);
            UIEventListener.Get(SendButton.gameObject).onClick = OnClickSendButton;
            GetButton = AddSubObject<UIToggle>(getButton);
            UIEventListener.Get(GetButton.gameObject).onClick = OnClickGetButton;

            GangRedpacketTable = AddSubObject<UITable>(gangRedpacketTable);
            GoldRedButton = AddSubObject<UIButton>(goldRedButton);
            UIEventListener.Get(GoldRedButton.gameObject).onClick = OnClickGoldRedButton;
            IngotButton = AddSubObject<UIButton>(ingotButton);
            UIEventListener.Get(IngotButton.gameObject).onClick = OnClickIngotButton;
            SurplusSendTimes = AddSubObject<UILabel>(surplusSendTimes);
            LeftTable = AddSubObject<UITable>(leftTable);
            SurplusGetTimes = AddSubObject<UILabel>(surplusGetTimes);
            RightTable = AddSubObject<UITable>(rightTable);

            NoRedpacket = AddSubObject<Transform>(noRedpacket).gameObject;
            GangButtonTips = AddSubObject<Transform>(gangButtonTips).gameObject;
            GetButtonTips = AddSubObject<Transform>(getButtonTips).gameObject;
        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Error);
        }
	}

    //初始化红包
    public override void Show(bool active) 
    {
        base.Show(active);
        InitDetailInfo();
    }

    //初始化红包信息
    public void InitDetailInfo()
    {
        try
        {
            // Reads the config one level above the player's VipLevel and takes element 1 of
            // privilege13 and privilege14 as the send and claim caps.
            VipConfig config = Config.GetVipConfig(PersonControl.Instance.VipLevel + 1);
            SendAllTimes = config.privilege13[1];
            GetAllTimes = config.privilege14[1];

            // Always opens on the gang tab, which also issues the list request.
            OnClickGangButton(null);

        }
        catch (UnityException exception)
        {
            LogManager.Log(exception.ToString(), LogType.Warning);
        }
    }

    //关闭按钮
    void OnClickCloseButton(GameObject button)
    {
        Hide(true);
    }

    //帮派红包按钮
    void OnClickGangButton(GameObject button)
    {
        // Setting the toggle value directly lets Show select this tab without a real click, and
        // BackGCAskRedpacketRet later checks it to decide which tab to rebuild.
        GangButton.value = true;

        TitleRedpacket.SetActive(true);
        TitleGangRedpacket.SetActive(false);
        GangModel.instance.ReqCGAskRedpacket(1);
    }

    //发红包按钮
    void OnClickSendButton(GameObject button)
    {
        SendButton.value = true;

        TitleRedpacket.SetActive(false);
        TitleGangRedpacket.SetActive(true);

        // The send tab needs no server request; its counter comes from GangManager's stored count.
        SurplusSendTimes.text = GangManager.Instance.GangRedpacketSendTimes + "/" + SendAllTimes;
    }

    //领取红包按钮
    void OnClickGetButton(GameObject button)
    {
        GetButton.value = true;
        TitleRedpacket.SetActive(true);
        TitleGangRedpacket.SetActive(false);

        GangModel.instance.ReqCGAskRedpacket(1);
    }

    //发金币红包
    void OnClickGoldRedButton(GameObject button)
    {
        if (gangChooseRedpacketPanel == null)
        {
            gangChooseRedpacketPanel = this.LoadPanel<GangChooseRedpacketPanel>(this.gameObject, GANG_CHOOSEREDPACKET_PREFAB_PATH);
        }        
        // Both send buttons share one chooser panel, and the second argument tells it which kind
        // to send: 1 from the gold button, 2 from the ingot button.
        gangChooseRedpacketPanel.Show(true, 1);
    }

    //发元宝红包
    void OnClickIngotButton(GameObject button)
    {
        if (gangChooseRedpacketPanel == null)
        {
            gangChooseRedpacketPanel = this.LoadPanel<GangChooseRedpacketPanel>(this.gameObject, GANG_CHOOSEREDPACKET_PREFAB_PATH);
        }
        gangChooseRedpacketPanel.Show(true, 2);
    }

    public GangChooseRedpacketPanel GetGangChooseRedpacketPanel()
    {
        return gangChooseRedpacketPanel;
    }

    public void BackGCAskRedpacketRet(IList<Msg_RedpacketInfo> infosList)
    {
        // When the send tab is active, neither list is rebuilt; only the badges below are updated.
        if (GangButton.value == true)
        {
            UpdateInfoTab_Gang(infosList);
        }
        if (GetButton.value == true)
        {
            UpdateInfoTab_Get(infosList);
        }

        // The badges follow GangManager's flags rather than the list just received.
        NGUITools.SetActive(GangButtonTips, GangManager.Instance.HasGangRedpacket);
        NGUITools.SetActive(GetButtonTips, GangManager.Instance.HasGangPlayerRedpacket);
    }

    public void BackGCSendRedpacketRet()
    {
        // Expects the chooser to exist, which holds when the send was started from one of the two
        // send buttons.
        gangChooseRedpacketPanel.OnClickCloseButton(null);
        SurplusSendTimes.text = GangManager.Instance.GangRedpacketSendTimes + "/" + SendAllTimes;
        // Switching to the get tab also requests a fresh list, so the new packet appears once the
        // reply arrives.
        OnClickGetButton(null);
    }

    //有红包时加载已有红包
    void UpdateInfoTab_Gang(IList<Msg_RedpacketInfo> infos)
    {
        NoRedpacket.SetActive(true);

        // Passing true also finds inactive children, so every old card is removed before the new
        // list is built. Destroy only takes effect at the end of the frame.
        GangRedpacketItem[] components = GangRedpacketTable.transform.GetComponentsInChildren<GangRedpacketItem>(true);
        for (int i = 0; i < components.Length; i++)
        {
            Destroy(components[i].gameObject);
        }

        if (infos.Count == 0)
        {
            NoRedpacket.SetActive(true);
            return;
        }

        for (int i = 0; i < infos.Count;i++ )
        {
            // Only packets whose SenderGuid is 1 go in the gang list; UpdateInfoTab_Get takes all
            // the others.
            if (infos[i].SenderGuid == 1)
            {
                // The empty-list placeholder stays visible until at least one gang packet is
                // added.
                NoRedpacket.SetActive(false);
                gangRedpacketItem = this.LoadPanel<GangRedpacketItem>(GangRedpacketTable.gameObject, GANG_REDPACKETITEM_PREFAB_PATH);
                gangRedpacketItem.Show(infos[i], gameObject);
            }
        }

        // Sorting by child name groups the cards by the "1" and "2" names that
        // GangRedpacketItem.Show assigns.
        GangRedpacketTable.sorted = true;
        GangRedpacketTable.repositionNow = true;
    }

    //获取红包领取记录
    void UpdateInfoTab_Get(IList<Msg_RedpacketInfo> infos)
    {
        // The claim counter is refreshed on every reply, shown as GangRedpacketGetTimes over
        // GetAllTimes.
        SurplusGetTimes.text = GangManager.Instance.GangRedpacketGetTimes + "/" + GetAllTimes;

        GangGetRedpacketItem[] getItems = RightTable.transform.GetComponentsInChildren<GangGetRedpacketItem>(true);
        for (int i = 0; i < getItems.Length; i++)
        {
            Destroy(getItems[i].gameObject);
        }

        GangRedpacketListItem[] listItems = LeftTable.transform.GetComponentsInChildren<GangRedpacketListItem>(true);
        for (int i = 0; i < listItems.Length; i++)
        {
            Destroy(listItems[i].gameObject);
        }

        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].SenderGuid != 1)
            {
                gangGetRedpacketItem = this.LoadPanel<GangGetRedpacketItem>(RightTable.gameObject, GANG_GETREDPACKETITEM_PREFAB_PATH);
                // Names follow list order: index 0 gives "1001" and index 11 gives "10012", and
                // the sorted table orders the items by these names.
                gangGetRedpacketItem.name = "100" + (i + 1).ToString();
                gangGetRedpacketItem.Show(infos[i], gameObject);

                // Adds one history line to the left table for each record in this packet that the
                // local player claimed.
                for (int j = 0; j < infos[i].infosList.Count; j++)
                {
                    if (infos[i].infosList[j].PlayerGuid == PersonControl.Instance.guid)
                    {
                        gangRedpacketListItem = this.LoadPanel<GangRedpacketListItem>(LeftTable.gameObject, GANG_REDPACKETLISTITEM_PREFAB_PATH);
                        gangRedpacketListItem.Show(infos[i].infosList[j].Gottime, infos[i].PlayerName, infos[i].infosList[j].GotNum, infos[i].Moneytype);
                    }
                }
            }
        }

        LeftTable.sorted = true;
        LeftTable.repositionNow = true;
        RightTable.sorted = true;
		RightTable.repositionNow = true;
    }

    /// <summary>
    /// Waits one frame before asking LeftTable to reposition.
    /// </summary>
    IEnumerator LeftTablerep()
    {
        yield return null;
        LeftTable.repositionNow = true;
    }

    /// <summary>
    /// Treats timeStamp as whole seconds. Appending seven zeros multiplies it by 10,000,000, the
    /// number of ticks per second, so "60" becomes 600000000 ticks: one minute past the local-time
    /// epoch, formatted as month/day.
    /// </summary>
    string GetTime(string timeStamp)
    {
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long lTime = long.Parse(timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dtStart.Add(toNow).ToString("M/dd");
    }    
}
