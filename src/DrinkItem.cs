/*
 * One selectable drink in the activity's list. Init pairs two item ids, shows the first item's
 * icon and quality colour, and wires the button. Refresh shows how many of both items the player
 * holds in total and greys the icon at zero. A click asks BonfirePartyManager to drink, using the
 * first id while any of that item remain.
 */
using UnityEngine;
using System;
using SHJXCORE;

public class DrinkItem : MonoBehaviour{
    
    private const string mIcon = "Icon";
    private const string mCount = "Count";
    private const string mQuality = "Quality";

    private Item boundTbl;
    private Item notBoundTbl;

    private UILabel label;

    private UITexture myIcon;
    private UISprite quality;

    /// <summary>
    /// The icon and colour come only from the boundId item; if either id has no item, Refresh and
    /// clicks log an error and stop.
    /// </summary>
    public void Init( int boundId ,int notBoundId)
    {
        myIcon = transform.FindChild(mIcon).GetComponent<UITexture>();
        quality = transform.FindChild(mQuality).GetComponent<UISprite>();
        boundTbl = Config.GetItem(boundId);
        notBoundTbl = Config.GetItem(notBoundId);
        if (boundTbl!=null)
        {
            myIcon.mainTexture = ItemHelper.GetIconTexture(boundTbl);
            quality.color = UIUtility.GetQualityColor(boundTbl.quality);
        }

        label = transform.FindChild(mCount).GetComponent<UILabel>();

        EventDelegate.Add(GetComponent<UIButton>().onClick, OnSelfClick);
        Refresh();
    }

    public void Refresh()
    {
        if(boundTbl ==null || notBoundTbl ==null)
        {
            Logger.LogError("篝火活动 酒类初始化信息错误");
            return;
        }

        int totalCount = ItemHelper.GetItemCount(boundTbl.id) + ItemHelper.GetItemCount(notBoundTbl.id);

        // grayDegree is 0 when either item is held and 1 when neither is.
        if(totalCount >0)
        {
            myIcon.grayDegree = 0;
        }
        else
        {
            myIcon.grayDegree = 1;
        }

        label.text = totalCount.ToString();
    }



    private void OnSelfClick()
    {
        if (boundTbl == null || notBoundTbl == null)
        {
            Logger.LogError("篝火活动 酒类初始化信息错误");
            return;
        }
        int boundCount = ItemHelper.GetItemCount(boundTbl.id);
        int notBoundCount = ItemHelper.GetItemCount(notBoundTbl.id);

        int totalCount = boundCount + notBoundCount;

        if(totalCount <=0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, String.Format(Config.GetDictionary(7636)._CN,boundTbl.name),Color.red,0);
            return;
        }

        // With 0 of the first item and 3 of the second, the request goes out with the second
        // item's id.
        if(boundCount > 0)
        {
            BonfirePartyManager.Instance.AskDrink(boundTbl.id);
        }
        else
        {
            BonfirePartyManager.Instance.AskDrink(notBoundTbl.id);
        }           
    }
}
