/// <summary>
/// Asks the game server to exit the current copy.
/// </summary>
public class ToGSCopyFunctions
{
	public static void LeaveCopy()
	{
		selnero.message.CGCopyExit msg = new selnero.message.CGCopyExit();
		SHJXCORE.SingletonObject<NetManager>.Instance.SendToGameServer(msg);
	}
}
