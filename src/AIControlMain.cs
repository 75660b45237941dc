/// <summary>
/// Holds one shared instance of each auto-play helper plus a static on/off flag that IsWorking
/// exposes. Begin turns the flag on and End turns it off, and the periodic update methods call the
/// helpers only while it is on. UpdateSecond runs skills, potions, equipment disassembly and soul
/// transform in that order. UpdateLogic refreshes the potion cooldown display whether or not the
/// flag is set.
/// </summary>
public class AIControlMain
{
    private static bool _hooking = false;

    public static AutoMedicineUser m_pAutoMedicineUser = new AutoMedicineUser();
    public static AutoTransferUser m_pAutoTransferUser = new AutoTransferUser();
    public static AutoEquipResolver m_pAutoEquipResolver = new AutoEquipResolver();
    public static AIAutoUseSkillControler m_pAIAutoUseSkillControler =new AIAutoUseSkillControler();

    public static bool IsWorking
    {
        get { return _hooking; }
    }

    public static void Init()
    {

    }


    public static void Begin()
    {
        SHJXCORE.Singleton<HeroSkillManager>.Instance.EndAutoAttack();
        // The flag is set after auto attack is ended, and then the auto-skill cooldown is reset to
        // 0.5.
        _hooking = true;
        AIAutoUseSkillControler.ResetAutoSkillCd(0.5f);
    }

    public static void End()
    {
        // Clears the flag first so later update ticks do nothing, then drops the current target
        // and zeroes the death sound counter.
        _hooking = false;
        PersonControl.Instance.TargetObject = null;
        SHJXCORE.SingletonObject<AudioManager>.Instance.DeathSoundPlayCount = 0;
    }
    public static void UpdateLogic()
    {
        m_pAutoMedicineUser.RefeshDrugCDInMain();
    }
    public static void updateAutoSkill()
    {
        // Unlike UpdateSkill, this runs the skill controller without checking the flag.
        m_pAIAutoUseSkillControler.AutoWork();
    }
    

    public static void UpdateSkill()
    {
        if (_hooking)
        {
            m_pAIAutoUseSkillControler.AutoWork();
        }
    }

    public static void UpdateSecond()
    {
        if (_hooking)
        {
            m_pAIAutoUseSkillControler.AutoWork();
            m_pAutoMedicineUser.AutoUseDrugs();
            m_pAutoEquipResolver.AutoWork();
            m_pAutoTransferUser.CheckUse();
        }
    }

    public static void OnChangeScene()
    {
      
    }
}
