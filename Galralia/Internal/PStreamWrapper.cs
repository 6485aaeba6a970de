using System;
using System.IO;

namespace Galralia.Internal
{
    /// <summary>
    /// A PStream over a framework stream; keeps the last exception of a read or write.
    /// </summary>
    class PStreamWrapper : PStream
    {
        protected Stream _s;

        public Exception LastException { get; private set; }

        public PStreamWrapper(Stream stream)
        {
            _s = stream;
            Name = "PStreamWrapper";
        }

        public override bool CanRead { get { return _s.CanRead; } }

        public override bool CanWrite { get { return _s.CanWrite; } }

        public override long Length { get { return _s.Length; } }

        public override long Position
        {
            get { return _s.Position; }
            set { _s.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                return _s.Read(buffer, offset, count);
            }
            catch (Exception e)
            {
                LastException = e;
                throw;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                _s.Write(buffer, offset, count);
            }
            catch (Exception e)
            {
                LastException = e;
                throw;
            }
        }

        public override void Flush()
        {
            _s.Flush();
        }

        public override void Close()
        {
            _s.Close();
            base.Close();
        }
    }
}
