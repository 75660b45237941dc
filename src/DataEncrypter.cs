/*
 * Exposes static Encrypt and Decrypt routines for strings and for stream pairs. Each one returns
 * false on every path and logs any exception it catches through LogManager at error level. The
 * string overloads hand back an empty descBuff. Only the string Encrypt does any work: it builds a
 * TokenKey and stamps it with the current time.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

public static class DataEncrypter
{
    /// <summary>
    /// Explicit 16-byte layout: the long fills bytes 0 to 7 and the array reference starts at byte
    /// 8, so the two fields sit side by side without overlapping.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    struct TokenKey
    {
        [FieldOffset(0)]
        public long _lval;

        [FieldOffset(8)]
        public Byte[] _cval;
    };

    /// <summary>
    /// 加密特定信息
    /// </summary>
    /// <param name="srcBuff">源加密信息</param>
    /// <param name="descBuff">加密后信息</param>
    /// <returns></returns>
    public static bool Encrypt(string srcBuff, out string descBuff)
    {
        descBuff = System.String.Empty;
        TokenKey key = new TokenKey();

        try
        {
            // ToFileTime counts 100-nanosecond ticks since 1601 UTC and throws for earlier times,
            // which the catch below logs.
            key._lval = System.DateTime.Now.ToFileTime();
        }
        catch(Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }

    /// <summary>
    /// 加密两个特定文件
    /// </summary>
    /// <param name="srcFile">源文件</param>
    /// <param name="descFile">目标文件</param>
    /// <returns></returns>
    public static bool Encrypt(System.IO.StreamReader srcFile, System.IO.StreamWriter descFile)
    {
        try
        {

        }
        catch(Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }

    /// <summary>
    /// 解密特定字符串
    /// </summary>
    /// <param name="srcBuff">源解密信息</param>
    /// <param name="descBuff">解密后信息</param>
    /// <returns></returns>
    public static bool Decrypt(string srcBuff, out string descBuff)
    {
        descBuff = System.String.Empty;

        try
        {

        }
        catch(Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }

    /// <summary>
    /// 解密文件
    /// </summary>
    /// <param name="srcFile">源文件</param>
    /// <param name="descFile">解密出的文件</param>
    /// <returns></returns>
    public static bool Decrypt(System.IO.StreamReader srcFile, System.IO.StreamWriter descFile)
    {
        try
        {

        }
        catch(Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
        return false;
    }
}
