/// <summary>
/// Scene types of GameUtility.GetCurrentSceneType. No value implied by the code; numbered after
/// GameDefines.SceneType in the order of first use.
/// </summary>
public enum SceneTypeEnum
{
    SE_PK = 11,
    SE_Place,
    SE_MUCheng,
    SE_NationWar,
    SE_Prison
}
