using selnero;
using selnero.message;

/// <summary>
/// 称号数据类
/// </summary>
public class TitleData
{
    /// <summary>
    /// 称号ID
    /// </summary>
    public int id;

    /// <summary>
    /// 称号过期的时间（unix time）
    /// </summary>
    public long time;

    /// <summary>
    /// 相关表格
    /// </summary>
    public TitleDefine tbl;

    public TitleData()
    {
    }

    public bool Init(Msg_TitleData data)
    {
        if (null == data)
        {
            return false;
        }

        // tbl is whatever Config returns for TblId. This method does not check it for null.
        id = data.TblId;
        time = data.TimeStamp;
        tbl = Config.GetTitleDefine(data.TblId);
        return true;
    }
};
