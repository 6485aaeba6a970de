using System;

namespace Galralia.Internal
{
    /// <summary>
    /// Passes the bytes read or written through and keeps their CRC-32 as its value.
    /// </summary>
    class Crc32Stream : ValueProviderStream
    {
        private PStream _s;
        private Crc32 _crc = new Crc32();

        public Crc32Stream()
        {
            Name = "Crc32Stream";
        }

        public override void Init(UInt32 value)
        {
            _crc = new Crc32(value);
        }

        public override uint Value
        {
            get { return _crc.Value; }
        }

        public override PStream Stream(PStream stream)
        {
            _s = stream;
            return this;
        }

        public override bool CanRead { get { return _s.CanRead; } }

        public override bool CanWrite { get { return _s.CanWrite; } }

        public override int Read(byte[] buffer, int offset, int count)
        {
            count = _s.Read(buffer, offset, count);
            _crc.Update(buffer, offset, count);
            return count;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _crc.Update(buffer, offset, count);
            _s.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            _s.Flush();
        }

        public override void Close()
        {
            if (_s != null)
            {
                _s.Close();
                _s = null;
            }
        }

        public override long Position
        {
            get { return _s.Position; }
            set { throw new NotSupportedException(); }
        }

        public override long Length
        {
            get { return _s.Length; }
        }
    }
}
