public static class CopySceneDefine
{
    /// <summary>
    /// Copy activity ids (CopyActivityBase.id). No value implied by the code; numbered from 1.
    /// </summary>
    public enum Activity
    {
        ESFZGongcheng = 1
    }
}
