/*
 * Lists who got what from one red packet. Show picks the title and column header from the sender
 * and the money type, then creates one LuckyRankItem row per entry under the grid, each with a
 * 1-based rank, and lays the grid out. The close button destroys the whole panel.
 */
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class LuckyRankPanel : PanelBase
{
    UILabel Title;
    UILabel Obtain;
    UIGrid MTable;
    UIButton CloseButton;
    /// <summary>
    /// Holds only the most recently created row; the earlier rows stay parented to the grid.
    /// </summary>
    LuckyRankItem luckyRankItem;

    const string title = "Title/TitleName";
    const string obtain = "Title/ObtainName";
    const string mTable = "DownGroup/Scroll View/Table";
    const string closeButton = "CloseBtn";
    const string LUCKYRANKITEM = "UI/Main/Gang/LuckyRankItem";


    public override void Init()
    {
        base.Init();
        Title = AddSubObject<UILabel>(title);
        Obtain = AddSubObject<UILabel>(obtain);
        MTable = AddSubObject<UIGrid>(mTable);
        CloseButton = AddSubObject<UIButton>(closeButton);
        UIEventListener.Get(CloseButton.gameObject).onClick = OnClickCloseButton;
    }

    public void Show(Msg_RedpacketInfo infosList)
    {
        //帮会发布出的红包
        if (infosList.SenderGuid != 1)
        {
            // Any SenderGuid other than 1 is treated as a player-sent packet; the sender name is
            // wrapped in an NGUI green colour tag and brackets before the dictionary text.
            Title.text = "[00FF00]【" + infosList.PlayerName+"】[-]"+Config.GetDictionary(522410)._CN;
            // Only money types 100001 and 100003 have header texts; any other type leaves the
            // header unchanged.
            switch (infosList.Moneytype)
            {
                case 100001:
                    Obtain.text = Config.GetDictionary(522411)._CN;
                    break;
                case 100003:
                    Obtain.text = Config.GetDictionary(522412)._CN;
                    break;
            }
        }
        //系统发出的红包
        else
        {
            // For a system packet, both the title and the header depend on the money type, and an
            // unknown type leaves both as they were.
            switch (infosList.Moneytype)
            {
                case 100001:
                    Title.text = Config.GetDictionary(522413)._CN;
                    Obtain.text = Config.GetDictionary(522414)._CN;
                    break;
                case 100003:
                    Title.text = Config.GetDictionary(522415)._CN;
                    Obtain.text = Config.GetDictionary(522416)._CN;
                    break;
            }
        }
        
        // Rows are added on every call without clearing, so calling Show twice lists the entries
        // twice.
        for (int i = 0; i < infosList.infosList.Count; i++)
        {
            luckyRankItem = LoadPanel<LuckyRankItem>(MTable.gameObject, LUCKYRANKITEM);
            luckyRankItem.Show(infosList.infosList[i], i+1);
        }
        // The grid is repositioned once after all rows are added, not once per row.
        MTable.repositionNow = true;
    }

    void OnClickCloseButton(GameObject button)
    {
        // Destroys the panel's own GameObject, which also removes every row created under it.
        Destroy(gameObject);
    }
}
