/// <summary>
/// Scene rule ids (SceneBase.ruleId) of the villages that show the direction arrow. No value
/// implied by the code; numbered after the other rule ids (GameDefines.SceneType, SceneTypeEnum,
/// GameDefines.RULE_AREA) in the order of first use.
/// </summary>
public enum SceneRule
{
    SR_XINSHOUCUN = 16,
    SR_YEMOCUN,
    SR_LONGDANCUN,
    SR_SHEGU
}
