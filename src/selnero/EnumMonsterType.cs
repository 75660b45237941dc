namespace selnero
{
    /// <summary>
    /// MonsterBase.monsterType values (the table's column: 0 common, 1 elite, 2 boss, 3 field boss).
    /// </summary>
    public enum EnumMonsterType
    {
        BOSS = 2
    }
}
