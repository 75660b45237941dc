/// <summary>
/// Chat channels as the server numbers them (Enum_ChatChannelType, 1 to 9), with chatChannelInvaild
/// 0 below them. chatChannelMax sizes the per-channel arrays, which hold Invaild to System (IChatManager's
/// nine-entry tables): a broadcast is stored as a global message, so Speaker has no slot of its own.
/// </summary>
public enum chatChannel
{
    chatChannelInvaild = 0,
    chatChannelGlobal = 1,
    chatChannelPersonal = 2,
    chatChannelAround = 3,
    chatChannelTeam = 4,
    chatChannelGang = 5,
    chatChannelCamp = 6,
    chatChannelRecruit = 7,
    chatChannelSystem = 8,
    chatChannelSpeaker = 9,
    chatChannelMax = 9
}
