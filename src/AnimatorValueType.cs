/// <summary>
/// The kind of an Animator parameter. No value implied by the code; numbered from 0 in the order of
/// first use.
/// </summary>
public enum AnimatorValueType
{
    BOOL,
    INT,
    FLOAT,
    TRIGGER
}
