/*
 * Renders one gang red packet as a clickable card. Show fills in the amount, the remaining share
 * count and the best recipient from a Msg_RedpacketInfo, and marks the card when the local player
 * appears among the recipients. Clicking opens the lucky rank list for packets that are already
 * claimed or used up; otherwise it sends a claim request through GangModel.
 */
using UnityEngine;
using GameData;
using SHJXCORE;
using SHJXCORE.Utils;

using selnero.message;

public class GangRedpacketItem : PanelBase
{
    const string itemButton = "0_Bg";

    const string money = "1_bg/Money";

    const string amount = "1_bg/Amount";

    const string bestPlayer = "1_bg/BestPlayer";

    const string isFinish = "IsFinish";

    private const string LUCKYRANKPANEL_PREFAB_PATH = "UI/Main/Gang/LuckyRankPanel";
    //金币红包背景图
    private const string GoldBGTexPath = "Textures/Common/banghuiUI04_hongbao_jbhb_03";
    //元宝红包背景图
    private const string IngotBGTexPath = "Textures/Common/banghuiUI04_hongbao_ybhb_03";

    UIButton ItemButton;

    UILabel Money;

    UILabel Amount;

    UILabel BestPlayer;

    GameObject IsFinish;

    LuckyRankPanel luckyRankPanel;

    Msg_RedpacketInfo RedpacketInfo;

    GameObject parentObj;

    public GangRedpacketItem()
    {

    }

    // Use this for initialization
    public override void Init()
    {
        base.Init();

        Money = AddSubObject<UILabel>(money);

        Amount = AddSubObject<UILabel>(amount);

        BestPlayer = AddSubObject<UILabel>(bestPlayer);

        IsFinish = AddSubObject<Transform>(isFinish).gameObject;

        ItemButton = AddSubObject<UIButton>(itemButton);
        UIEventListener.Get(ItemButton.gameObject).onClick = OnClickItemButton;
    }


    public void Show(Msg_RedpacketInfo info, GameObject obj)
    {
        RedpacketInfo = info;
        parentObj = obj;

        // A Moneytype of 100001 gets the gold label and background, and any other value gets the
        // bound-ingot ones. The transform name "1" or "2" lets a name-sorted parent table group
        // the cards by type.
        if (info.Moneytype == 100001)
        {
            Money.text = info.Moneysum + " [sys金币sys]";
            ItemButton.GetComponent<UITexture>().mainTexture = Resources.Load<Texture2D>(GoldBGTexPath);
            transform.name = 1.ToString();
        }
        else
        {
            Money.text = info.Moneysum + " [sys绑定元宝sys]";
            ItemButton.GetComponent<UITexture>().mainTexture = Resources.Load<Texture2D>(IngotBGTexPath);
            transform.name = 2.ToString();
        }
        // Shows shares left over the total: a Splitnum of 10 with an infosCount of 3 gives "7/10",
        // and the text turns red once the count reaches 0.
        Amount.text = (info.Splitnum - info.infosCount) + "/" + info.Splitnum;
        if (info.Splitnum == info.infosCount)
        {
            Amount.color = Color.red;
        }
        if (info.infosList.Count == 0)
        {
			IsFinish.SetActive (false);
        }
        else if (info.infosList.Count == 1)
        {
            BestPlayer.text = info.infosList[0].PlayerName;
            if (info.infosList[0].PlayerGuid == PersonControl.Instance.guid)
            {
                IsFinish.SetActive(true);
            }
        }
        else
        {
            // Picks the record with the largest GotNum. Because the test is >=, a tie goes to the
            // later record, so GotNum values 5, 8, 8 select index 2.
            int Temp = info.infosList[0].GotNum;
            int tag = 0;
            for (int i = 0; i < info.infosList.Count;i++ )
            {
                if (info.infosList[i].GotNum >= Temp)
                {
                    Temp = info.infosList[i].GotNum;
                    tag = i;
                }
                //检查当前记录或最后一条记录是否是自己
                if (info.infosList[i].PlayerGuid == PersonControl.Instance.guid || info.infosList[info.infosList.Count - 1].PlayerGuid == PersonControl.Instance.guid)
                {
                    IsFinish.SetActive(true);
                }
            }
            BestPlayer.text = info.infosList[tag].PlayerName;
        }
	}

    /// <summary>
    /// The marker and share counts come from the last Show call, which has to run before any click.
    /// </summary>
    void OnClickItemButton(GameObject button)
    {
        //已领取或已抢完时，点击后直接显示排行界面
        if (IsFinish.activeSelf || RedpacketInfo.Splitnum == RedpacketInfo.infosCount)
        {
            luckyRankPanel = this.LoadPanel<LuckyRankPanel>(parentObj, LUCKYRANKPANEL_PREFAB_PATH);
            luckyRankPanel.Show(RedpacketInfo);
        }
        //联盟红包未抢完并且未领取时，点击后领取红包
        else
        {
            GangModel.instance.ReqCGRobRedpacket(RedpacketInfo.SenderGuid, RedpacketInfo.Moneytype, RedpacketInfo.Packetid);
        }
    }
}
