/// <summary>
/// PK copy types. No value implied by the code; numbered from 1 in the order of first use.
/// </summary>
public static class pkCopyType
{
    public const int TYPE_FUYU_PK = 1;
    public const int TYPE_XINMO_PK = 2;
    public const int TYPE_WUKUI_PK = 3;
    public const int TYPE_WUKUI_PK_2 = 4;
    public const int TYPE_WUKUI_PK_3 = 5;
    public const int TYPE_GANG_PK = 6;
}
