/// <summary>
/// No value implied by the code; numbered from 1.
/// </summary>
public enum CopySceneItemType
{
    TV_MONSTER = 1
}
