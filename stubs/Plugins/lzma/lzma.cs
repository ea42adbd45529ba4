// Stand-in for the LZMA plugin's `lzma` class (a native library under Unity). Only the call that
// LevelResManager makes: decompressBuffer on an .lzma ("LZMA alone") buffer, whose 13-byte header
// holds the 5 coder property bytes and the 64-bit unpacked size (-1 when the stream ends with an
// end marker). The decoding itself is SharpCompress's LzmaStream.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

public static class lzma
{
    private const int HeaderSize = 13;

    /// <summary>
    /// Returns 0 on success with outBuffer holding the unpacked bytes; 1 when the header is
    /// missing or wrong, 2 when the packed data can't be decoded.
    /// </summary>
    public static int decompressBuffer(byte[] inBuffer, ref byte[] outBuffer, bool makeFinalBuffer)
    {
        if (inBuffer == null || inBuffer.Length < HeaderSize)
        {
            return 1;
        }

        byte[] props = new byte[5];
        Array.Copy(inBuffer, props, 5);
        long unpackedSize = BitConverter.ToInt64(inBuffer, 5);
        if (unpackedSize < -1 || unpackedSize > int.MaxValue)
        {
            return 1;
        }

        try
        {
            using (var input = new MemoryStream(inBuffer, HeaderSize, inBuffer.Length - HeaderSize))
            using (var decoder = new LzmaStream(props, input, inBuffer.Length - HeaderSize, unpackedSize))
            using (var output = new MemoryStream())
            {
                decoder.CopyTo(output);
                if (unpackedSize >= 0 && output.Length != unpackedSize)
                {
                    return 2;
                }
                outBuffer = output.ToArray();
            }
        }
        catch (Exception)
        {
            return 2;
        }
        return 0;
    }
}
