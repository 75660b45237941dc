/// <summary>
/// Scene rule ids (SceneBase.ruleId). No value implied by the code; numbered after SceneRule.
/// </summary>
public enum SceneRuleID
{
    SCENE_RULE_SOUL = 5
}
