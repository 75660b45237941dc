/// <summary>
/// No value implied by the code; numbered from 0.
/// </summary>
public enum E_QUEST_MOUNT_TYPE
{
    None
}
