/// <summary>
/// Server operation result; 0 is success.
/// </summary>
public enum EOperateResult
{
    EOR_OK = 0
}
