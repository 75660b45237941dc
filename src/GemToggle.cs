/*
 * Shows one equipment position in the gem panel's list. Init reads the position from the object's
 * name, copies that position's five body gem entries from GemManager, finds its child widgets and
 * draws itself. UpdateInfo redraws the equipment name, icon, quality colour and gem icons, and
 * RefreshToggle highlights the entry when it is the current position. A click reports the position
 * to the GemPanel given in Init.
 */
using UnityEngine;
using SHJXCORE;
using System.Collections.Generic;

public class GemToggle : MonoBehaviour
{
    private const string mName = "Name";
    private const string mIcon = "Icon";
    private const string mGems = "Gems";

    private const string mQuality = "Icon/Quality";

    private const string mBg = "text";
    private const string mFg = "Fg";
    private const string mTip = "Tip";
    private UISprite Tip;
    private UILabel name;
    private UITexture icon;
    private UISprite quality;
    private GemPanel myParent;
    private int pos;
    private ItemData data;
    private UISprite fg;
    private UILabel bg;
    private UITexture[] gems = new UITexture[6];
    private List<ItemData> gemList = new List<ItemData>();

    public void Init(ItemData data, GemPanel parent)
    {
        this.data = data;
        this.myParent = parent;
        // A name that is not a number leaves pos at 0.
        int.TryParse(gameObject.name, out pos);

        // Uses the same flat layout as GemPanel: an object named "2" copies entries 11 to 15.
        int mPos = pos * 5 + 1;

        gemList.Clear();
        for (int i = mPos; i < mPos + 5; i++)
        {
            if (i >= mPos + 5)
                break;
            gemList.Add(GemManager.Instance.BodyGemList[i]);
        }

        bg = transform.FindChild(mBg).GetComponent<UILabel>();
        if (bg != null)
        {
            bg.text = EquipDataModle.Instance.equipInlay[pos];
        }

        fg = transform.FindChild(mFg).GetComponent<UISprite>();

        //嵌入的提示界面
        Tip = transform.FindChild(mTip).GetComponent<UISprite>();

        name = transform.FindChild(mName).GetComponent<UILabel>();
        icon = transform.FindChild(mIcon).GetComponent<UITexture>();
        quality = transform.FindChild(mQuality).GetComponent<UISprite>();

        Transform t = transform.FindChild(mGems);
        for (int i = 0; i < t.childCount; i++)
        {
            gems[i] = t.GetChild(i).GetComponent<UITexture>();
        }
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        // Whether the tip marker shows comes from GemManager for this position.
        bool flag = GemManager.Instance.IsGemInTipActive(pos);
        Tip.gameObject.SetActive(flag);

        //如果是空就是那个
        if (data == null)
        {
            // With no equipment, a placeholder name is shown, the icon is hidden and the quality
            // frame turns white.
            name.text = Config.GetDictionary(522808)._CN;
            icon.mainTexture = null;
            NGUITools.SetActive(icon.gameObject, false);

            quality.color = Color.white;
        }
        else
        {
            NGUITools.SetActive(icon.gameObject, true);

            Item item = Config.GetItem(data.templateId);
            if (item != null)
            {
                // The name is coloured by quality and followed by the item level in brackets.
                name.text = UIUtility.GetEncodeColor(item.quality) + item.name + "(" + string.Format(Config.GetDictionary(3082)._CN, item.level) + ")";
                icon.mainTexture = ItemHelper.GetIconTexture(item);
                quality.color = UIUtility.GetQualityColor(item.quality);
            }
        }

        //装备上宝石
        int i;
        int count = 0;
        // Filled gems are packed to the front, so gems in slots 1 and 3 show in icons 0 and 1.
        // There are six icons for five slots, so icon 5 is always hidden.
        for (i = 0; i < gems.Length; i++)
        {
            if (i < gemList.Count)
            {
                if (gemList[i] == null)
                    continue;
                if (gemList[i].itemId == 0)
                    continue;
                Item item = Config.GetItem(gemList[i].templateId);
                if (item == null)
                    continue;

                NGUITools.SetActive(gems[count].gameObject, true);

                gems[count].mainTexture = ItemHelper.GetIconTexture(item);
                ++count;
            }
            else
            {
                NGUITools.SetActive(gems[i].gameObject, false);
            }
        }

        // Icons from count onward lose their textures, so no earlier gem icon stays visible.
        if (count < gems.Length)
        {
            for (i = count; i < gems.Length; i++)
            {
                gems[i].mainTexture = null;
            }
        }
    }

    /// <summary>
    /// Called by NGUI when this object is clicked; it forwards the position to the panel.
    /// </summary>
    private void OnClick()
    {
        if (myParent != null)
        {
            myParent.OnGemToggleClick(pos);
        }
    }

    /// <summary>
    /// Only the toggle for the panel's current position has a visible foreground.
    /// </summary>
    public void RefreshToggle()
    {
        if (GemManager.Instance.currentPosIndex == pos)
        {
            fg.alpha = 1f;
        }
        else
        {
            fg.alpha = 0f;
        }
    }
}
