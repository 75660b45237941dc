/*
 * Compresses and decompresses with the SevenZip LZMA coder using a small custom layout. The layout
 * is 5 bytes of coder properties, then the uncompressed length as an 8-byte Int64 in
 * BitConverter's machine byte order, then the compressed data. The file overloads open both files,
 * call the stream overloads and close the files; the stream overloads leave their streams open.
 */
using System;
using System.IO;
using SevenZip.Compression.LZMA;
using SevenZip;

namespace com.talneria
{
    public static class LzmaCompression
    {
        public static bool Encode(string inFile, string ouFile)
        {
            FileStream fs1 = File.OpenRead(inFile);
            if (fs1 == null) return false;
            FileStream fs2 = File.Create(ouFile);
            if (fs2 == null) return false;

            bool ret = Encode(fs1, fs2);

            fs1.Close();
            fs2.Close();
            return ret;
        }

        public static bool Encode(Stream inStream, Stream outStream)
        {
            Encoder enc = new Encoder();
            if (enc == null) return false;
            CoderPropID[] propIDs = 
				{
					CoderPropID.DictionarySize,
					CoderPropID.NumFastBytes,
				};
            // A dictionary of 16777216 bytes (16 MiB) and 128 fast bytes. Decode reads these back
            // from the written header instead of assuming them.
            object[] properties = 
				{
					16777216,
					128,
				};
            enc.SetCoderProperties(propIDs, properties);
            enc.WriteCoderProperties(outStream);
            long fileSize = inStream.Length;
            byte[] bs = BitConverter.GetBytes(fileSize);
            outStream.Write(bs, 0, bs.Length);

            enc.Code(inStream, outStream, -1, -1, null);

            return true;
        }

        public static bool Decode(string inFile, string ouFile)
        {
            FileStream fs1 = File.OpenRead(inFile);
            if (fs1 == null) return false;
            FileStream fs2 = File.Create(ouFile);
            if (fs2 == null) return false;

            bool ret = Decode(fs1, fs2);

            fs1.Close();
            fs2.Close();

            return ret;
        }
        public static bool Decode(Stream inStream, Stream outStream)
        {
            Decoder dec = new Decoder();
            if (dec == null) return false;
            byte[] properties = new byte[5];
            int n = inStream.Read(properties, 0, 5);
            // A header shorter than 5 + 8 bytes returns false before anything is decoded.
            if (n != 5) return false;

            byte[] data32 = new byte[8];
            n = inStream.Read(data32, 0, data32.Length);
            if (n != data32.Length) return false;
            long fileSize = BitConverter.ToInt64(data32, 0);
            dec.SetDecoderProperties(properties);
            // The stored length tells the decoder how many bytes to write to outStream.
            dec.Code(inStream, outStream, -1, fileSize, null);
            return true;
        }
    }

}
