/// <summary>
/// Holds a base and a second skill container for one player and forwards each Update to whichever
/// is current. SetupPlayer stores the player, initialises both containers with the player's id,
/// registers itself with the player, then makes the base container current.
/// </summary>
public class SpriteLogic 
{
    private long m_nOid;
    public SkillContainer m_pBaseSkillContainer = new SkillContainer();
    public SkillContainer m_pSecondSkillContainer = new SkillContainer();
    /// <summary>
    /// Null until SetupPlayer or EquipSkillContainer runs, so Update skips it until then.
    /// </summary>
    public SkillContainer m_pCurrentSkillContainer;
    private SpritePlayer m_pPlayer;
  
    public SpriteLogic(long nOid)
    {
        m_nOid = nOid;
    }
    
    public SpritePlayer gSpritePlayer 
    { get { return m_pPlayer; } }
    
    public DummyPlayer dummyPlayer
    {
        get {return  m_pPlayer != null ? m_pPlayer.dummyPlayer : null;} 
    } 
    
    public void SetupPlayer(SpritePlayer pPlayer)
    {
        m_pPlayer = pPlayer;

        if (pPlayer != null)
        {
            m_pBaseSkillContainer.Init(pPlayer.m_nOid);
            m_pSecondSkillContainer.Init(pPlayer.m_nOid);

            pPlayer.SetupLogic(this);
        }

        // Runs even with a null player, so the base container becomes current without Init.
        EquipSkillContainer(false);
    }

    public void EquipSkillContainer(bool bUseSecondSkill)
    {
        if (bUseSecondSkill)
        {
            m_pCurrentSkillContainer = m_pSecondSkillContainer;
        }
        else
        {
            m_pCurrentSkillContainer = m_pBaseSkillContainer;
        }
    }

    public void Update()
    {
        if (m_pCurrentSkillContainer != null)
        {
            m_pCurrentSkillContainer.Update();
        }
    }
    
    public void UseSkill(int nSkillID,int nTargetOid)
    {
          
    }



}
