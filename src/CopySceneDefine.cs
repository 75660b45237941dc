public static class CopySceneDefine
{
    /// <summary>
    /// Copy activity ids (CopyActivityBase.id). ESFZGongcheng is the gang league (CommonActivityReference
    /// 18), whose tip shows who fights (Dictionary 6685) in place of a level.
    /// </summary>
    public enum Activity
    {
        ESFZGongcheng = 18
    }
}
