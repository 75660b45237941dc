/*
 * One entry in the flower recommendation list. Init stores a Msg_RankItemInfo, looks up the name,
 * level, icon and send button children, and shows the player's name, level and career portrait.
 * The send button posts a CGGiveFlower for that player to the game server.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;
public class PlayerFlowerItem : PanelBase
{
    const string mName = "Name";
    const string mLv = "Lv";
    const string mIcon = "Icon";
    const string mBtnSend = "Btn";
    
    UIImageButton btnSendFlower;

    UILabel name;
    UILabel lv;
    UITexture icon;

    Msg_RankItemInfo info;

    public void Init(Msg_RankItemInfo info)
    {
        this.info = info;

        name = transform.FindChild(mName).GetComponent<UILabel>();
        lv = transform.FindChild(mLv).GetComponent<UILabel>();
        icon = transform.FindChild(mIcon).GetComponent<UITexture>();
        btnSendFlower = transform.FindChild(mBtnSend).GetComponent<UIImageButton>();

        UIEventListener.Get(btnSendFlower.gameObject).onClick += OnBtnSendFlower;

        name.text = info.Name;
        lv.text = info.Lv + "";

        Texture2D tex = FriendManager.Instance.GetMainTexure(info.CareerId);
        if (tex != null)
        {
            // CareerId is treated as 1-based here, so career 1 uses mPrefabLocaPosition[0]. When
            // no texture is found, the icon keeps its previous texture and position.
            icon.transform.localPosition = FriendManager.Instance.mPrefabLocaPosition[info.CareerId - 1];
            icon.mainTexture = tex;
        }
    }

    void OnBtnSendFlower(GameObject obj)
    {
        // Flower id, count and the guide flag are all fixed at 1. Init must have set info before
        // the button is pressed.
        CGGiveFlower msg = new CGGiveFlower();
        
        msg.PlayerGuid = info.Playerid;
        msg.FlowerId = 1;
        msg.GiveCount = 1;
        
        msg.IsNewPlayerGuide = 1;

        NetManager.Instance.SendToGameServer(msg);
    }
}
