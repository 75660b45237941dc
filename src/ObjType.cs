/// <summary>
/// Server object types (Enum_ObjType): 4 NPC or monster, 5 fellow (pet); the boss has no value
/// there and is numbered after its last.
/// </summary>
public enum ObjType
{
    OT_MONSTER = 4,
    OT_PET = 5,
    OT_BOSS = 9
}
