/*
 * Round-trips about 2 MB of generated SQL-like text through LzmaCompression's file encoder and
 * decoder, checking that the packed file is under half the input's size and carries the input
 * length in its header. It also checks that decoding a stream too short for that header returns
 * false and writes nothing. ConfigText supplies the input, and the first test works in its own
 * temporary directory, which it deletes at the end.
 */
using System;
using System.IO;
using System.Text;
using com.talneria;
using Xunit;

public class LzmaTests
{
    // About 2 MB of table rows, the size of the game's config file.
    static byte[] ConfigText()
    {
        StringBuilder sb = new StringBuilder("CREATE TABLE t_item (id INTEGER, name TEXT, price INTEGER, note TEXT);\n");
        // The fixed seed repeats the random ids and prices on every run, but Guid.NewGuid still
        // makes each run's text different.
        Random r = new Random(7);
        // 2 << 20 is 2,097,152; rows are added until the builder reaches that many characters, so
        // the text is at least that long.
        for (int i = 0; sb.Length < 2 << 20; i++)
            sb.AppendFormat("INSERT INTO t_item VALUES ({0}, 'item_{1}', {2}, '{3}');\n", i, r.Next(5000), r.Next(100000), Guid.NewGuid());
        return Encoding.UTF8.GetBytes(sb.ToString());
    }

    [Fact]
    public void EncodeThenDecodeGivesTheSameBytes()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        byte[] data = ConfigText();
        File.WriteAllBytes(Path.Combine(dir, "config.sql"), data);

        Assert.True(LzmaCompression.Encode(Path.Combine(dir, "config.sql"), Path.Combine(dir, "config.7z")));
        byte[] packed = File.ReadAllBytes(Path.Combine(dir, "config.7z"));
        Assert.True(packed.Length < data.Length / 2);
        // Reads eight bytes from offset 5 with BitConverter, in the machine's byte order, as the
        // uncompressed length.
        Assert.Equal(data.Length, BitConverter.ToInt64(packed, 5));

        Assert.True(LzmaCompression.Decode(Path.Combine(dir, "config.7z"), Path.Combine(dir, "out.sql")));
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "out.sql")));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void DecodeOfATruncatedHeaderFails()
    {
        MemoryStream output = new MemoryStream();
        Assert.False(LzmaCompression.Decode(new MemoryStream(new byte[] { 0x5d, 0, 0, 0, 1, 3, 0 }), output));
        Assert.Equal(0, output.Length);
    }
}
