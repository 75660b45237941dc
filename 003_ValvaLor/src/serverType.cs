/// <summary>
/// The server the client's connection is open to.
/// </summary>
public enum serverType
{
    none,
    login,
    game,
}
