/*
 * Runs the card-group screen: a left column of deck-type tabs, a right scroll list of the groups
 * of the selected type, and a label summing that type's attributes. On the first Show, InitItems
 * buckets CardManager.cardGroupItems by deck type into dic, creates one tab per type and selects
 * the tab for curTargetGroupType. Selecting a tab calls RefreshCur, which sorts the type's groups,
 * fills a reusable row pool and scrolls to curTargetGroupId when one is set. Later Shows rebuild
 * only when another panel has set refresh.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using selnero.message;

public class CardGroupPanel : PanelBase
{
    private string leftGridPath = "Left/ScrollView/Grid";
    private string rightGridPath = "Right/ScrollView/Grid";
    private string scrollViewPath = "Right/ScrollView";
    private string barPath = "Right/Bar";
    private string attrLabelPath = "Info";
    private GameObject typeGroupPrefab;
    private GameObject infoItemPrefab;
    /// <summary>
    /// Row spacing for the right list, so row i sits at y*i; for example, row 2 is at -296.
    /// </summary>
    private float y = -148;

    private List<CardGroupItem> leftItems = new List<CardGroupItem>();
    private List<CardGroupExoItem> curItems = new List<CardGroupExoItem>();
    private Dictionary<int, List<Msg_CardGroupItem>> dic = new Dictionary<int, List<Msg_CardGroupItem>>();
    private int lastGroupType;
    private int curNum;

    /// <summary>
    /// Makes the first Show build the tabs exactly once. Any later Show relies on refresh instead.
    /// </summary>
    private bool isFirst = true;

    /// <summary>
    /// Set by callers such as CardGroupInfo before calling Show, and cleared by Show once it has
    /// refreshed.
    /// </summary>
    public bool refresh { get; set; }

    public override void Init()
    {
        base.Init();
        AddSubObject<UITable>(leftGridPath);
        AddSubObject<Transform>(rightGridPath);
        AddSubObject<UIScrollView>(scrollViewPath);
        AddSubObject<UILabel>(attrLabelPath);
        AddSubObject<UISlider>(barPath);
        typeGroupPrefab = Resources.Load(CardManager.Instance.cardGroupTypeItemPath) as GameObject;
        infoItemPrefab = Resources.Load(CardManager.Instance.cardGroupExoItemPath) as GameObject;
        refresh = false;
    }

    public void InitItems()
    {
        UITable tableLeft = FindSubObject<UITable>(leftGridPath);
        Constant typesStr = Config.GetConstant("card_group_type");
        if (typesStr == null)
        {
            return;
        }
        // constant1 holds the tab names separated by commas, one per deck type.
        string[] typeNames = typesStr.constant1.Split(new char[] { ',' });

        for (int i = 0; i < CardManager.Instance.cardGroupItems.Count; i++)
        {
            CardDeck deck = Config.GetCardDeck(CardManager.Instance.cardGroupItems[i].Id);
            // Groups are bucketed by their deck's deckType, keeping the order of cardGroupItems
            // within each bucket.
            if (dic.ContainsKey(deck.deckType))
            {
                dic[deck.deckType].Add(CardManager.Instance.cardGroupItems[i]);
            }
            else
            {
                List<Msg_CardGroupItem> items = new List<Msg_CardGroupItem>();
                items.Add(CardManager.Instance.cardGroupItems[i]);
                dic.Add(deck.deckType, items);
            }
        }

        // Tab i pairs key i with typeNames[i]. ChoseItem later indexes leftItems by type - 1, so
        // tab i is expected to be deck type i + 1.
        List<int> keys = new List<int>(dic.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            GameObject go = NGUITools.AddChild(tableLeft.gameObject, typeGroupPrefab);
            if (go != null)
            {
                CardGroupItem item = go.GetComponent<CardGroupItem>();
                item.Init();
                item.SetInfo(keys[i], typeNames[i]);
                leftItems.Add(item);
            }
        }
        tableLeft.repositionNow = true;
        tableLeft.Reposition();
        RefreshGroupItemTip();
    }

    public void RefreshGroupItemTip()
    {
        UITable table = FindSubObject<UITable>(leftGridPath);
        // Walks the table's children rather than leftItems, and skips any child without a
        // CardGroupItem.
        for (int i = 0; i < table.gameObject.transform.childCount; i++)
        {
            GameObject go = table.gameObject.transform.GetChild(i).gameObject;
            CardGroupItem item = go.GetComponent<CardGroupItem>();
            if (null == item)
            {
                continue;
            }

            item.ShowTip();
        }
    }

    public List<Msg_CardGroupItem> getItemsByType(int type)
    {
        // The dictionary indexer throws KeyNotFoundException for a type that has no groups.
        return dic[type];
    }

    public void RefreshCur(int type)
    {
        Transform rightGrid = FindSubObject<Transform>(rightGridPath);
        UIScrollView scrollView = FindSubObject<UIScrollView>(scrollViewPath);
        // The type is recorded both as the global target and as lastGroupType, which Show compares
        // to choose between refreshing in place and switching tabs.
        CardManager.Instance.curTargetGroupType = type;
        lastGroupType = CardManager.Instance.curTargetGroupType;
        List<Msg_CardGroupItem> items = dic[CardManager.Instance.curTargetGroupType];
        if (items == null)
        {
            return;
        }
        // Sorts the bucket in place by ascending Status and then ascending Id, so the order
        // persists in dic.
        items.Sort(CardGroupCampare);
        curNum = items.Count;
        // Uses the same pooling as the card detail list: rows are reused, hidden when surplus, and
        // new ones instantiated only for the shortfall.
        if (items.Count <= curItems.Count)
        {
            for (int i = 0; i < items.Count; i++)
            {
                NGUITools.SetActive(curItems[i].gameObject, true);
                curItems[i].SetInfo(items[i]);
                curItems[i].transform.localPosition = new Vector3(0, y * i, 0);
            }
            for (int i = items.Count; i < curItems.Count; i++)
            {
                NGUITools.SetActive(curItems[i].gameObject, false);
            }
        }
        else
        {
            for (int i = 0; i < curItems.Count; i++)
            {
                NGUITools.SetActive(curItems[i].gameObject, true);
                curItems[i].SetInfo(items[i]);
                curItems[i].transform.localPosition = new Vector3(0, y * i, 0);
            }
            for (int i = curItems.Count; i < items.Count; i++)
            {
                GameObject go = NGUITools.AddChild(rightGrid.gameObject, infoItemPrefab);
                if (go != null)
                {
                    CardGroupExoItem newItem = go.GetComponent<CardGroupExoItem>();
                    newItem.Init();
                    newItem.SetInfo(items[i]);
                    newItem.transform.localPosition = new Vector3(0, y * i, 0);
                    curItems.Add(newItem);
                }
            }
        }

        // A target id of 0 means no target, so the list scrolls to the top. Otherwise the slider
        // moves to index / count; a target at index 3 of 10 groups gives 0.3, and an id not found
        // gives 0.
        if (CardManager.Instance.curTargetGroupId == 0)
        {
            scrollView.SetDragAmount(0, 0, false);
        }
        else
        {
            int j = 0;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Id == CardManager.Instance.curTargetGroupId)
                {
                    j = i;
                    break;
                }
            }
            // Clears the target so later refreshes of this type do not jump back to it.
            CardManager.Instance.curTargetGroupId = 0;
            StartCoroutine(sliderToAimId((float)j / (float)items.Count));
        }

        UILabel attrLabel = FindSubObject<UILabel>(attrLabelPath);
        // Builds one label line per attribute key from the summed attributes of this type's
        // groups.
        Dictionary<int, CardAttr > attrDic = CardManager.Instance.calAttrDic(items);
        string attrStr = string.Empty;
        List<int> keys = new List<int>(attrDic.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            attrStr += CardManager.Instance._AddAttrPanelValue(keys[i], attrDic[keys[i]].attrType, attrDic[keys[i]].attrValue) + "\n";
        }
        attrLabel.text = attrStr;
    }

    IEnumerator sliderToAimId(float value)
    {
        // Waits two frames before moving the slider, after the rows placed by RefreshCur have gone
        // through those frame updates.
        yield return null;
        yield return null;
        UISlider slider = FindSubObject<UISlider>(barPath);
        slider.value = value;
    }

    /// <summary>
    /// Compares by Status and then by Id. When statuses tie and either deck config is missing, the
    /// pair counts as equal.
    /// </summary>
    int CardGroupCampare(Msg_CardGroupItem a, Msg_CardGroupItem b)
    {
        if(a.Status > b.Status)
        {
            return 1;    
        }
        else if(a.Status < b.Status)
        {
            return -1;
        }

        CardDeck a1 = Config.GetCardDeck(a.Id);
        CardDeck b1 = Config.GetCardDeck(b.Id);

        if(a1 == null || b1 == null)
        {
            return 0;
        }

        if(a.Id > b.Id)
        {
            return 1;
        }
        else if (a.Id < b.Id)
        {
            return -1;
        }
        return 0;
    }

    public void RefreshLeftItems()
    {
        for (int i = 0; i < leftItems.Count; i++)
        {
            leftItems[i].RefreshNum();
        }
    }

    public override void Show(bool active)
    {
        base.Show(active);

        if (isFirst)
        {
            isFirst = false;
            InitItems();
            ChoseItem(CardManager.Instance.curTargetGroupType);
        }
        else
        {
            if (refresh)
            {
                refresh = false;
                RefreshLeftItems();
                // For the same type, the rows are rebuilt directly. For a different type,
                // selecting its tab fires the toggle handler, which calls RefreshCur.
                if (lastGroupType == CardManager.Instance.curTargetGroupType)
                {
                    RefreshCur(lastGroupType);
                }
                else
                {
                    ChoseItem(CardManager.Instance.curTargetGroupType);
                } 
            }
        }
    }

    public void ChoseItem(int type)
    {
        // Deck types are 1-based, so type 1 selects leftItems[0].
        leftItems[type - 1].Chose();
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }
}
