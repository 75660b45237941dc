/// <summary>
/// An item kept by ValvaLor.ObjectPool: reset when it goes back to the pool.
/// </summary>
public interface IObjectPoolItem
{
    void Reset();
}
