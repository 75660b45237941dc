/// <summary>
/// The server a connection goes to; none is no connection. No value implied by the code; numbered
/// from 0.
/// </summary>
public enum serverType
{
    none = 0,
    login = 1,
    game = 2
}

/// <summary>
/// Server list flag (the type of a server-list entry). No value implied by the code; numbered from
/// 1. It stands in this file because its name differs from serverType only in case, which
/// case-insensitive file systems cannot hold as two files.
/// </summary>
public enum SERVERTYPE
{
    RECOMMAND = 1
}
