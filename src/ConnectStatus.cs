/// <summary>
/// The state of the client's connection, as NetModuleObject reads it to prompt for a reconnect.
/// </summary>
public enum ConnectStatus
{
    Disconnect,
    ConnectTimeOut,
    Connect,
    Connecting,
    ConnectBreak,
}
