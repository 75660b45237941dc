using SHJXCORE;

/// <summary>
/// Opens the chat panel on the private channel with a player, as the menus of a player (friend,
/// team, gang, rank, head) do; the same steps as the auction's chat button.
/// </summary>
public static class ChatManager
{
    public static void ShowPersonChatChannel(long playerGuid, string playerName)
    {
        ChatPanel chatPanel = Singleton<IChatManager>.Instance.InitChatPanel();
        if (null != chatPanel)
        {
            chatPanel.Show(true);
            chatPanel.OnPersonalState(playerGuid, -1, playerName, true);
        }
    }
}
