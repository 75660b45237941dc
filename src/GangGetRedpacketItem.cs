/*
 * Shows one entry in the gang red-packet list and decides whether it can still be grabbed. Init
 * binds the icon, labels, grab button and status markers; Show then fills them from a
 * Msg_RedpacketInfo and picks the state. Show must run before any click, because both handlers
 * read RedpacketInfo and parentObj. The grab click checks that shares remain and that the player
 * still has grab times before sending a rob request. The background click, which Show enables once
 * the packet is claimed or exhausted, opens a LuckyRankPanel under parentObj.
 */
using UnityEngine;
using selnero.message;

public class GangGetRedpacketItem : PanelBase
{
    private const string icon = "Icon";
    private const string playerName = "name";
    private const string count = "Count";
    private const string getRedButton = "GetBtn";
    private const string alreadyGet = "AlreadyGet";
    private const string selfButton = "bg";
    private const string isOverObj = "IsOver";
    /// <summary>
    /// Sprite names for the four icon variants that Show chooses from.
    /// </summary>
    private const string icon_1 = "banghuiUI04_hongbao_jbhbx2_04";
    private const string icon_2 = "banghuiUI04_hongbao_jbhbx1_04";
    private const string icon_3 = "banghuiUI04_hongbao_ybhbx1_04";
    private const string icon_4 = "banghuiUI04_hongbao_ybhbx2_04";

    private const string LUCKYRANKPANEL_PREFAB_PATH = "UI/Main/Gang/LuckyRankPanel";

    private UISprite Icon;
    private UILabel PlayerName;
    private UILabel Count;
    private UIButton GetRedButton;
    private GameObject AlreadyGet;
    private GameObject SelfButton;
    private GameObject IsOverObj;

    private Msg_RedpacketInfo RedpacketInfo;
    private LuckyRankPanel luckyRankPanel;
    /// <summary>
    /// The object the ranking panel is loaded under, as passed to Show.
    /// </summary>
    private GameObject parentObj;
    public override void Init()
    {
        try
        {
            base.Init();
            Icon = AddSubObject<UISprite>(icon);
            PlayerName = AddSubObject<UILabel>(playerName);
            Count = AddSubObject<UILabel>(count);
            GetRedButton = AddSubObject<UIButton>(getRedButton);
            UIEventListener.Get(GetRedButton.gameObject).onClick = OnClickGetRedButton;

            IsOverObj = AddSubObject<Transform>(isOverObj).gameObject;
            AlreadyGet = AddSubObject<Transform>(alreadyGet).gameObject;
            SelfButton = AddSubObject<Transform>(selfButton).gameObject;
            // The background only reacts once Show enables its BoxCollider.
            UIEventListener.Get(SelfButton).onClick = OnClickAlreadyGetRedButton;
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.error);
        }
    }

    /// <summary>
    /// go:该ui的父物体
    /// </summary>
    /// <param name="infos"></param>
    /// <param name="go"></param>
    public void Show(Msg_RedpacketInfo infos, GameObject go)
    {
        RedpacketInfo = infos;
        parentObj = go;
        // Money type 100001 or 100003 picks a sprite pair, and a Splitnum of 10 picks the first
        // sprite of the pair; any other money type leaves the sprite unchanged.
        switch (RedpacketInfo.Moneytype)
        {
            case 100001:
                if (RedpacketInfo.Splitnum == 10)
                {
                    Icon.spriteName = icon_1;
                }
                else
                {
                    Icon.spriteName = icon_2;
                }
                break;
            case 100003:
                if (RedpacketInfo.Splitnum == 10)
                {
                    Icon.spriteName = icon_3;
                }
                else
                {
                    Icon.spriteName = icon_4;
                }
                break;
        }
        PlayerName.text = RedpacketInfo.PlayerName;
        // Shows remaining shares over the total; for example Splitnum 10 with infosCount 3 gives
        // "7/10".
        Count.text = (RedpacketInfo.Splitnum - RedpacketInfo.infosCount) + "/" + RedpacketInfo.Splitnum;

        for (int i = 0; i < infos.infosList.Count; i++)
        {
            // If the local player's guid is in the claim list, the claimed marker replaces the
            // grab button.
            if (infos.infosList[i].PlayerGuid == PersonControl.Instance.guid)
            {
                AlreadyGet.SetActive(true);
                GetRedButton.gameObject.SetActive(false);
                SelfButton.GetComponent<BoxCollider>().enabled = true;
                // Adds 5000 to the object's numeric name, so "3" becomes "5003"; a name that is
                // not an integer makes int.Parse throw a FormatException, which is not caught
                // here.
                transform.name = (int.Parse(transform.name) + 5000).ToString();
                // Returning here means the claimed state takes precedence over the exhausted
                // marker.
                return;
            }
        }
        // Every share is taken, so the exhausted marker shows and the background opens the
        // ranking.
        if (RedpacketInfo.Splitnum == RedpacketInfo.infosCount)
        {
            IsOverObj.SetActive(true);
            SelfButton.GetComponent<BoxCollider>().enabled = true;
            GetRedButton.gameObject.SetActive(false);
        }
    }

    //抢红包
    private void OnClickGetRedButton(GameObject button)
    {
        // The packet may have run out since Show ran; in that case the ranking opens instead of a
        // request being sent.
        if (RedpacketInfo.Splitnum == RedpacketInfo.infosCount)
        {
            OnClickAlreadyGetRedButton(null);
            return;
        }
        // A grab count of zero or below blocks the request with a red tip.
        if (GangManager.Instance.GangRedpacketGetTimes <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522404)._CN, Color.red);
            return;
        }

        GangModel.instance.ReqCGRobRedpacket(RedpacketInfo.SenderGuid, RedpacketInfo.Moneytype, RedpacketInfo.Packetid);
    }

    //已抢红包
    private void OnClickAlreadyGetRedButton(GameObject button)
    {
        // A ranking panel is loaded under parentObj on every click and filled from the same packet
        // data.
        luckyRankPanel = LoadPanel<LuckyRankPanel>(parentObj, LUCKYRANKPANEL_PREFAB_PATH);
        luckyRankPanel.Show(RedpacketInfo);
    }
}
