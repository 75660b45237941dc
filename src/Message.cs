public static class Message
{
    /// <summary>
    /// Owner kinds of a monster (SpritePlayer.OwnerType). No value implied by the code; numbered
    /// from 1 in the order of first use.
    /// </summary>
    public enum MonsterOwner
    {
        MONSTER_OWNER_CHAR = 1,
        MONSTER_OWNER_TEAM
    }
}
