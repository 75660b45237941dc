/*
 * Shows recommended players, each with a flower-sending item, plus the main player's count of item
 * 710001. Init caches the child widgets, collects one PlayerFlowerItem per child of the Players
 * node and wires the close button. InitPlayers then fills those items from a server reply. While
 * the panel is enabled, it re-reads the count whenever main player data changes. Showing the panel
 * calls UIUtility.SwitchUI(false, false), and unloading it calls SwitchUI(true, false).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using selnero.message;

public class FlowerRecommendPanel : PanelBase
{
    const string mBg = "BG/Bg";
    const string mExoAlphaTween = "ExoInfo";
    const string mBtnClose = "ExoInfo/Close";
    const string mPlayers = "ExoInfo/Players";
    const string mInfo = "ExoInfo/Info/MyInfo";

    const float rightBarBeginX = 12f;
    const float rightBarEndX = 400f;

    UITexture bgMain;
    TweenAlpha alphaTween;
    UIButton closeBtn;
    Transform players;
    UILabel myInfo;

    List<PlayerFlowerItem> playerList = new List<PlayerFlowerItem>();

    public override void Init()
    {
        base.Init();

        bgMain = AddSubObject<UITexture>(mBg);
        myInfo = AddSubObject<UILabel>(mInfo);
        alphaTween = AddSubObject<TweenAlpha>(mExoAlphaTween);
        // The tween is disabled here so it does not run when the panel loads.
        alphaTween.enabled = false;
        closeBtn = AddSubObject<UIButton>(mBtnClose);
        players = AddSubObject<Transform>(mPlayers);

        // Each child of Players is expected to carry a PlayerFlowerItem. Hierarchy order decides
        // which reply entry each item later receives.
        for (int i = 0; i < players.childCount; i++)
        {
            playerList.Add(players.GetChild(i).GetComponent<PlayerFlowerItem>());
        }

        EventDelegate.Add(closeBtn.onClick, OnBtnCloseClick);
        UpdateMyInfo();
    }

    void Enable()
    {
        // Paired with the unsubscribe in OnDisable so that a disabled panel stops updating the
        // label.
        AttrUtility.OnMainPlayerDataChanged += UpdateMyInfo;
    }

    void OnEnable()
    {
        Enable();
    }

    void OnDisable()
    {
        AttrUtility.OnMainPlayerDataChanged -= UpdateMyInfo;
    }

    public override void Show(bool active)
    {
        base.Show(active);
        UIUtility.SwitchUI(false, false);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
        UIUtility.SwitchUI(true, false);
    }

    /// <summary>
    /// Items beyond the reply's entries are hidden. For example, with 5 items and 3 entries, items
    /// 0 to 2 are filled and items 3 and 4 are deactivated. Entries beyond the item count are
    /// dropped, and filled items are not reactivated here.
    /// </summary>
    public void InitPlayers(GCGetFlowerRecommendListRet ret)
    {
        if (ret == null)
        {
            return;
        }

        IList<Msg_RankItemInfo> list = ret.playerListList;

        for (int i = 0; i < playerList.Count; i++)
        {
            PlayerFlowerItem item = playerList[i];

            if (i < list.Count)
            {
                item.Init(list[i]);
            }
            else
            {
                NGUITools.SetActive(item.gameObject, false);
            }
        }
    }

    void OnBtnCloseClick()
    {
        UnLoad(Panels.FlowerRecommendPanel);
    }

    public void UpdateMyInfo()
    {
        // Appending an empty string turns the shortened number into the label text.
        myInfo.text = Utility.GetShortNumOne(ItemHelper.GetItemCount(710001, true)) + "";
    }
}
