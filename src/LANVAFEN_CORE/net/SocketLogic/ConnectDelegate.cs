namespace LANVAFEN_CORE.net.SocketLogic
{
    /// <summary>
    /// Told once a connect attempt ends: whether it succeeded, and the error text when it did not.
    /// </summary>
    public delegate void ConnectDelegate(bool bSuccess, string result);
}
