/// <summary>
/// Names the value 1 as the protocol's true (success) result.
/// </summary>
public enum ProtoCode_Result
{
    True = 1
}
