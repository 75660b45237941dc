/// <summary>
/// An empty class with no members, visible only inside its own assembly.
/// </summary>
internal class InternalMarker
{
}
