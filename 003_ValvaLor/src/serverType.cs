/// <summary>
/// The server a connection goes to.
/// </summary>
public enum serverType
{
    none = 0,
    login = 1,
    game = 2
}
