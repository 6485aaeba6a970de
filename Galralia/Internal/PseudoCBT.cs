namespace Galralia.Internal
{
    /// <summary>
    /// The plain side of a file's cipher stream (before the block cipher when encrypting, after it when decrypting):
    /// each 16-byte block of the file is tweaked by a value of its position (counted from the offset the transfer
    /// starts at), added when encrypting and taken off when decrypting, so equal plain blocks at different places
    /// give different cipher blocks.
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
            Transform(buffer, offset, read);
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            var data = new byte[count];
            System.Array.Copy(buffer, offset, data, 0, count);
            Transform(data, 0, count);
            _s.Write(data, 0, count);
        }

        // Byte i of the file gets byte i % 16 of its block's tweak (two mixed 64-bit values of the block's number).
        private void Transform(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++, _pos++)
            {
                ulong tweak = Mix((ulong)(_pos >> 4) * 2 + (ulong)((_pos >> 3) & 1));
                byte b = (byte)(tweak >> (int)(8 * (_pos & 7)));
                data[i] = _encrypt ? (byte)(data[i] + b) : (byte)(data[i] - b);
            }
        }

        private static ulong Mix(ulong z)
        {
            z += 0x9E3779B97F4A7C15UL;
            z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
            z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
            return z ^ (z >> 31);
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
