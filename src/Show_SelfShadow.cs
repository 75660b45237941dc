/// <summary>
/// Switches DPself's own shadow on or off for a skill.
/// </summary>
public class Show_SelfShadow : com.talneria.ShowBase
{
    public static void Play(DummyPlayer DPself, bool bShow)
    {
        DPself.ShowShadowEffect(bShow);
    }
}
