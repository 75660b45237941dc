/// <summary>
/// Gang member jobs as the server numbers them (Enum_GangJobType); ATTRACTIVE has no value there
/// and is numbered after its last.
/// </summary>
public enum GANG_SCENE_GANG_MEMBER_JOB
{
    MASTER = 1,
    VICE_MASTER = 2,
    MEMBER = 5,
    ATTRACTIVE = 6
}
