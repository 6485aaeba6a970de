namespace Galralia.Internal
{
    /// <summary>
    /// The plain side of a file's cipher stream: passes the bytes through and counts the position from the offset
    /// the transfer starts at.
    /// </summary>
    class PseudoCBT : PStream
    {
        private readonly PStream _s;
        private readonly bool _encrypt;
        private long _pos;

        public PseudoCBT(PStream stream, bool encrypt, long offset)
        {
            _s = stream;
            _encrypt = encrypt;
            _pos = offset;
            Name = encrypt ? "PseudoCBT enc" : "PseudoCBT dec";
        }

        public override bool CanRead { get { return _s.CanRead; } }

        public override bool CanWrite { get { return _s.CanWrite; } }

        public override long Length { get { return _s.Length; } }

        public override long Position
        {
            get { return _pos; }
            set { throw new System.NotSupportedException(Name); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = _s.Read(buffer, offset, count);
            _pos += read;
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _s.Write(buffer, offset, count);
            _pos += count;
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
