/// <summary>
/// Copy scene types. No value implied by the code; numbered from 1.
/// </summary>
public enum E_COPY_SCENE_TYPE
{
    COPY_STORY_ACTIVITY = 1
}
