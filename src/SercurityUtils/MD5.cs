/*
 * Computes MD5 digests of a string, a file or a byte array and returns each as 32 uppercase
 * hexadecimal characters. Each call creates its own MD5 instance, and the dashes
 * BitConverter.ToString puts between hex pairs are removed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SercurityUtils
{
    /// <summary>
    /// Md5转换
    /// </summary>
    public class MD5
    {
        public MD5()
        { }

        /// <summary>
        /// 字符串HashMd5
        /// </summary>
        /// <param name="sInputString">要被Hash的字符串</param>
        /// <returns>被Hash后的字符串</returns>
        public static string HashString(string sInputString)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // The string is hashed as Encoding.Default bytes, so the same text can hash
            // differently where the default encoding differs.
            string sOutPutString = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(sInputString))).Replace("-", string.Empty);
            return sOutPutString;
        }

        public static string HashFile(string sInputFilename)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();

            // The whole file is read into one buffer before hashing, so memory use grows with file
            // size.
            FileStream fileToSecure = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            byte[] MD5SourceFile = new byte[fileToSecure.Length];
            fileToSecure.Read(MD5SourceFile, 0, MD5SourceFile.Length);
            fileToSecure.Close();

            string sOutPutString = BitConverter.ToString(md5.ComputeHash(MD5SourceFile)).Replace("-", string.Empty);
            return sOutPutString;
        }

        public static string HashBytes(byte[] bytes)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            string sOutPutString = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", string.Empty);
            return sOutPutString;
        }
    }
}
