/// <summary>
/// Exposes one shared instance that holds a scene manager and a move manager, and Update forwards
/// only to the move manager. The hero sprite sits in a separate static slot set through
/// SetHeroSprite and read through gHeroSprite, which is null until then.
/// </summary>
public class HeroManager
{
    public static readonly HeroManager Inst=new HeroManager();

    public HeroSceneManager m_pSceneManager=new HeroSceneManager();
    public HeroMoveManager m_pMoveManager=new HeroMoveManager();

    private HeroManager()
    {
        
    }

    public void Update()
    {
        m_pMoveManager.Update();
    }

    private static SpriteLogic m_pHeroSprite=null;

    public static void SetHeroSprite(SpriteLogic pSpriteLogic)
    {
        m_pHeroSprite = pSpriteLogic;
    }
    public static SpriteLogic gHeroSprite { get { return m_pHeroSprite; } }  
}
