/// <summary>
/// Server result code; 0 is success.
/// </summary>
public enum MessageRetCode
{
    RET_SUCCESS = 0
}
