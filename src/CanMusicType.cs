/// <summary>
/// SceneBase.canMusic. No value implied by the code; numbered from 0.
/// </summary>
public enum CanMusicType
{
    CM_NOT
}
