/*
 * Pops up a table of red packet items. Show with tab 1 adds two items shown with 0 and 1, tab 2
 * adds two shown with 2 and 3, and any other tab only shows the panel. The close button and the
 * background both destroy the panel.
 */
using UnityEngine;

public class GangChooseRedpacketPanel : PanelBase
{
    private const string bg = "0_bg";
	private const string closeButton = "CloseBtn";
	private const string sendItemTable = "DownGroup/Scroll View/Table";
    private const string SEND_REDPACKETITEM_PATH = "UI/Main/Gang/SendRedpacketItem";         //发红包界面

	private GameObject Bg;
	private UIButton CloseButton;
	private UITable SendItemTable;
	private GangSendRedpacketItem sendRedpacketItem;

    public override void Init()
    {
        try
        {
            base.Init();
            CloseButton = AddSubObject<UIButton>(closeButton);
			UIEventListener.Get(CloseButton.gameObject).onClick = OnClickCloseButton;
            Bg = AddSubObject<Transform>(bg).gameObject;
            // Clicking the background also closes the panel.
            UIEventListener.Get(Bg).onClick = OnClickCloseButton;
            SendItemTable = AddSubObject<UITable>(sendItemTable);
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Error);
        }
    }

    public void Show(bool active, byte tab)
    {
        base.Show(active);
		switch (tab){
		case 1:
			LoadGoldRedpacket();
			break;
		case 2:
			LoadIngotRedpacket();
			break;
		}
    }

    public void LoadGoldRedpacket()
    {
        try
        {
			// sendRedpacketItem keeps the last item loaded, so once either loader has run, neither
			// one adds items again.
			if(sendRedpacketItem == null)
            {
				for(byte i = 0;i<2;i++){
					sendRedpacketItem = LoadPanel<GangSendRedpacketItem>(SendItemTable.gameObject, SEND_REDPACKETITEM_PATH);
					sendRedpacketItem.Show(i);
				}
				// Asks the table to lay out the newly added items.
				SendItemTable.repositionNow = true;
			}
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Warning);
        }
    }

    public void LoadIngotRedpacket()
    {
        try
        {
            if (sendRedpacketItem == null)
            {
				for(byte i = 2;i<4;i++){
					sendRedpacketItem = LoadPanel<GangSendRedpacketItem>(SendItemTable.gameObject, SEND_REDPACKETITEM_PATH);
					sendRedpacketItem.Show(i);
				}
				SendItemTable.repositionNow = true;
            }
        }
        catch (UnityException ue)
        {
            LogManager.Log(ue.ToString(), LogType.Warning);
        }
    }

    public void OnClickCloseButton(GameObject button)
    {
		if(this.gameObject != null)
		{
			// Destroys the panel's object rather than hiding it.
			GameObject.Destroy(this.gameObject);
		}
    }

}
