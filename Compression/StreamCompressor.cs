/*
 * Compresses a byte array in memory through an LzmaEncoder set up by kYLQEDU1Sr(5) and by
 * CompressionOptions parsed from options, then returns the bytes written.
 */
using System;
using System.IO;

namespace Compression
{
    internal class StreamCompressor
    {
        public static byte[] Compress(byte[] data, string options)
        {
            MemoryStream output = new MemoryStream();
            try
            {
                LzmaEncoder encoder = new LzmaEncoder(output);
                encoder.kYLQEDU1Sr(5);
                CompressionOptions settings = new CompressionOptions(options);
                encoder.o8aQ7MacHx(settings);
                encoder.Write(data, 0, data.Length);
                encoder.Finish();
                encoder.Close();
            }
            catch (Exception)
            {
                // On failure the memory stream is closed and the exception is rethrown, so no
                // partial result is returned.
                output.Close();
                throw;
            }
            return output.ToArray();
        }
    }
}
