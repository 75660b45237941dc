/*
 * Shows one picked-up item as a short-lived popup. SetItem fills the icon and name and tints the
 * name and frame with the item's quality colour. After FinishMoveItem is called, Update waits just
 * over one second, then removes the object from the bag manager's current best-item list and
 * destroys it.
 */
using UnityEngine;

public class BestPickInMain : MonoBehaviour
{
    public bool bStartShow = false;
    float showTime = 0.0f;

    UISprite objectSprite;
    UISprite objectIconSprite;
    UILabel objectNameLabel;

    void Awake()
    {
        objectSprite = transform.FindChild("ObjectBox/Foreground").GetComponent<UISprite>();
        objectIconSprite = transform.FindChild("ObjectBox/Icon").GetComponent<UISprite>();
        objectNameLabel = transform.FindChild("Labels/NameLabel").GetComponent<UILabel>();
    }

    void Update()
    {
        if (bStartShow)
        {
            showTime += Time.deltaTime;
            // The timer goes back to zero on each FinishMoveItem call, so calling it again during
            // the wait extends the display.
            if (showTime > 1.0f)
            {
                SHJXCORE.Singleton<BagManager>.Instance.curBestItemList.Remove(gameObject);
                GameObject.Destroy(gameObject);
            }
        }
    }

    public void FinishMoveItem()
    {
        showTime = 0.0f;
        bStartShow = true;
    }

    public void SetItem(selnero.message.Msg_ItemData itemData)
    {
        Item item = Config.GetItem(itemData.TemplateId);
        
        Color color = UIUtility.GetQualityColor(item.quality);
        objectNameLabel.color = color;
        objectSprite.color = color;
        objectIconSprite.spriteName = item.icon;
        objectNameLabel.text = item.name;
    }
}
