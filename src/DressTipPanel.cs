/*
 * Shows quick equip-or-use prompts for items in the bag manager's list, one at a time, through a
 * QuickDressInMain child. Items are taken from the front of that list: the first one only when no
 * prompt is showing, and the next after HideEx closes the current one.
 */
using SHJXCORE;
using UnityEngine;

public class DressTipPanel : PanelBase
{
    public MainPanel mainPanel;
    public QuickDressInMain quickDressInMain;   
    private const string mQuickDressInMain = "QuickDressInMain";

    private void Start()
    {
        try
        {
            quickDressInMain = transform.Find(mQuickDressInMain).GetComponent<QuickDressInMain>();
            mainPanel = UIControl.GetPanel("MainPanel") as MainPanel;
        }
        catch (UnityException ue)
        {
            LogManager.Log("QuickDressInMain,Start Error: " + ue.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Left empty, so base-class hide calls leave the panel up; HideEx is the way to close it.
    /// </summary>
    public override void Hide(bool disable)
    {
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void HideEx()
    {
        this.isShown = false;
        this.transform.gameObject.SetActive(false);

        if (null != quickDressInMain)
        {
            quickDressInMain.HideEx();
        }
    }

    public void OnQuickEquipOrUsePanelShow()
    {
        // The item leaves the list before the check in AddQuickEquipOrUsePanel, so an item skipped
        // there is not offered again.
        if (BagManager.Instance.QuickEquipOrUseList.Count > 0 && !quickDressInMain.IsShown)
        {
            ItemData itemData = BagManager.Instance.QuickEquipOrUseList[0];
            BagManager.Instance.QuickEquipOrUseList.RemoveAt(0);
            AddQuickEquipOrUsePanel(itemData);
        }
    }

    public void OnNextEquipOrUsePanelShow()
    {
        // Hides the current prompt first, so the next one can replace it without the IsShown
        // check.
        HideEx();
        if(BagManager.Instance.QuickEquipOrUseList.Count > 0 )
        {
            ItemData itemData = BagManager.Instance.QuickEquipOrUseList[0];
            BagManager.Instance.QuickEquipOrUseList.RemoveAt(0);
            AddQuickEquipOrUsePanel(itemData);
        }
    }

    public void AddQuickEquipOrUsePanel(ItemData itemData)
    {
        // 铁血挑战活动中,不提醒
        if (CopySceneManager.Instance.isEquipAndOnCopyFloping(itemData.templateId))
        {
            return;
        }

        if (null != quickDressInMain)
        {
            quickDressInMain.Init(itemData, this);
            this.Show(true);

            if (null != quickDressInMain)
            {
                quickDressInMain.Show(true);
            }
        }
    }
}
