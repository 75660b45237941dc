//帮会错误码
public enum SGangResult
{
    /// <summary>
    /// Success is 0, so a zeroed result reads as success.
    /// </summary>
    SGangResult_sucess = 0,
    SGangResult_failed = 1,

};
