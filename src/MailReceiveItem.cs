/*
 * Shows one inbox row for a Msg_MailInfo and reports when it is selected. Init binds the child
 * widgets and the row's own UIToggle. SetMailItemInfo then fills the sender, time, type icon,
 * preview and status icons, and SetClickHandle supplies the callback that OnCurItemClick invokes
 * when the toggle turns on.
 */
using UnityEngine;
using selnero.message;

/// <summary>
/// 邮箱的接收邮箱项
/// </summary>
public class MailReceiveItem : PanelBase
{
    /// <summary>
    /// Callback type that receives the row that was selected.
    /// </summary>
    public delegate void ItemClickHandle(MailReceiveItem item);

    /// <summary>
    /// 邮箱显示的发信人物体路径
    /// </summary>
    private const string nameLabelPath = "1_NameLabel";

    /// <summary>
    /// 邮箱显示的时间物体路径
    /// </summary>
    private const string timeLabelPath = "2_TimeLabel";

    /// <summary>
    /// 邮箱显示的状态图标物体路径
    /// </summary>
    private const string mailTypeIconSpritePath = "3_MailTypeIcon";

    /// <summary>
    /// 邮箱显示的内容物体路径
    /// </summary>
    private const string contentLabelPath = "4_ContentLabel";

    /// <summary>
    /// 邮箱显示的附件信息物体路径
    /// </summary>
    private const string attachItemSpritePath = "5_AttachItem";

    /// <summary>
    /// 邮箱的是否已读图标
    /// </summary>
    private const string readMarkSpritePath = "6_ReadMark";

    /// <summary>
    /// 当前邮箱数据
    /// </summary>
    public Msg_MailInfo CurrentMailInfo { get; set; }
    private ItemClickHandle clickHandle;

    private UILabel nameLabel;
    private UILabel timeLabel;
    private UISprite mailTypeIconSprite;
    private UILabel contentLabel;
    private Transform attachItemTrans;
    private UISprite readMarkSprite;
    private UIToggle toggleBtn;

    public override void Init()
    {
        try
        {
            base.Init();

            nameLabel = AddSubObject<UILabel>(nameLabelPath);
            timeLabel = AddSubObject<UILabel>(timeLabelPath);
            mailTypeIconSprite = AddSubObject<UISprite>(mailTypeIconSpritePath);
            contentLabel = AddSubObject<UILabel>(contentLabelPath);
            attachItemTrans = AddSubObject<Transform>(attachItemSpritePath);
            readMarkSprite = AddSubObject<UISprite>(readMarkSpritePath);
            // The toggle sits on the row itself, and its onChange is the only path into
            // OnCurItemClick.
            toggleBtn = GetComponent<UIToggle>();

            EventDelegate.Add(toggleBtn.onChange, OnCurItemClick);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.file);
        }
    }

    /// <summary>
    /// 邮箱的设置数据
    /// </summary>
    public void SetMailItemInfo(Msg_MailInfo mailInfo, bool bFirstItem = false)
    {
        CurrentMailInfo = mailInfo;

        nameLabel.text = mailInfo.FromName;

        timeLabel.text = TimeUtils.GetFormatDate(TimeUtils.ConvertIntDateTime((double)mailInfo.PostTime), ' ');

        // System and private mail each get their own sprite; any other type clears the icon.
        if (mailInfo.MailType == (int)Enum_MailType.SYSTEM)
        {
            mailTypeIconSprite.spriteName = "系统";
        }
        else if (mailInfo.MailType == (int)Enum_MailType.PRIVATE)
        {
            mailTypeIconSprite.spriteName = "玩家";
        }
        else
        {
            mailTypeIconSprite.spriteName = string.Empty;
        }

        // Content longer than 10 characters is cut to its first 6 plus "...", so "Hello there
        // friend" becomes "Hello ...", while a 10-character text is shown whole.
        contentLabel.text = mailInfo.Content.Length > 10 ? mailInfo.Content.Substring(0, 6) + "..." : mailInfo.Content;

        RefreashMailStatus((Enum_MailStatus)mailInfo.MailStatus);

        // Selecting the first row lets the panel open that mail through the toggle's onChange.
        if (bFirstItem)
        {
            toggleBtn.value = true;
        }
    }

    public void SetCurrentItemClick()
    {
        // Selecting through the toggle runs the same path as a user click.
        toggleBtn.value = true;
    }

    /// <summary>
    /// 邮箱项状态改变
    /// </summary>
    public void RefreashMailStatus(Enum_MailStatus status)
    {
        // Unread mail gets one envelope sprite and every other status the other. The attachment
        // marker shows only while attachments exist and are unclaimed, and it reads
        // CurrentMailInfo, so SetMailItemInfo must have run first.
        readMarkSprite.spriteName = (status == Enum_MailStatus.NO_READ ? "信封" : "打开信封");
        NGUITools.SetActive(attachItemTrans.gameObject, !string.IsNullOrEmpty(CurrentMailInfo.Attachments) && !(status == Enum_MailStatus.SUCC_TAKE_ATTACHMENTS));
    }

    /// <summary>
    /// 邮箱项点击事件处理
    /// </summary>
    public void SetClickHandle(ItemClickHandle callBack)
    {
        this.clickHandle = callBack;
    }

    /// <summary>
    /// 邮箱项点击
    /// </summary>
    private void OnCurItemClick()
    {
        // Only the switch-on event is forwarded, and only after a handler has been set.
        if (UIToggle.current.value && clickHandle != null)
        {
            clickHandle(this);
        }
    }
}
