/*
 * Drives the mailbox panel, with two views chosen by a pair of toggles: an inbox built from
 * MailManager.MailList and a write view that lists friends. The inbox creates one MailReceiveItem
 * row per mail, up to MAX_MAIL_COUNT. It keeps the rows by guid in currentMailList and counts how
 * many shown mails still have unclaimed attachments; these two values drive the count label and
 * the list-wide buttons. Selecting a row fills the right pane and may send a read request, and the
 * buttons forward delete and extract actions to MailManager. UpdateOneMailItemStatus applies
 * server status changes and refills the list after deletions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 邮箱界面UI
/// </summary>
public class MailPanel : PanelBase
{
    #region 常量

    /// <summary>
    /// Caps how many rows the inbox shows and is the denominator of the count label; with 45 mails
    /// in MailManager.MailList, only 30 rows appear.
    /// </summary>
    public const int MAX_MAIL_COUNT = 30;

    /// <summary>
    /// 接收邮件的单个列表项物体路径
    /// </summary>
    private const string mailItemPrefabPath = "UI/Main/Mail/ReceiveMailItem";
    /// <summary>
    /// 写邮件时选择联系人数据的单个列表项物体路径
    /// </summary>
    private const string sendFriendItemPrefabPath = "UI/Main/Mail/SendFriendNameItem";

    #region 邮箱界面

    /// <summary>
    /// 可选择的邮箱类型的按钮集合物体路径
    /// </summary> 
    private const string receiveToggleBtnPath = "Options/ReceiveToggle";
    private const string sendToggleBtnPath = "Options/SendToggle";
    /// <summary>
    /// 邮件列表集合物体路径
    /// </summary>
    private const string receiveMailItemGridPath = "RightPanel/ReceivePanel/LeftPart/ScrollView/ScrollGrid";
    /// <summary>
    /// 当前邮箱邮件数量物体路径
    /// </summary>
    private const string mailCountLabelPath = "RightPanel/ReceivePanel/LeftPart/MailCount";
    /// <summary>
    /// 当前选择的邮件的发件人昵称物体路径
    /// </summary>
    private const string receiveMailSenderNameLabelPath = "RightPanel/ReceivePanel/RightPart/MailSender";
    /// <summary>
    /// 当前选择的邮件的邮件内容物体路径
    /// </summary>
    private const string receiveMailContentPath = "RightPanel/ReceivePanel/RightPart/MailContentPart/1_ContentText";
    /// <summary>
    /// 当前选择的邮件的附件道具列表物体路径
    /// </summary>
    private const string attachItemCellGridPath = "RightPanel/ReceivePanel/RightPart/MailContentPart/2_BagCellItems";
    /// <summary>
    /// 当前选择的邮件的附件道具列表下的附件道具格子物体路径
    /// </summary>
    private const string attachItemCellPath = "RightPanel/ReceivePanel/RightPart/MailContentPart/2_BagCellItems/";
    /// <summary>
    /// 当前选择的邮件的回复按钮物体路径
    /// </summary>
    private const string replayButtonPath = "RightPanel/ReceivePanel/RightPart/MailContentPart/3_ReplyButton";
    /// <summary>
    /// 当前选择的邮件的删除按钮物体路径
    /// </summary>
    private const string receiveDeleteMailButtonPath = "RightPanel/ReceivePanel/RightPart/Buttons/1_DeleteButton";
    /// <summary>
    /// 当前选择的邮箱里的所有邮件的删除按钮物体路径
    /// </summary>
    private const string receiveDeleteAllMailButtonPaht = "RightPanel/ReceivePanel/RightPart/Buttons/3_DeleteAllButton";
    /// <summary>
    /// 当前选择的邮件的附件提取按钮物体路径
    /// </summary>
    private const string receiveExtractButtonPath = "RightPanel/ReceivePanel/RightPart/Buttons/2_ExtractButton";
    /// <summary>
    /// 当前选择的邮箱里的所有邮件的附件提取按钮物体路径
    /// </summary>
    private const string receiveExtractAllButtonPath = "RightPanel/ReceivePanel/RightPart/Buttons/4_ExtractAllButton";

    #endregion

    #region 写邮件界面

    /// <summary>
    /// 联系人列表集合物体路径
    /// </summary>
    private const string sendFriendItemGridPath = "RightPanel/SendPanel/LeftPart/ScrollView/ScrollGrid";
    /// <summary>
    /// 当前选择的邮件的邮件接收者的名字物体路径
    /// </summary>
    private const string selectedFriendNamePath = "RightPanel/SendPanel/LeftPart/ReceiverName";
    /// <summary>
    /// 当前选择发送的邮件的邮件内容输入框物体路径
    /// </summary>
    private const string sendMailContentInputPath = "RightPanel/SendPanel/RightPart/MailContent";
    /// <summary>
    /// 当前选择发送的邮件的邮件接收者的名字物体路径
    /// </summary>
    private const string sendMailReceiverLabelPath = "RightPanel/SendPanel/RightPart/MailReceiver";
    /// <summary>
    /// 当前选择发送的邮件的发送按钮物体路径
    /// </summary>
    private const string sendMailButtonPath = "RightPanel/SendPanel/RightPart/Buttons/1_SendButton";

    #endregion
    #endregion

    /// <summary>
    /// 邮件列表项预设
    /// </summary>
    private GameObject mailItemPrefab;

    /// <summary>
    /// 邮件写作界面的玩家列表项预设
    /// </summary>
    private GameObject sendFriendItemPrefab;

    /// <summary>
    /// 当前邮箱界面UI是收件箱还是写信界面
    /// </summary>
    public MailPanelType CurPanelType = MailPanelType.ReceiveType;

    #region 收件箱界面UI

    /// <summary>
    /// 收件箱界面UI是收件箱还是写信界面的按钮
    /// </summary>
    private UIToggle receiveToggleBtn;
    private UIToggle sendToggleBtn;

    /// <summary>
    /// 邮箱列表展示集合
    /// </summary>
    private MailSortGrid receiveMailItemGrid;
    /// <summary>
    /// 当前邮箱邮件数量
    /// </summary>
    private UILabel mailCountLabel;
    /// <summary>
    /// 当前选择的邮件信息,为null时表示没有邮件信息
    /// </summary>
    public selnero.message.Msg_MailInfo currentSelectMailInfo = null;
    /// <summary>
    /// 邮箱列表里有附件的邮件数量
    /// </summary>
    private int hasAttachItemMailCount = 0;
    /// <summary>
    /// 当前选择的邮件的发送者名字
    /// </summary>
    private UILabel receiveMailSenderNameLabel;
    /// <summary>
    /// 当前选择的邮件的邮件内容
    /// </summary>
    private UITextList receiveMailContent;
    /// <summary>
    /// 当前选择的邮件的附件道具列表
    /// </summary>
    private UIGrid attachItemCellGrid;
    /// <summary>
    /// 当前邮箱列表展示集合中的所有邮件项
    /// </summary>
    private Dictionary<long, MailReceiveItem> currentMailList = new Dictionary<long, MailReceiveItem>();
    /// <summary>
    /// 邮件对应的附件道具区域中包含的道具格子物体集合
    /// </summary>
    private List<GameObject> receivedMarkList = new List<GameObject>();
    /// <summary>
    /// 邮件对应的附件道具区域中包含的道具集合
    /// </summary>
    private List<ObjectBoxItem> attachItemCellList = new List<ObjectBoxItem>();
    /// <summary>
    /// 当前选择的邮件的回复按钮
    /// </summary>
    private UIImageButton replayButton;
    /// <summary>
    /// 当前选择的邮件的删除按钮
    /// </summary>
    private UIImageButton receiveDeleteMailButton;
    /// <summary>
    /// 当前选择的邮箱里的所有邮件的删除按钮
    /// </summary>
    private UIImageButton receiveDeleteAllMailButton;
    /// <summary>
    /// 当前选择的邮件的附件提取按钮
    /// </summary>
    private UIImageButton receiveExtractButton;
    /// <summary>
    /// 当前选择的邮箱里的所有邮件的附件提取按钮
    /// </summary>
    private UIImageButton receiveExtractAllButton;

    #endregion

    #region 写邮件界面UI

    /// <summary>
    /// 邮件写作界面的玩家列表集合
    /// </summary>
    private UIGrid sendFriendItemGrid;
    /// <summary>
    /// 当前选择发送的邮件的邮件接收者的名字
    /// </summary>
    private UILabel selectedFriendNameLabel;
    /// <summary>
    /// 当前选择写信邮件时邮件接收者ID
    /// </summary>
    private long mailTargetPlayerID = -1;
    /// <summary>
    /// 当前选择写信邮件时邮件接收者名字
    /// </summary>
    private string mailTargetPlayerName = string.Empty;
    /// <summary>
    /// 当前选择发送的邮件的邮件内容的输入框
    /// </summary>
    private UIInput sendMailContentInput;
    /// <summary>
    /// 当前选择写信邮件时邮件接收者名字
    /// </summary>
    private UILabel sendMailReceiverNameLabel;
    /// <summary>
    /// 当前选择发送邮件时的发送按钮
    /// </summary>
    private UIImageButton sendMailButton;

    #endregion

    public override void Init()
    {
        // A UnityException while binding children is logged to file and ends Init, so fields after
        // the failing step stay unassigned.
        try
        {
            base.Init();

            #region 邮箱界面的初始化

            receiveToggleBtn = AddSubObject<UIToggle>(receiveToggleBtnPath);
            // Both toggles report through onChange; each handler checks UIToggle.current.value and
            // reacts only when its own toggle turns on.
            EventDelegate.Add(receiveToggleBtn.onChange, OnReceiveToggleBtnClick);
            sendToggleBtn = AddSubObject<UIToggle>(sendToggleBtnPath);
            EventDelegate.Add(sendToggleBtn.onChange, OnSendToggleBtnClick);

            // Loaded once here and cloned for every mail row in AddReceiveMailList.
            mailItemPrefab = Resources.Load(mailItemPrefabPath) as GameObject;

            receiveMailItemGrid = AddSubObject<MailSortGrid>(receiveMailItemGridPath);

            mailCountLabel = AddSubObject<UILabel>(mailCountLabelPath);

            receiveMailSenderNameLabel = AddSubObject<UILabel>(receiveMailSenderNameLabelPath);

            receiveMailContent = AddSubObject<UITextList>(receiveMailContentPath);

            ObjectBoxItem itemAttachBox;
            UISprite mteReceivedMark;
            // Cells are fetched from child 5 down to child 1, so list index 0 is child 5 and
            // attachment i is drawn in child 5 - i. receivedMarkList is filled in the same order,
            // so both lists share indices. Every cell starts hidden until a mail with attachments
            // is shown.
            for (int i = 5; i >= 1; i--)
            {
                // attachItemCellPath ends with a slash, so appending the number gives the child
                // path, e.g. .../2_BagCellItems/5.
                itemAttachBox = AddSubObject<ObjectBoxItem>(attachItemCellPath + i);
                NGUITools.SetActive(itemAttachBox.gameObject, false);
                attachItemCellList.Add(itemAttachBox);

                mteReceivedMark = AddSubObject<UISprite>(attachItemCellPath + i + "/HadReceived");
                receivedMarkList.Add(mteReceivedMark.gameObject);
            }

            replayButton = AddSubObject<UIImageButton>(replayButtonPath);
            UIEventListener.Get(replayButton.gameObject).onClick = OnReplayButtonClick;

            receiveDeleteMailButton = AddSubObject<UIImageButton>(receiveDeleteMailButtonPath);
            UIEventListener.Get(receiveDeleteMailButton.gameObject).onClick = OnReceiveDeleteMailButtonClick;

            receiveDeleteAllMailButton = AddSubObject<UIImageButton>(receiveDeleteAllMailButtonPaht);
            UIEventListener.Get(receiveDeleteAllMailButton.gameObject).onClick = OnReceiveDeleteAllMailButtonClick;

            receiveExtractButton = AddSubObject<UIImageButton>(receiveExtractButtonPath);
            UIEventListener.Get(receiveExtractButton.gameObject).onClick = OnReceiveExtractButtonClick;

            receiveExtractAllButton = AddSubObject<UIImageButton>(receiveExtractAllButtonPath);
            UIEventListener.Get(receiveExtractAllButton.gameObject).onClick = OnReceiveExtractAllButtonClick;

            #endregion

            #region 写邮件界面的初始化

            sendFriendItemPrefab = Resources.Load(sendFriendItemPrefabPath) as GameObject;

            sendFriendItemGrid = AddSubObject<UIGrid>(sendFriendItemGridPath);

            selectedFriendNameLabel = AddSubObject<UILabel>(selectedFriendNamePath);

            sendMailContentInput = AddSubObject<UIInput>(sendMailContentInputPath);
            // Placeholder text shown while the input is empty.
            sendMailContentInput.defaultText = Config.GetDictionary(522900)._CN;

            sendMailReceiverNameLabel = AddSubObject<UILabel>(sendMailReceiverLabelPath);

            sendMailButton = AddSubObject<UIImageButton>(sendMailButtonPath);
            UIEventListener.Get(sendMailButton.gameObject).onClick += OnSendMailButtonClick;

            #endregion

            attachItemCellGrid = AddSubObject<UIGrid>(attachItemCellGridPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.file);
        }
    }

    private void Start()
    {
        // Opening the panel clears the new-mail flag kept by MailManager.
        MailManager.Instance.bHasNewMail = false;

        // Turning the receive toggle on goes through OnReceiveToggleBtnClick, which sets
        // CurPanelType and builds the inbox list; this relies on the toggles bound in Init.
        receiveToggleBtn.value = true;
    }

    /// <summary>
    /// 销毁指定父物体下的所有子物体
    /// </summary>
    private void DestroyItems(Transform parent)
    {
        if (parent != null)
        {
            // Object.Destroy only takes effect at the end of the frame, so childCount stays the
            // same during this loop and forward indexing reaches every child.
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i))
                {
                    UnityEngine.Object.Destroy(parent.GetChild(i).gameObject);
                }
            }
        }
    }
    
    /// <summary>
    /// 初始化接收邮件的所有提交到服务器的邮件列表集合（按排序后的数据顺序）
    /// </summary>
    public void InitReceiveMailList()
    {
        // The dictionary and the attachment counter are reset first, so ResetReceiveMailInfos and
        // the count label see an empty inbox before rows are added.
        currentMailList.Clear();
        hasAttachItemMailCount = 0;
        DestroyItems(receiveMailItemGrid.transform);

        // Shows the first min(30, count) entries of the sorted manager list, starting at index 0:
        // 12 mails give 12 rows, 45 mails give 30.
        int showCount = Math.Min(MAX_MAIL_COUNT, MailManager.Instance.MailList.Count);

        AddReceiveMailList(showCount, 0);
    }

    /// <summary>
    /// Appends addCount rows taken from MailManager.MailList, starting at index totalCount, which
    /// is also the number of rows already shown. Guids already in currentMailList are skipped, so a
    /// row is never duplicated. After the loop, totalCount becomes the new total; e.g. with 28 rows
    /// shown and addCount 2, entries 28 and 29 are read and the label shows 30/30.
    /// </summary>
    private void AddReceiveMailList(int addCount, int totalCount)
    {
        // Clears the right pane and the selection before rows are added, so the detail view starts
        // empty until a row is selected.
        ResetReceiveMailInfos();

        GameObject mailItemObj = null;
        MailReceiveItem mailItem = null;
        selnero.message.Msg_MailInfo mailInfo = null;
        for (int i = 0; i < addCount; i++)
        {
            mailInfo = MailManager.Instance.MailList[totalCount + i];
            if (currentMailList.ContainsKey(mailInfo.Guid))
            {
                continue;
            }

            mailItemObj = NGUITools.AddChild(receiveMailItemGrid.gameObject, mailItemPrefab);
            mailItem = mailItemObj.GetComponent<MailReceiveItem>();
            mailItem.Init();
            mailItem.SetClickHandle(OnMailItemClickHandle);
            // Only the first row added in this call is created selected.
            mailItem.SetMailItemInfo(mailInfo, i == 0);

            // 统计当前邮箱里的邮件中邮件附件未领取邮件数量
            if (MailManager.Instance.IsMailHasNoReceivedAttachItem(mailInfo))
                hasAttachItemMailCount++;

            // Keyed by guid so UpdateOneMailItemStatus can find a row directly from a server
            // notice.
            currentMailList.Add(mailInfo.Guid, mailItem);
        }
        totalCount += addCount;

        // Assures that the information will be current when they are accessed.
        receiveMailItemGrid.repositionNow = true;

        mailCountLabel.text = totalCount + "/" + MAX_MAIL_COUNT;
        // Derived from the running counters: extract-all needs at least one unclaimed attachment,
        // and delete-all needs at least one row.
        receiveExtractAllButton.isEnabled = hasAttachItemMailCount > 0;
        receiveDeleteAllMailButton.isEnabled = totalCount > 0;
    }

    /// <summary>
    /// 重置界面右边的所有附件道具信息
    /// </summary>
    private void ResetReceiveMailInfos()
    {
        // Nothing is selected after this, so the per-mail delete and extract buttons are disabled,
        // while the list-wide buttons follow the current counters.
        receiveMailSenderNameLabel.text = string.Empty;
        receiveMailContent.Clear();
        HideReceiveAttachItems();
        currentSelectMailInfo = null;

        // 刷新邮件数量和按钮状态
        mailCountLabel.text = currentMailList.Count + "/" + MAX_MAIL_COUNT;
        receiveExtractButton.isEnabled = false;
        receiveExtractAllButton.isEnabled = hasAttachItemMailCount > 0;
        receiveDeleteAllMailButton.isEnabled = currentMailList.Count > 0;
        receiveDeleteMailButton.isEnabled = false;
    }

    /// <summary>
    /// 隐藏当前邮件的所有附件道具
    /// </summary>
    private void HideReceiveAttachItems()
    {
        for (int i = 0, max = attachItemCellList.Count; i < max; i++)
        {
            NGUITools.SetActive(attachItemCellList[i].gameObject, false);
        }
    }

    /// <summary>
    /// 显示当前邮件的所有附件道具
    /// </summary>
    private void RefreshAttachItemsStatus(selnero.message.Msg_MailInfo mailInfo)
    {
        for (int i = 0, max = attachItemCellList.Count; i < max; i++)
        {
            // A template ID of -1 (past the end of the list) or 0 (an unparsable entry) hides the
            // cell. For Attachments "1001,1002" and AttachmentsCount "3,1", cells 0 and 1 show
            // 1001 x3 and 1002 x1, and cells 2 to 4 are hidden.
            int attachItemID = GetAttachmentItemTemplateID(mailInfo.Attachments, i);
            // 显示当前邮件的每个附件道具
            NGUITools.SetActive(attachItemCellList[i].gameObject, attachItemID > 0);
            if (attachItemID > 0)
            {
                int attachItemCount = GetAttachmentItemCount(mailInfo.AttachmentsCount, i);
                attachItemCellList[i].SetItem(attachItemID, attachItemCount, false, true);
                // The received mark reads the status stored on this Msg_MailInfo, so the status
                // must already be updated on it for the mark to appear.
                NGUITools.SetActive(receivedMarkList[i], mailInfo.MailStatus == (int)selnero.message.Enum_MailStatus.SUCC_TAKE_ATTACHMENTS);
            }
        }
        // Re-lays out the grid after cells are shown or hidden.
        attachItemCellGrid.Reposition();
    }

    /// <summary>
    /// 根据邮件状态变化刷新当前邮箱中所有邮件
    /// </summary>
    public void UpdateOneMailItemStatus(IList<long> mailGuidList, int mailStatus)
    {
        bool bMailStatusDeleted = false;
        int tempIndex = 0;
        int tempCount = mailGuidList.Count;
        long tempMailID;
        // Applies one status to each listed guid that has a row; guids not shown are ignored.
        // Deletion destroys the row, READ and SUCC_TAKE_ATTACHMENTS redraw it, and NO_READ and
        // PRE_TAKE_ATTACHMENTS change nothing.
        for (; tempIndex < tempCount; tempIndex++)
        {
            tempMailID = mailGuidList[tempIndex];
            if (currentMailList.ContainsKey(tempMailID))
            {
                MailReceiveItem mailItem = currentMailList[tempMailID];
                // The row's mail guid is checked against the key before any status is applied.
                if (mailItem != null && mailItem.CurrentMailInfo.Guid == tempMailID)
                {
                    switch ((selnero.message.Enum_MailStatus)mailStatus)
                    {
                        case selnero.message.Enum_MailStatus.STATUS_DELETE:
                            // 刷新邮件UI和内存数据
                            bMailStatusDeleted = true;
                            if (MailManager.Instance.IsMailHasNoReceivedAttachItem(mailItem.CurrentMailInfo))
                            {
                                // Decremented only if the mail's attachments were unclaimed,
                                // matching how AddReceiveMailList counted it, so the counter
                                // tracks the unclaimed rows still shown.
                                hasAttachItemMailCount--;
                            }
                            currentMailList.Remove(tempMailID);
                            Destroy(mailItem.gameObject);
                            break;
                        case selnero.message.Enum_MailStatus.NO_READ:
                            break;
                        case selnero.message.Enum_MailStatus.READ:
                            mailItem.RefreashMailStatus((selnero.message.Enum_MailStatus)mailStatus);
                            break;
                        case selnero.message.Enum_MailStatus.PRE_TAKE_ATTACHMENTS:
                            break;
                        case selnero.message.Enum_MailStatus.SUCC_TAKE_ATTACHMENTS:
                            mailItem.RefreashMailStatus((selnero.message.Enum_MailStatus)mailStatus);
                            // Lowers the counter that enables the extract-all button.
                            hasAttachItemMailCount--;
                            // If the claimed mail is the one open in the right pane, its extract
                            // button is disabled and its cells are redrawn with received marks.
                            if (currentSelectMailInfo != null && mailItem.CurrentMailInfo.Guid == currentSelectMailInfo.Guid)
                            {
                                receiveExtractButton.isEnabled = false;
                                RefreshAttachItemsStatus(currentSelectMailInfo);
                            }
                            receiveExtractAllButton.isEnabled = hasAttachItemMailCount > 0;
                            break;
                        default: break;
                    }
                }
            }
        }

        // 刷新列表数据
        if (bMailStatusDeleted)
        {
            // Refills freed slots from MailManager.MailList up to the cap. With 28 rows left and
            // 33 mails in the manager list, addCount is min(2, 5) = 2 and AddReceiveMailList reads
            // entries 28 and 29; when nothing is left to add, only the right pane is reset.
            int addCount = Math.Min(MAX_MAIL_COUNT - currentMailList.Count, MailManager.Instance.MailList.Count - currentMailList.Count);
            if (addCount > 0)
            {
                AddReceiveMailList(addCount, currentMailList.Count);
            }
            else
            {
                ResetReceiveMailInfos();
            }
        }

        // Assures that the information will be current when they are accessed.
        receiveMailItemGrid.repositionNow = true;
    }

    #region 写作界面的操作

    private void InitFriendItenList()
    {
        // Friend rows are rebuilt from FriendManager.Instance.FriendList each time the write view
        // opens.
        DestroyItems(sendFriendItemGrid.transform);

        GameObject mailItemObj = null;
        selnero.message.Msg_FriendInfo friendInfo = null;
        for (int i = 0, max = FriendManager.Instance.FriendList.Count; i < max; i++)
        {
            friendInfo = FriendManager.Instance.FriendList[i];
            mailItemObj = NGUITools.AddChild(sendFriendItemGrid.gameObject, sendFriendItemPrefab);
            MailSendFriendItem mailItem = mailItemObj.GetComponent<MailSendFriendItem>();
            mailItem.Init();
            mailItem.SetPlayerInfo(friendInfo.FriendName, friendInfo.FriendGuid);
            UIToggle item_toggle = mailItemObj.GetComponent<UIToggle>();
            EventDelegate.Add(item_toggle.onChange, OnSendFriendItemClick);

            // -1 in mailTargetPlayerID means no recipient, and then the first friend is
            // preselected; otherwise the friend whose guid matches is preselected, such as the
            // sender chosen by the reply button.
            if ((mailTargetPlayerID == -1 && i == 0) ||
                (mailTargetPlayerID == friendInfo.FriendGuid))
            {
                item_toggle.value = true;
            }
        }

        sendFriendItemGrid.repositionNow = true;

        // 界面初始化为没有收件人该状态
        if (mailTargetPlayerID > 0)
        {
            // A positive target keeps the name set earlier, for instance by a reply; otherwise the
            // labels are cleared and the target goes back to -1.
            SetSendPlayerUIInfo(mailTargetPlayerID, mailTargetPlayerName);
        }
        else
        {
            SetSendPlayerUIInfo(-1, string.Empty);
        }
    }

    private void SetSendPlayerUIInfo(long playerID, string playerName)
    {
        // Kept in fields so OnSendMailButtonClick and a later InitFriendItenList can use them;
        // both labels show the same name.
        mailTargetPlayerID = playerID;
        mailTargetPlayerName = playerName;
        selectedFriendNameLabel.text = playerName;
        sendMailReceiverNameLabel.text = playerName;
    }

    /// <summary>
    /// 刷新当前邮件写作界面
    /// </summary>
    public void ClearSendPanelInfos()
    {
        // Only the message text is cleared; the chosen recipient is kept.
        sendMailContentInput.value = string.Empty;
    }
    #endregion

    #region 接收邮件界面点击事件

    /// <summary>
    /// 切换到收件箱界面
    /// </summary>
    private void OnReceiveToggleBtnClick()
    {
        // UIToggle.current is the toggle whose onChange is firing; the switch-off event is
        // ignored, so the list is rebuilt only when the receive view is entered.
        if (UIToggle.current.value)
        {
            CurPanelType = MailPanelType.ReceiveType;

            InitReceiveMailList();
        }
    }

    /// <summary>
    /// 切换到写作界面
    /// </summary>
    private void OnSendToggleBtnClick()
    {
        if (UIToggle.current.value)
        {
            CurPanelType = MailPanelType.SendType;

            // Clears the text first, then rebuilds the friend list, which reads the recipient
            // fields that a reply may have set.
            ClearSendPanelInfos();

            InitFriendItenList();
        }
    }

    // 收件箱点击邮箱列表项
    private void OnMailItemClickHandle(MailReceiveItem mailItem)
    {
        currentSelectMailInfo = mailItem.CurrentMailInfo;
        // 点击当前邮箱里的选项默认为阅读邮件，修改当前选项邮件状态
        if (currentSelectMailInfo.MailStatus == (int)selnero.message.Enum_MailStatus.NO_READ)
            MailManager.Instance.SendReadMailMsg(currentSelectMailInfo.Guid);

        receiveMailSenderNameLabel.text = currentSelectMailInfo.FromName;

        receiveMailContent.Clear();
        string mailContent = currentSelectMailInfo.Content;
        // Replaces the first "[quality=N]" tag (11 characters, one digit) with the colour prefix
        // from UIUtility.GetQualityLeftColorStr. For "Got [quality=3]Sword", index is 4 and then
        // 13, "3" parses, and the result is "Got " + prefix + "Sword". A non-digit after the
        // equals sign leaves the text unchanged.
        int index = mailContent.IndexOf("[quality=");
        if (index >= 0 && index + 11 <= mailContent.Length)
        {
            index += 9;
            string qual = mailContent.Substring(index, 1);
            int quality;
            if (int.TryParse(qual, out quality))
            {
                mailContent = mailContent.Substring(0, index - 9) + UIUtility.GetQualityLeftColorStr(quality) + mailContent.Substring(index + 2);
            }
        }
        receiveMailContent.Add(mailContent);

        receiveDeleteMailButton.isEnabled = true;

        bool hasItemAttachment = !string.IsNullOrEmpty(currentSelectMailInfo.Attachments);
        // Extract is enabled only for unclaimed attachments, but the cells are drawn whenever
        // attachments exist, so claimed items still show with their received marks.
        receiveExtractButton.isEnabled = MailManager.Instance.IsMailHasNoReceivedAttachItem(currentSelectMailInfo);
        if (hasItemAttachment)
        {
            RefreshAttachItemsStatus(currentSelectMailInfo);
        }
        else
        {
            HideReceiveAttachItems();
        }

        // 如果邮件是系统邮件或自己发送的邮件，不能回复
        NGUITools.SetActive(replayButton.gameObject, currentSelectMailInfo.MailType != (int)selnero.message.Enum_MailType.SYSTEM && currentSelectMailInfo.FromPlayerguId != PersonControl.Instance.guid);
    }

    /// <summary>
    /// Reads the index-th entry of a comma-separated ID list. It returns -1 past the end, and 0
    /// when parsing fails or the string is null, logging the exception to file.
    /// </summary>
    private int GetAttachmentItemTemplateID(string attachment, int index)
    {
        int templateID = 0;
        try
        {
            string[] parts = attachment.Split(',');
            templateID = (index < parts.Length ? int.Parse(parts[index]) : -1);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.file);
        }
        return templateID;
    }

    /// <summary>
    /// Same scheme for the parallel count list, except that a missing or unparsable entry yields 0.
    /// </summary>
    private int GetAttachmentItemCount(string attachmentCount, int index)
    {
        int iCount = 0;
        try
        {
            string[] sNum = attachmentCount.Split(',');
            iCount = (index < sNum.Length ? int.Parse(sNum[index]) : 0);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.file);
        }
        return iCount;
    }

    // 点击回复按钮跳转到写邮件界面,并进行默认信息的设置
    private void OnReplayButtonClick(GameObject button)
    {
        if (currentSelectMailInfo != null)
        {
            // The recipient is stored before the send toggle turns on, so InitFriendItenList, run
            // by that toggle's handler, preselects the sender and keeps the name.
            mailTargetPlayerName = currentSelectMailInfo.FromName;
            mailTargetPlayerID = currentSelectMailInfo.FromPlayerguId;
            sendToggleBtn.value = true;
        }
    }

    // 点击当前邮箱里的单封邮件的删除按钮
    private void OnReceiveDeleteMailButtonClick(GameObject button)
    {
        // With no mail selected, a red tip is shown instead of a dialog.
        if (currentSelectMailInfo == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522901)._CN, Color.red);
            return;
        }

        string tipStr = Config.GetDictionary(522902)._CN;
        // A confirmed deletion asks a second time when the mail still has unclaimed attachments.
        // The callbacks read currentSelectMailInfo when they run, not when this button was
        // pressed.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tipStr, ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            if (MailManager.Instance.IsMailHasNoReceivedAttachItem(currentSelectMailInfo))
            {
                tipStr = Config.GetDictionary(522903)._CN;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tipStr, ConfirmTipsType.Cancel_Ok_Button, () => { MailManager.Instance.SendDeleteMailMsg(currentSelectMailInfo.Guid); });
            }
            else
            {
                MailManager.Instance.SendDeleteMailMsg(currentSelectMailInfo.Guid);
            }
        });
    }

    // 点击全部删除按钮,提示删除的数据中有无物品领取
    private void OnReceiveDeleteAllMailButtonClick(GameObject button)
    {
        // Scans only the rows shown (at most 30) to decide whether the second warning about
        // unclaimed attachments is needed; the delete-all request itself carries no guids.
        List<MailReceiveItem> mailInfoList = new List<MailReceiveItem>(currentMailList.Values);
        IList<long> mailGuid = new List<long>();
        bool bHasAttach = false;
        for (int i = 0, max = mailInfoList.Count; i < max; i++)
        {
            if (!bHasAttach)
            {
                bHasAttach = MailManager.Instance.IsMailHasNoReceivedAttachItem(mailInfoList[i].CurrentMailInfo);
            }
            mailGuid.Add(mailInfoList[i].CurrentMailInfo.Guid);
        }

        string tipStr = Config.GetDictionary(522904)._CN;
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tipStr, ConfirmTipsType.Cancel_Ok_Button, () =>
        {
            if (bHasAttach)
            {
                tipStr = Config.GetDictionary(522903)._CN;
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", tipStr, ConfirmTipsType.Cancel_Ok_Button, () => { MailManager.Instance.SendDeleteAllMailMsg(); });
            }
            else
            {
                MailManager.Instance.SendDeleteAllMailMsg();
            }
        });
    }

    // 点击当前选择的邮件的邮件附件领取按钮
    private void OnReceiveExtractButtonClick(GameObject button)
    {
        if (currentSelectMailInfo == null)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522901)._CN, Color.red);
            return;
        }

        // A request is sent only for unclaimed attachments; a mail already claimed or without
        // attachments does nothing.
        if (MailManager.Instance.IsMailHasNoReceivedAttachItem(currentSelectMailInfo))
        {
            MailManager.Instance.SendTakeAttachmentMsg(currentSelectMailInfo.Guid);
        }
    }

    // 点击全部领取按钮,领取当前邮箱里的所有邮件附件
    private void OnReceiveExtractAllButtonClick(GameObject button)
    {
        // Stops at the first shown row with unclaimed attachments; if there is none, no request is
        // sent.
        List<MailReceiveItem> mailInfoList = new List<MailReceiveItem>(currentMailList.Values);
        bool bHasAttach = false;
        for (int i = 0, max = mailInfoList.Count; i < max; i++)
        {
            if (MailManager.Instance.IsMailHasNoReceivedAttachItem(mailInfoList[i].CurrentMailInfo))
            {
                bHasAttach = true;
                break;
            }
        }

        if (bHasAttach)
        {
            MailManager.Instance.SendTakeAllAttachmentMsg();
        }
    }
    #endregion

    #region 写邮件界面点击事件

    // 点击任一好友列表项设置邮件的发送对象
    private void OnSendFriendItemClick()
    {
        if (UIToggle.current.value)
        {
            // The friend data comes from the MailSendFriendItem on the toggle that fired.
            MailSendFriendItem mailFriendItem = UIToggle.current.GetComponent<MailSendFriendItem>();
            SetSendPlayerUIInfo(mailFriendItem.PlayerGuid, mailFriendItem.PlayerName);
        }
    }

    // 点击发送邮件按钮发送邮件
    private void OnSendMailButtonClick(GameObject button)
    {
        // -1 is the no-recipient marker set by InitFriendItenList, and empty text is rejected
        // next; both show a red tip and send nothing.
        if (mailTargetPlayerID == -1)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522905)._CN, Color.red);
            return;
        }
        if (string.IsNullOrEmpty(sendMailContentInput.value))
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(522906)._CN, Color.red);
            return;
        }
        
        // MailManager shows the confirmation tip; the text stays in the input until
        // ClearSendPanelInfos runs on the next switch to the write view.
        MailManager.Instance.SendMail2TargetPlayer(mailTargetPlayerID, sendMailContentInput.value);
    }
    #endregion
}
