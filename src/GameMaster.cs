using UnityEngine;

/// <summary>
/// gm执行基类.
/// </summary>
public class GameMaster
{
    /// <summary>
    /// Each instance creates its own GMExecute. The base methods do nothing unless a subclass
    /// overrides them.
    /// </summary>
    protected GMExecute execute = new GMExecute();

    public GameMaster() { }

    /// <summary>
    /// 回出生点.
    /// </summary>
    public virtual void BackToBirth() { }

    /// <summary>
    /// 移动到任意坐标.
    /// </summary>
    /// <param name="pos">坐标</param>
    public virtual void MoveTo(string pos) { }
}
