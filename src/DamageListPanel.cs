/*
 * Shows a damage ranking, as either a personal or a gang list, with the local player's own line,
 * inside a panel that slides between two positions. UpdateInfo stores the latest GCDamageList and
 * calls Refresh, which grows or reuses a pool of PlayerDamageInfo rows to match the chosen list.
 * The first data received decides whether the person/gang toggles or a plain header are shown, and
 * later data keeps the user's tab choice. The close and open buttons tween the panel and swap
 * which button is visible when the tween ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class DamageListPanel : PanelBase
{
    private const string mClose = "Tags/Close";
    private const string mOpen = "Tags/Open";
    private const string mInfoPanel = "ScrollView/InfoPanel";
    private const string mOtherPlayer = "ScrollView/InfoPanel/Infos/Info/ScrollView/OtherPlayer";
    private const string mMyInfo = "ScrollView/InfoPanel/Infos/Info/MyInfo/Player";
    private const string mScrollView = "ScrollView/InfoPanel/Infos/Info/ScrollView";
    private const string mToggles = "ScrollView/InfoPanel/Toggles";
    private const string mTogglePerson = "ScrollView/InfoPanel/Toggles/Person";
    private const string mToggleGang = "ScrollView/InfoPanel/Toggles/Gang";
    private const string mNormalHead = "ScrollView/InfoPanel/NormalHead";

    /// <summary>
    /// True after the close button is pressed and false after the open button is pressed. It is
    /// flipped at the start of each tween and read in OnTweenPositonFinished.
    /// </summary>
    private bool isClose = false;
    private UIButton btnClose;
    private UIButton btnOpen;
    private Transform info;
    private Transform myInfo;
    private UIGrid damageList;
    private UIPanel panelScroll;
    private Transform toggles;
    private Transform togglePerson;
    private Transform toggleGang;
    private Transform normalHead;

    private Vector3 go = new Vector3(0, 90, 0);
    private Vector3 remove = new Vector3(0, 0, 0);

    private List<Transform> others = new List<Transform>();
    private List<PlayerDamageInfo> damageInfoList = new List<PlayerDamageInfo>();

    private TweenRotation tr;
    /// <summary>
    /// The open state tweens to prePos and the closed state to aimPos.
    /// </summary>
    private Vector3 prePos = new Vector3(336, 72.4f, 0);
    private Vector3 aimPos = new Vector3(570, 72.4f, 0);

    private UILabel myRange;
    private UILabel myDamage;

    private GameObject playerDamagePrefab;

    /// <summary>
    /// Holds the latest data from UpdateInfo. Refresh returns early while it is null, so tab clicks
    /// have no visible effect before the first update.
    /// </summary>
    private GCDamageList myRet;
    /// <summary>
    /// Set for the duration of UpdateInfo's refresh so that tab clicks are ignored while the rows
    /// are filled.
    /// </summary>
    private bool isUpdate = false;
    /// <summary>
    /// Makes Refresh choose the header layout and the starting tab from the first data only.
    /// </summary>
    private bool isFirst = true;
    /// <summary>
    /// 1 shows the personal list and 2 the gang list.
    /// </summary>
    private int showType = 1;

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);
    }

    public override void Init()
    {
        base.Init();

        playerDamagePrefab = Resources.Load("UI/Main/CopyScene/PlayerDamageInfo") as GameObject;
        btnClose = this.AddSubObject<UIButton>(mClose);
        btnOpen = this.AddSubObject<UIButton>(mOpen);

        UIEventListener.Get(btnClose.gameObject).onClick += OnBtnCloseClick;
        UIEventListener.Get(btnOpen.gameObject).onClick += OnBtnOpenClick;

        info = this.AddSubObject<Transform>(mInfoPanel);
        damageList = this.AddSubObject<UIGrid>(mOtherPlayer);
        myInfo = this.AddSubObject<Transform>(mMyInfo);
        panelScroll = this.AddSubObject<UIPanel>(mScrollView);

        myRange = myInfo.FindChild("Rank").GetComponent<UILabel>();
        myDamage = myInfo.FindChild("Damage").GetComponent<UILabel>();

        normalHead = this.AddSubObject<Transform>(mNormalHead);

        tr = info.GetComponent<TweenRotation>();

        toggles = this.AddSubObject<Transform>(mToggles);
        togglePerson = this.AddSubObject<Transform>(mTogglePerson);
        UIEventListener.Get(togglePerson.gameObject).onClick += OnTogglePersonClick;
        toggleGang = this.AddSubObject<Transform>(mToggleGang);
        UIEventListener.Get(toggleGang.gameObject).onClick += OnToggleGangClick;

        // Runs once here with isClose false, which shows the close button and the list and hides
        // the open button.
        OnTweenPositonFinished();
    }

    private void OnTogglePersonClick(GameObject btn)
    {
        if (showType == 1) return;
        if (isUpdate) return;

        showType = 1;
        Refresh();
    }

    private void OnToggleGangClick(GameObject btn)
    {
        if (showType == 2) return;
        if (isUpdate) return;

        showType = 2;
        Refresh();
    }

    private void OnBtnCloseClick(GameObject btn)
    {
        isClose = !isClose;

        TweenPosition tpos = TweenPosition.Begin(info.gameObject, 0.2f, aimPos);

        // The list is hidden as soon as the panel starts moving out, whereas opening shows it only
        // when the tween ends.
        NGUITools.SetActive(panelScroll.gameObject, false);

        // TweenPosition.Begin reuses the tween component on the object, so the callback is added
        // as one-shot to keep handlers from piling up across clicks.
        EventDelegate.Add(tpos.onFinished, OnTweenPositonFinished, true);
    }

    private void OnBtnOpenClick(GameObject btn)
    {
        isClose = !isClose;

        TweenPosition tpos = TweenPosition.Begin(info.gameObject, 0.2f, prePos);

        EventDelegate.Add(tpos.onFinished, OnTweenPositonFinished, true);
    }

    private void OnTweenPositonFinished()
    {
        NGUITools.SetActive(btnClose.gameObject, !isClose);
        NGUITools.SetActive(btnOpen.gameObject, isClose);

        if (!isClose)
        {
            NGUITools.SetActive(panelScroll.gameObject, true);
        }
    }

    public void UpdateInfo(GCDamageList ret)
    {
        try
        {
            isUpdate = true;
            myRet = ret;
            Refresh();
        }
        catch (Exception e)
        {
            Logger.LogError(new object[] { e.ToString() });
        }
    }

    private void Refresh()
    {
        try
        {
            if (myRet == null)
            {
                return;
            }

            if (isFirst)
            {
                // Type 2 data shows the person/gang toggles and starts on the gang tab; type 1
                // data shows the normal header and the personal tab.
                NGUITools.SetActive(toggles.gameObject, myRet.Type == 2);
                NGUITools.SetActive(normalHead.gameObject, myRet.Type == 1);

                if (myRet.Type == 2)
                {
                    showType = 2;
                }
                else
                {
                    showType = 1;
                }
                isFirst = false;
            }

            IList<Msg_DamageInfo> list = null;
            long allDamage = 0;

            if (showType == 1)
            {
                list = myRet.damageListList;
                myRange.text = Config.GetDictionary(3085)._CN;
                allDamage = myRet.MyInfo;
            }
            else if (showType == 2)
            {
                list = myRet.gangDamageListList;
                myRange.text = Config.GetDictionary(3086)._CN;
                allDamage = myRet.MyGangInfo;
            }

            // 如果需要
            if (damageInfoList.Count < list.Count)
            {
                // Rows are created only for the shortfall; for example, 3 rows and 5 entries
                // create 2. A row whose instance lacks PlayerDamageInfo is not added, so the pool
                // can stay shorter than the list.
                for (int i = damageInfoList.Count; i < list.Count; i++)
                {
                    GameObject newPlayerDamageInfoObj = NGUITools.AddChild(damageList.gameObject, playerDamagePrefab);
                    if (newPlayerDamageInfoObj != null)
                    {
                        PlayerDamageInfo playerDamageInfo = newPlayerDamageInfoObj.GetComponent<PlayerDamageInfo>();
                        if (playerDamageInfo != null)
                        {
                            damageInfoList.Add(playerDamageInfo);
                            playerDamageInfo.Init();
                        }
                    }
                }
            }
            else if (damageInfoList.Count > list.Count)
            {
                // When there are more rows than entries, the extra rows are Reset rather than
                // destroyed; for example, 5 rows and 3 entries reset rows 3 and 4.
                for (int i = 0; i < list.Count; i++)
                {
                    damageInfoList[i].Refresh(list[i]);
                }

                for (int i = list.Count; i < damageInfoList.Count; i++)
                {
                    damageInfoList[i].Reset();
                }
            }

            damageList.repositionNow = true;
            damageList.Reposition();

            // Fills rows up to the smaller of the pool size and the entry count.
            for (int i = 0; i < damageInfoList.Count; i++)
            {
                if (i >= list.Count) break;
                damageInfoList[i].Refresh(list[i]);
            }

            // A zero total shows a dash placeholder; any other total is formatted by GetShortNum.
            if (allDamage == 0)
            {
                myDamage.text = "———";
            }
            else
            {
                myDamage.text = Utility.GetShortNum(allDamage) + string.Empty;
            }

            // Clearing this lets the tab toggles respond again once the rows are filled.
            isUpdate = false;
        }
        catch (Exception e)
        {
            Logger.LogError(new object[] { e.ToString() });
        }
    }
}
