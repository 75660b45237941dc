/// <summary>
/// GM上帝权限.
/// </summary>
public class GMGodPermission : GameMaster
{
    public GMGodPermission() : base() { }

    /// <summary>
    /// Forwards to the inherited GMExecute instead of the empty base version.
    /// </summary>
    public override void BackToBirth()
    {
        execute.BackToBirth();
    }

    public override void MoveTo(string pos)
    {
        execute.MoveTo(pos);
    }
}
