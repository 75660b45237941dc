/// <summary>
/// 无gm权限.
/// </summary>
public class GMPlayerPermission : GameMaster
{
    /// <summary>
    /// Overrides nothing, so both GM commands fall through to the base no-ops and do nothing.
    /// </summary>
    public GMPlayerPermission() : base() {  }
}
