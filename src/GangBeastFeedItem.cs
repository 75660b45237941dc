/*
 * One feed option in the gang beast feeding view. InitFeedItemInfo fills the icon, quality colour,
 * name, description and held count. It reads the experience bonus from the constant named
 * "gang_beast_glass" plus the row index, and stores the item id and feed count it was given. The
 * feed button checks that stored count against MaxGangBeastFeedTimes and checks that the player
 * holds the item, then sends a request to feed one item.
 */
using UnityEngine;

public class GangBeastFeedItem : PanelBase
{
    /// <summary>
    /// 文件路径
    /// </summary>
    private const string iconPath = "2_Icon";               // icon
    private const string iconForePath = "3_IconFore";       // icon边框
    private const string nameLabelPath = "4_NameLabel";     // 名称
    private const string expLabelPath = "5_ExpLabel";     // 增加神兽经验
    private const string desLabelPath = "6_InfoLabel";     // 描述
    private const string feedBtnPath = "7_FeedBtn";     // 喂食按钮
    private const string feedItemCountLabelPath = "8_CountLabel";     // 持有数量

    /// <summary>
    /// 组件实例
    /// </summary>
    private UITexture icon;
    private UISprite iconFore;
    private UILabel nameLabel;
    private UILabel expLabel;
    private UILabel desLabel;
    private UIImageButton feedBtn;
    private UILabel feedItemCountLabel;

    private int itemId = 0;
    /// <summary>
    /// Feeds already used, as passed to InitFeedItemInfo. Nothing else in this class changes it.
    /// </summary>
    private int feedCount = 0;

    private Item item_tbl = null;

    public override void Init()
    {
        try
        {
            // 文件引用实例化
            icon = AddSubObject<UITexture>(iconPath);
            iconFore = AddSubObject<UISprite>(iconForePath);
            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            expLabel = AddSubObject<UILabel>(expLabelPath);
            desLabel = AddSubObject<UILabel>(desLabelPath);
            feedBtn = AddSubObject<UIImageButton>(feedBtnPath);
            UIEventListener.Get(feedBtn.gameObject).onClick += OnFeedBtnClick;
            feedItemCountLabel = AddSubObject<UILabel>(feedItemCountLabelPath);
        }
        catch (UnityException e)
        {
            LogManager.Log("GangBeastFeedItem, Init " + e.StackTrace);
        }
    }


    /// <summary>
    /// 初始化饲料信息
    /// </summary>
    public void InitFeedItemInfo(int index, int itemId, int feedCount)
    {
        try
        {
            this.itemId = itemId;
            this.feedCount = feedCount;
            item_tbl = Config.GetItem(itemId);
            // With no item table entry, only itemId and feedCount are stored and the visuals stay
            // as they were.
            if (item_tbl != null)
            {
                // 图片
                icon.mainTexture = ItemHelper.GetIconTexture(item_tbl);
                iconFore.color = UIUtility.GetQualityColor(item_tbl.quality);

                // 描述
                desLabel.text = item_tbl.discribe;

                // 名称
                nameLabel.text = item_tbl.name;
                nameLabel.color = UIUtility.GetQualityColor(item_tbl.quality);

                // 经验
                Constant constantTbl = Config.GetConstant("gang_beast_glass" + index);
                // The key is built from the index, so index 2 reads "gang_beast_glass2". When the
                // constant is missing, the experience label keeps its previous text.
                if (constantTbl != null)
                {
                    expLabel.text = Config.GetDictionary(3129)._CN + "+" + constantTbl.constant6;
                }

                // 饲料数量
                feedItemCountLabel.text = ItemHelper.GetItemCount(itemId) + string.Empty;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangBeastFeedItem, InitFeedItemInfo " + e.StackTrace);
        }
    }


    /// <summary>
    /// 喂食
    /// </summary>
    private void OnFeedBtnClick(GameObject button)
    {
        // A count at or above the cap blocks with a tip. For example, with a cap of 3, a count of
        // 3 is refused.
        if (feedCount >= GangManager.Instance.MaxGangBeastFeedTimes)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6620)._CN);
            return;
        }
        // A guid of zero or less is treated as not holding the item.
        long item_uid = ItemHelper.GetItemGuid(itemId);
        if (item_uid <= 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(6621)._CN);
            return;
        }
        // Requests one item per click. Nothing here changes feedCount or the count label, so they
        // stay until InitFeedItemInfo runs again.
        GangModel.instance.ReqCGGangBeastFeed(itemId, 1);
    }
}
