public static class CopySceneDefine
{
    /// <summary>
    /// Copy activity ids (CopyActivityBase.id). No value implied by the code; numbered after
    /// copyActivityType.
    /// </summary>
    public enum Activity
    {
        ESFZGongcheng = 8
    }
}
