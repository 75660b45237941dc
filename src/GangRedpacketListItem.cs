/*
 * Formats one line of the player's red packet claim history and names its transform so that newer
 * entries sort first.
 */
using UnityEngine;
using GameData;
using SHJXCORE;
using SHJXCORE.Utils;
using System;

public class GangRedpacketListItem : PanelBase
{
    const string label = "Label";

    UILabel Label;

    public GangRedpacketListItem()
    {

    }

    // Use this for initialization
    public override void Init()
    {
        base.Init();

        Label = AddSubObject<UILabel>(label);
    }

    public void Show(long date, string name, int num, int type)
    {
        string ten = null;
        if (type == 100001)
        {
            ten = "[sys金币sys]";
        }
        else
        {
            ten = "[sys绑定元宝sys]";
        }
        string format = "M" + Config.GetDictionary(7511)._CN + "dd" + Config.GetDictionary(7513)._CN + " HH:mm:ss";
        // date is in milliseconds, and integer division drops the remainder, so a value of 1500
        // adds 1 second to BeginDateTime.
        Label.text = TickCountUtil.BeginDateTime.AddSeconds(date / 1000).ToString(format) + String.Format(Config.GetDictionary(522409)._CN, name, num, ten);
        // A larger date gives a smaller name: 2000 gives 9999999998000, so ordering by name puts
        // later claims first.
        transform.name = (10000000000000 - date).ToString();
    }
}
