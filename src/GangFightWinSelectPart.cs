/*
 * Popup that lists gang members not currently placed in a slot. Show walks WinGangFightData and
 * puts each candidate into the next of four item slots, then hides the unused ones. Closing hides
 * the popup and asks the panel to restore the models, so Show must have run first to set panel.
 */
using UnityEngine;

public class GangFightWinSelectPart : MonoBehaviour 
{
    private const string mCloseBtn = "1_CloseBtn";
    private const string mData1 = "3_SelectPart/1_Data";
    private const string mData2 = "3_SelectPart/2_Data";
    private const string mData3 = "3_SelectPart/3_Data";
    private const string mData4 = "3_SelectPart/4_Data";

    private UIButton closeBtn = null;

    private GangFightWinPanel panel = null;
    private GangFightWinSelectItem[] selectItem = new GangFightWinSelectItem[4];

	void Awake () 
    {
        try
        {
            closeBtn = transform.FindChild(mCloseBtn).GetComponent<UIButton>();

            selectItem[0] = transform.FindChild(mData1).GetComponent<GangFightWinSelectItem>();
            selectItem[1] = transform.FindChild(mData2).GetComponent<GangFightWinSelectItem>();
            selectItem[2] = transform.FindChild(mData3).GetComponent<GangFightWinSelectItem>();
            selectItem[3] = transform.FindChild(mData4).GetComponent<GangFightWinSelectItem>();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
	}

    void Start()
    {
        // Subscribed in Start, after Awake has found the button.
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;        
    }

    void OnCloseBtnClick(GameObject button)
    {
        ClosePanel();
    }

    public void Show(GangFightWinPanel panel, int index)
    {
        try
        {
            this.panel = panel;

            int itemIndex = 0;
            GangManager.WinGangFightInfo info = null;

            for (int i = 0; i < GangManager.Instance.WinGangFightData.Length; i++)
            {
                if (null == GangManager.Instance.WinGangFightData[i])
                {
                    continue;
                }
                
                info = GangManager.Instance.WinGangFightData[i];

                // Entries already shown in a slot (bVaild) and entries without a player are
                // skipped; for example, entries valid, candidate, null, candidate fill items 0 and
                // 1 and hide 2 and 3.
                if (info.bVaild || info.playerId <= 0)
                {
                    continue;
                }

                NGUITools.SetActive(selectItem[itemIndex].gameObject, true);
                // Every item gets the same target index, the slot the cell reported.
                selectItem[itemIndex++].Init(this, info, index);
            }

            for (int i = itemIndex; i < selectItem.Length; i++)
            {
                NGUITools.SetActive(selectItem[i].gameObject, false);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }

    public void ClosePanel()
    {
        // Deactivates only this part; ResetModel then restores the anchor layers and fabao objects
        // that were hidden when it opened.
        NGUITools.SetActive(gameObject, false);
        panel.ResetModel();
    }
}
