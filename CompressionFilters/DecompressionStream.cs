using System.IO;
using System.IO.Compression;

namespace CompressionFilters
{
    /// <summary>Reads a PDF stream of the Flate filter: zlib data (a two-byte header, then deflate).</summary>
    internal class DecompressionStream : DeflateStream
    {
        public DecompressionStream(Stream stream)
            : base(SkipHeader(stream), CompressionMode.Decompress)
        {
        }

        private static Stream SkipHeader(Stream stream)
        {
            stream.ReadByte();
            stream.ReadByte();
            return stream;
        }
    }
}
