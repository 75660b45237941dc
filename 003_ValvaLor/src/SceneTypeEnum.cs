/// <summary>
/// Scene rule ids (SceneBase.ruleId, which GameUtility.GetCurrentSceneType returns), in the
/// numbering of GameDefines.SceneType: the prison is ST_PRISON. The others have no value implied by
/// the code and are numbered after GameDefines.SceneType in the order of first use.
/// </summary>
public enum SceneTypeEnum
{
    SE_PK = 11,
    SE_Place,
    SE_MUCheng,
    SE_NationWar,
    SE_Prison = (int)GameDefines.SceneType.ST_PRISON
}
