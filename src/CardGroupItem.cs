/*
 * Draws one deck-type tab in CardGroupPanel's left column. The label shows either the active/total
 * count or a level requirement, and a tip marker appears when some group of this type can be
 * activated. Turning the toggle on reloads the right-hand list for this type through RefreshCur.
 * If the player is below the type's open level, it instead shows a tip and reselects the tab of
 * CardManager's current target type.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

public class CardGroupItem : PanelBase
{
    private UIToggle toggle;
    private UISprite tip;
    private int curType;
    private string name;
    private string mName = "Label";
    private string mTip = "Tip";

    public override void Init()
    {
        AddSubObject<UILabel>(mName);
        toggle = transform.GetComponent<UIToggle>();
        EventDelegate.Add(toggle.onChange, OnToggleChange);
        tip = AddSubObject<UISprite>(mTip);
        ShowTip(false);
    }

    public void SetInfo(int type, string name)
    {
        curType = type;
        this.name = name;
        RefreshNum();
    }

    public void RefreshNum()
    {
        CardPanel panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
        if (panel == null)
        {
            return;
        }
        // Reads the groups bucketed by CardGroupPanel.InitItems, so that method must have built
        // the bucket for curType.
        List<Msg_CardGroupItem> list = panel.groupPanel.getItemsByType(curType);
        int num = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Status == (int)State.Active)
            {
                num++;
            }
        }
        string text = name;
        // A locked type shows the formatted level requirement. An open type shows counts, e.g.
        // "Name(3/5)" for 3 active groups out of 5.
        if (PersonControl.Instance.level < CardManager.Instance.openLv[curType - 1])
        {
            text += "(" + string.Format(Config.GetDictionary(9711)._CN, CardManager.Instance.openLv[curType - 1]) + ")";
        }
        else
        {
            text += "(" + num + "/" + list.Count + ")";
        }
        FindSubObject<UILabel>(mName).text = text;        
    }

    public void Chose()
    {
        toggle.value = true;
    }

    void OnToggleChange()
    {
        if (toggle.value)
        {
            CardPanel panel = null;
            if (PersonControl.Instance.level < CardManager.Instance.openLv[curType - 1])
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301818)._CN, name), Color.red, 0);
                panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
                if (panel != null)
                {
                    // Selects the tab of the current target type again, which moves the toggle
                    // away from this locked tab.
                    panel.groupPanel.ChoseItem(CardManager.Instance.curTargetGroupType);
                }
                return;
            }

            panel = UIControl.GetPanel(Panels.CardPanel) as CardPanel;
            if (panel != null && panel.groupPanel != null)
            {
                panel.groupPanel.RefreshCur(curType);
            }
        }
    }

    public void ShowTip(bool bShow)
    {
        // Before Init assigns tip, this call does nothing, so ShowTip is safe to call on an
        // uninitialized tab.
        if (null == tip)
        {
            return;
        }
        tip.gameObject.SetActive(bShow);
    }

    public void ShowTip()
    {
        // Asks CardManager whether any group of this tab's type can be activated and shows or
        // hides the marker to match.
        bool res = CardManager.Instance.HaveCardGroupCanActive(curType);
        ShowTip(res);
    }
}
