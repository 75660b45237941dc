/// <summary>
/// A sprite's RoleType for monsters, the server NPC object type (Enum_ObjType.OBT_NPC).
/// </summary>
public enum CharacterStateType
{
    Monster = 4
}
