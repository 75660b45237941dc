/// <summary>
/// Copy activity ids (copyActivityBaseId). No value implied by the code; numbered after
/// CommonActivityType.Arena.
/// </summary>
public enum E_COPY_SCENE_TYPE
{
    COPY_STORY_ACTIVITY = 10
}
