/// <summary>
/// Scene rule ids (SceneBase.ruleId). No value implied by the code; numbered after the other rule
/// ids (SceneRule).
/// </summary>
public enum SceneRuleID
{
    SCENE_RULE_SOUL = 20
}
