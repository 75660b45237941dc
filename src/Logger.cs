using UnityEngine;
using System.Text;

using SHJXCORE;
/// <summary>
/// 类名：Logger
/// 功能描述：输出日志工具类
/// </summary>
class Logger
{
    /// <summary>
    /// 打印正常日志
    /// </summary>
    /// <param name="contents">
    /// 打印内容列表，列表内容元素支持基本类型
    /// 如：
    /// Log( "test", 1, 3.4, new Vector3( 0, 3, 0 ), true );
    /// </param>
    public static void Log(params object[] contents)
    {
    }
    /// <summary>
    /// 打印警告日志
    /// </summary>
    /// <param name="contents">
    /// 打印内容列表，列表内容元素支持基本类型
    /// </param>
    public static void LogWarning(params object[] contents)
    {
    }

    /// <summary>
    /// 打印错误日志
    /// </summary>
    /// <param name="contents">
    /// 打印内容列表，列表内容元素支持基本类型
    /// </param>
    public static void LogError(params object[] contents)
    {
    }

    /// <summary>
    /// 连接参数
    /// </summary>
    /// <param name="list_content">
    /// 参数列表
    /// </param>
    /// <returns></returns>
    private static string joinString(params object[] list_content)
    {
        // Joins the values with commas and writes null as "null": ("a", null, 3) gives "a,null,3".
        // The last element is appended without a trailing comma.
        StringBuilder stringBuilder = new StringBuilder();
        for (int index = 0, count = list_content.Length - 1; index < count; ++index)
        {
            if (list_content[index] == null)
            {
                stringBuilder.Append("null,");
            }
            else
            {
                stringBuilder.Append(list_content[index].ToString() + ",");
            }
        }

        if (list_content[list_content.Length - 1] == null)
        {
            stringBuilder.Append("null");
        }
        else
        {
            stringBuilder.Append(list_content[list_content.Length - 1].ToString());
        }

        return stringBuilder.ToString();
    }
    
}
