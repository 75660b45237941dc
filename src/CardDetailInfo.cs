/*
 * Fills the detail popup for one card: its half-body texture, name with owned count, acquisition
 * text, description and type sprite. It also lists the card groups the card belongs to, along with
 * how many of them are active. SetInfo resolves the card config and looks up each group id from
 * the card's aimGroup in CardManager.cardGroupItems. It then sorts those groups and lays them out
 * in a reusable pool of CardGroupInfo rows. Init must run first, because it registers every
 * sub-object that SetInfo finds and loads the row prefab.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using selnero.message;
using SHJXCORE;

public class CardDetailInfo : PanelBase
{
    private string mIcon = "SpecialShopCell/Icon";
    private string mName = "SpecialShopCell/Name";
    private string mType = "SpecialShopCell/Type";
    private string mApproach = "Labels/Way";
    private string mDesc = "Labels/DesCribe";
    private string mPercent = "Labels/Percent";
    private string mGrid = "ScrollView/Grid";
    private string mScrollView = "ScrollView";
    private string mBtnResolve = "Btn";
    private string mBg = "Other/Bg";
    /// <summary>
    /// Vertical spacing between group rows in local units. Row i sits at y*i, so the third row (i =
    /// 2) is placed at -160.
    /// </summary>
    private float y = -80;

    private CardBase myCard;
    private GameObject prefab;
    private Msg_CardItem item;

    /// <summary>
    /// Row pool kept across SetInfo calls. Rows beyond the current group count are hidden, not
    /// destroyed, and are reused by the next card shown.
    /// </summary>
    private List<CardGroupInfo> list = new List<CardGroupInfo>();

    public override void Init()
    {
        AddSubObject<UITexture>(mIcon);
        AddSubObject<UILabel>(mName);
        AddSubObject<UILabel>(mApproach);
        AddSubObject<UILabel>(mDesc);
        AddSubObject<UILabel>(mPercent);
        AddSubObject<UISprite>(mType);
        AddSubObject<Transform>(mGrid);
        AddSubObject<UIScrollView>(mScrollView);
        Transform bg = AddSubObject<Transform>(mBg);
        UIEventListener.Get(bg.gameObject).onClick += OnBgClick;
        UIButton btnResolve = AddSubObject<UIButton>(mBtnResolve);
        EventDelegate.Add(btnResolve.onClick, OnBtnResolveClick);

        prefab = Resources.Load(CardManager.Instance.groupDetailItemPath) as GameObject;
    }

    public void SetInfo(Msg_CardItem item)
    {
        this.item = item;
        myCard = Config.GetCardBase(item.Id);
        FindSubObject<UITexture>(mIcon).mainTexture = SingletonObject<ResourceManager>.Instance.LoadResourceSync<Texture>(myCard.halfBodyIcon);
        // A card with zero copies is drawn fully gray, and any positive count draws it in normal
        // color.
        FindSubObject<UITexture>(mIcon).grayDegree = item.Num > 0 ? 0 : 1;
        FindSubObject<UILabel>(mName).text = myCard.name + "x" + item.Num;
        FindSubObject<UILabel>(mApproach).text = myCard.approach;
        FindSubObject<UILabel>(mDesc).text = myCard.describe;
        // cardType is 1-based here, so type 1 uses entry 0 of cardTypeBgNames.
        FindSubObject<UISprite>(mType).spriteName = CardManager.Instance.cardTypeBgNames[myCard.cardType - 1];
        Transform grid = FindSubObject<Transform>(mGrid);
        UIScrollView scrollView = FindSubObject<UIScrollView>(mScrollView);
        List<Msg_CardGroupItem> items = new List<Msg_CardGroupItem>();
        // aimGroup is a comma list of group ids; empty entries are skipped, int.Parse throws on a
        // non-numeric entry, and ids with no matching group are dropped.
        string[] groups = myCard.aimGroup.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < groups.Length; i++)
        {
            for (int j = 0; j < CardManager.Instance.cardGroupItems.Count; j++)
            {
                // The first group with a matching id is taken and the inner search stops. Each
                // group id therefore adds at most one row.
                if (CardManager.Instance.cardGroupItems[j].Id == int.Parse(groups[i]))
                {
                    items.Add(CardManager.Instance.cardGroupItems[j]);
                    break;
                }
            }
        }
        //排序
        items.Sort((Msg_CardGroupItem a, Msg_CardGroupItem b) =>
        {
            // Sorts by Status in descending order, so groups with the larger Status value are
            // listed first.
            return b.Status.CompareTo(a.Status);
        });

        // Counts the groups whose Status is Active. The label at the end shows this as
        // active/total.
        int resultNum = 0;
        // When the pool already has enough rows, the first items.Count rows are reused and the
        // rest hidden. Otherwise every pooled row is refilled and the shortfall is instantiated.
        // For example, with 5 groups and 3 pooled rows, rows 0 to 2 are reused and two new rows
        // are created at y -240 and -320.
        if (items.Count <= list.Count)
        {
            for (int i = 0; i < items.Count; i++)
            {
                NGUITools.SetActive(list[i].gameObject, true);
                if (items[i].Status == (int)State.Active)
                {
                    resultNum++;
                }
                list[i].SetInfo(items[i]);
                list[i].transform.localPosition = new Vector3(0, y * i, 0);
            }
            for (int i = items.Count; i < list.Count; i++)
            {
                NGUITools.SetActive(list[i].gameObject, false);
            }
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                NGUITools.SetActive(list[i].gameObject, true);
                if (items[i].Status == (int)State.Active)
                {
                    resultNum++;
                }
                list[i].SetInfo(items[i]);
                list[i].transform.localPosition = new Vector3(0, y * i, 0);
            }
            for (int i = list.Count; i < items.Count; i++)
            {
                // A new row gets Init before SetInfo, because SetInfo finds labels that Init
                // registers. Rows are added to the pool so the next card can reuse them.
                GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
                if (go != null)
                {
                    CardGroupInfo info = go.GetComponent<CardGroupInfo>();
                    info.Init();
                    info.SetInfo(items[i]);
                    info.transform.localPosition = new Vector3(0, y * i, 0);
                    list.Add(info);
                }
                if (items[i].Status == (int)State.Active)
                {
                    resultNum++;
                }
            }
        }
        //重置滑动条
        scrollView.ResetPosition();
        // For example, 2 active groups out of 5 shows "2/5".
        FindSubObject<UILabel>(mPercent).text = resultNum + "/" + items.Count;
    }

    /// <summary>
    /// Rewrites only the name label, reading Num from the same Msg_CardItem object stored by
    /// SetInfo. SetInfo must have run before this is called.
    /// </summary>
    public void RefreshNum()
    {
        FindSubObject<UILabel>(mName).text = myCard.name + "x" + item.Num;
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    private void OnBgClick(GameObject obj)
    {
        // Clicking the background closes the popup.
        Hide(true);
    }

    private void OnBtnResolveClick()
    {
        // When no copies can be resolved, a red tip is shown and the resolve view is not opened.
        int num = CardManager.Instance.getResolveNum(myCard.id);
        if (num <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(301824)._CN, Color.red, 0);     
            return;
        }

        CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
        if (panel != null)
        {
            panel.ShowResolvePanel(0, myCard.id, 0);
        }
    }
}
