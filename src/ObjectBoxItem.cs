/*
 * Item slot widget. The full SetItem finds its child widgets on first use, looks up the item
 * config by id, optionally adjusts the count for collect quests, then shows the icon, quality
 * colours and count, or an empty slot. Clicking a slot with a config opens award item tips through
 * BagTipsManager.
 */
using UnityEngine;
using SHJXCORE;
using LanvafenCore;
using System;

public class ObjectBoxItem : MonoBehaviour
{
    private UIButton iconBtn;
    private UITexture iconSprite;
    private UILabel countLabel;

    private Item item_tbl;

    private UISprite spriteFore;
    private UISprite spriteQuality;

    /// <summary>
    /// Stores only the config and the click handler and changes no visuals.
    /// </summary>
    public void SetItem(int id)
    {
        item_tbl = Config.GetItem(id);
        UIEventListener.Get(gameObject).onClick = IconClick;
    }

    /// <summary>
    /// 设置icon
    /// </summary>
    /// <param name="id">id</param>
    /// <param name="count">数量</param>
    /// <param name="autoAdjustByLevel">如果是采集类型的物品物品，是否要根据等级赠送个数</param>
    public void SetItem(int id, int count, bool autoAdjustByLevel = false, bool bShowCount = true)
    {
        // Any exception is logged with its stack trace and swallowed, which can leave the slot
        // partly updated.
        try
        {
            // Child widgets are found once, on first use, and then reused.
            if (spriteFore == null)
                spriteFore = transform.FindChild("Fore").GetComponent<UISprite>();
            if (spriteQuality == null)
                spriteQuality = transform.FindChild("Quality").GetComponent<UISprite>();
            if (iconBtn == null)
                iconBtn = gameObject.GetComponent<UIButton>();

            if (iconSprite == null)
                iconSprite = transform.FindChild("Icon").GetComponent<UITexture>();
            if (countLabel == null)
                countLabel = transform.FindChild("CountLabel").GetComponent<UILabel>();

            float increaseRatio = 1f;

            // The ratio is always fetched but only affects the count when autoAdjustByLevel is
            // true.
            increaseRatio = Singleton<QuestManager>.Instance.GetCollectBetterMissionRatio();
            count = autoAdjustByLevel ? QuestTool.AutoAdjustByLevel(id, count, increaseRatio) : count;

            // Quality visuals start hidden and are turned on again only on the filled branch.
            NGUITools.SetActive(spriteFore.gameObject, false);
            if (spriteQuality != null)
                NGUITools.SetActive(spriteQuality.gameObject, false);

            item_tbl = Config.GetItem(id);
            UIEventListener.Get(iconBtn.gameObject).onClick = IconClick;

            // An unknown id or a count of 0 or less shows an empty slot. The click handler is
            // still set, so a valid item with count 0 still opens tips, while an unknown id does
            // nothing.
            if (item_tbl == null || count <= 0)
            {
                NGUITools.SetActive(spriteFore.gameObject, false);
                if (spriteQuality != null)
                    NGUITools.SetActive(spriteQuality.gameObject, false);

                iconSprite.mainTexture = null;
                countLabel.text = string.Empty;
            }
            else
            {
                NGUITools.SetActive(spriteFore.gameObject, true);
                iconSprite.mainTexture = ItemHelper.GetIconTexture(item_tbl);
                spriteFore.color = UIUtility.GetQualityColor(item_tbl.quality);
                if (spriteQuality != null)
                {
                    NGUITools.SetActive(spriteQuality.gameObject, true);
                    spriteQuality.color = UIUtility.GetQualityColor(item_tbl.quality);
                }

                // Items of type 1 are formatted by GameUtility.GetNumberString; all other types
                // show plain digits.
                if (item_tbl.type == 1)
                {
                    countLabel.text = GameUtility.GetNumberString(count);
                }
                else
                {
                    countLabel.text = count > 0 ? count.ToString() : String.Empty;
                }
            }

            // bShowCount controls the label's visibility in both branches, including for an empty
            // slot.
            NGUITools.SetActive(countLabel.gameObject, bShowCount);
        }
        catch (Exception ex)
        {
            LogManager.Log("ObjectBoxItem:SetItem, " + ex.StackTrace, LogType.TYPE_ERROR);
        }
    }

    /// <summary>
    /// Ignores the click when no config was found for the id.
    /// </summary>
    private void IconClick(GameObject button)
    {
        if (item_tbl == null)
            return;

        Singleton<BagTipsManager>.Instance.OnAwardItemShow(item_tbl);
    }

}
