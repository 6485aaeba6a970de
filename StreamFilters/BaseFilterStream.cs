/*
 * Base for the filter streams: it wraps an inner stream and forwards the capability flags, Length,
 * Position, Seek, Flush and SetLength to it, leaving Read and Write to subclasses.
 */
using System.IO;

namespace StreamFilters
{
    internal abstract class BaseFilterStream : Stream
    {
        /// <summary>
        /// Not disposed when the filter is, since no Dispose override forwards to it.
        /// </summary>
        protected Stream BaseStream;

        public BaseFilterStream(Stream stream)
        {
            this.BaseStream = stream;
        }

        public override bool CanRead
        {
            get { return this.BaseStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return this.BaseStream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return this.BaseStream.CanWrite; }
        }

        /// <summary>
        /// Length and Position describe the inner, encoded stream, not the filtered bytes.
        /// </summary>
        public override long Length
        {
            get { return this.BaseStream.Length; }
        }

        public override long Position
        {
            get { return this.BaseStream.Position; }
            set { this.BaseStream.Position = value; }
        }

        public override void Flush()
        {
            this.BaseStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return this.BaseStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            this.BaseStream.SetLength(value);
        }
    }
}
