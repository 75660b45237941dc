/// <summary>
/// GM普通权限.
/// </summary>
public class GMOrdinaryPermission : GameMaster
{
    public GMOrdinaryPermission() : base() { }

    /// <summary>
    /// Forwards to the inherited GMExecute instead of doing nothing.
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
