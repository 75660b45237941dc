/// <summary>
/// Scene rule ids (SceneBase.ruleId). No value implied by the code; numbered from 1 in the order of
/// first use.
/// </summary>
public enum SceneRule
{
    SR_XINSHOUCUN = 1,
    SR_YEMOCUN,
    SR_LONGDANCUN,
    SR_SHEGU
}
