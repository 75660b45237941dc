/// <summary>
/// A set of skills of one sprite (SpriteLogic keeps a base and a second set). Skills are cast
/// through the hero's HeroSkillManager; the set only knows its owner.
/// </summary>
public class SkillContainer
{
    private int m_nOid = -1;

    public SkillContainer()
    {
    }

    public void Init(int oid)
    {
        m_nOid = oid;
    }

    public void Update()
    {
    }
}
