using System;

namespace Galralia.Internal
{
    /// <summary>
    /// A 256-bit value (a key or a SHA-256 hash) as two Guids.
    /// </summary>
    class Duid
    {
        public Guid a;
        public Guid b;

        public Duid(byte[] data)
        {
            var first = new byte[16];
            var second = new byte[16];
            Array.Copy(data, 0, first, 0, 16);
            Array.Copy(data, 16, second, 0, 16);
            a = new Guid(first);
            b = new Guid(second);
        }

        /// <summary>
        /// The 32 bytes of the value.
        /// </summary>
        public byte[] ToB32()
        {
            var data = new byte[32];
            Array.Copy(a.ToByteArray(), 0, data, 0, 16);
            Array.Copy(b.ToByteArray(), 0, data, 16, 16);
            return data;
        }
    }
}
