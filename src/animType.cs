/// <summary>
/// No value implied by the code; numbered from 0 in the order of first use.
/// </summary>
public enum animType
{
    Strength,
    Refine,
    gem
}

/// <summary>
/// Show table ids (com.talneria.ShowBase.Create). No value implied by the code; numbered from 0.
/// It stands in this file because its name differs from animType only in case, which
/// case-insensitive file systems cannot hold as two files.
/// </summary>
public enum AnimType
{
    RESET_NIGHT
}
