/*
 * Converts strings and whole files to and from Base64 text. The string methods turn text into
 * bytes with Encoding.Default, so a string round-trips through EncryptString and DecryptString
 * only where the default encoding is the same. The file methods read the whole input into memory,
 * convert it, then write the output. Each caught failure returns early without throwing, so a
 * caller cannot tell success from failure.
 */
using System;
using System.IO;
using System.Text;

namespace SercurityUtils
{
    public class BASE64
    {
        public BASE64()
        { }

        /// <summary>
        /// 64位字符串解码
        /// </summary>
        /// <param name="sInputString">被编码的字符串</param>
        /// <returns>解码后的字符串</returns>
        public string DecryptString(string sInputString)
        {
            try
            {
                // Malformed Base64 raises FormatException and null raises ArgumentNullException;
                // both become an empty string, so an empty result can mean bad input or an encoded
                // empty string.
                byte[] MD5Byte = Convert.FromBase64String(sInputString);
                return Encoding.Default.GetString(MD5Byte);
            }
            catch (System.ArgumentNullException)
            {
                return string.Empty;
            }
            catch (System.FormatException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 字符串64位编码
        /// </summary>
        /// <param name="sInputString">要编码的字符串</param>
        /// <returns>编码后的字符串</returns>
        public string EncryptString(string sInputString)
        {
            byte[] originalByte = Encoding.Default.GetBytes(sInputString);
            try
            {
                return Convert.ToBase64String(originalByte, 0, originalByte.Length);
            }
            catch (System.ArgumentNullException)
            {
                return string.Empty;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// 64位被编码了的文件解码
        /// </summary>
        /// <param name="sInputFilename">被编码了的文件名</param>
        /// <param name="sOutputFilename">解码后的文件名</param>
        public void DecryptFile(string sInputFilename, string sOutputFilename)
        {
            StreamReader sr;
            char[] cs;

            try
            {
                // ASCII decoding yields one char per byte, so a char buffer sized from the
                // stream's byte length fits the whole file.
                sr = new StreamReader(sInputFilename, Encoding.ASCII);
                cs = new char[sr.BaseStream.Length];
                sr.Read(cs, 0, (int)sr.BaseStream.Length);
                sr.Close();
            }
            catch
            {
                // Error
                return;
            }

            byte[] me;
            try
            {
                // Invalid Base64 content stops the method here, before the output file is created.
                me = Convert.FromBase64CharArray(cs, 0, cs.Length);
            }
            catch (System.ArgumentNullException)
            {
                return;
            }
            catch (System.FormatException)
            {
                return;
            }

            try
            {
                // FileMode.Create overwrites an existing output file.
                FileStream mf = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
                mf.Write(me, 0, me.Length);
                mf.Close();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 输入文件64位编码
        /// </summary>
        /// <param name="sInputFilename">输入文件名</param>
        /// <param name="sOutputFilename">输出文件名</param>
        public void EncryptFile(string sInputFilename, string sOutputFilename)
        {
            FileStream sf;
            byte[] orgb;
            try
            {
                sf = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                orgb = new byte[sf.Length];
                long javasuck = sf.Read(orgb, 0, (int)sf.Length);
                sf.Close();
            }
            catch
            {
                // Error
                return;
            }

            // Base64 needs four characters per started group of three bytes; the double product is
            // truncated and then rounded up to a multiple of 4, e.g. 10 bytes gives 13.33,
            // truncated to 13 and padded to 16, while 9 bytes gives exactly 12.
            long length = (long)(((double)(orgb.Length) / 3.0d) * 4.0d);
            if (length % 4 != 0)
            {
                length += 4 - (length % 4);
            }

            char[] cs = new char[length];
            try
            {
                // The buffer from the size computed above is exactly what ToBase64CharArray fills,
                // padding included.
                Convert.ToBase64CharArray(orgb, 0, orgb.Length, cs, 0);
            }
            catch (System.ArgumentNullException)
            {
                return;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return;
            }

            try
            {
                // Append is false, so earlier content is replaced; ASCII is enough because Base64
                // output uses only ASCII characters.
                StreamWriter sw = new StreamWriter(sOutputFilename, false, Encoding.ASCII);
                sw.Write(cs);
                sw.Close();
            }
            catch
            {
                return;
            }
        }
    }
}
