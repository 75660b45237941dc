/// <summary>
/// Scene rule ids (SceneBase.ruleId, which GameUtility.GetCurrentSceneType returns), in the
/// numbering of GameDefines.SceneType: the prison is ST_PRISON, a copy's place ST_COPY (MainPanel's
/// exit button, shown in these scenes, leaves a copy). The others have no value implied by the code
/// and are numbered after GameDefines.SceneType in the order of first use.
/// </summary>
public enum SceneTypeEnum
{
    SE_PK = 11,
    SE_Place = (int)GameDefines.SceneType.ST_COPY,
    SE_MUCheng = 13,
    SE_NationWar,
    SE_Prison = (int)GameDefines.SceneType.ST_PRISON
}
