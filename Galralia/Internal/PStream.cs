using System;
using System.IO;

namespace Galralia.Internal
{
    /// <summary>
    /// Base of the library's stream chain (file, crypto, checksum, bandwidth and web streams): a Stream with a name,
    /// that reads, writes and knows its length only where a subclass says so.
    /// </summary>
    abstract class PStream : Stream
    {
        public string Name { get; set; }

        public static PStreamWrapper Wrap(Stream stream)
        {
            return new PStreamWrapper(stream);
        }

        /// <summary>
        /// Reads until count bytes are there or the stream ends; returns the bytes read.
        /// </summary>
        public static int BlockedRead(Stream stream, byte[] buffer, int offset, int count)
        {
            int done = 0;
            while (done < count)
            {
                int read = stream.Read(buffer, offset + done, count - done);
                if (read <= 0)
                    break;
                done += read;
            }
            return done;
        }

        public int BlockedRead(byte[] buffer, int offset, int count)
        {
            return BlockedRead(this, buffer, offset, count);
        }

        /// <summary>
        /// Reads and drops count bytes.
        /// </summary>
        public void SkipFwd(long count)
        {
            var buffer = new byte[(int)Math.Min(count, 65536)];
            while (count > 0)
            {
                int read = Read(buffer, 0, (int)Math.Min(count, buffer.Length));
                if (read <= 0)
                    throw new EndOfStreamException(Name);
                count -= read;
            }
        }

        public override bool CanRead { get { return false; } }

        public override bool CanWrite { get { return false; } }

        public override bool CanSeek { get { return false; } }

        public override long Length { get { throw new NotSupportedException(Name); } }

        public override long Position
        {
            get { throw new NotSupportedException(Name); }
            set { throw new NotSupportedException(Name); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException(Name);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException(Name);
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException(Name);
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException(Name);
        }
    }
}
