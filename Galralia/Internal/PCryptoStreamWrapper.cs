using System.IO;
using System.Security.Cryptography;

namespace Galralia.Internal
{
    /// <summary>
    /// A CryptoStream over a PStream; the length is the one of the stream it wraps.
    /// </summary>
    class PCryptoStreamWrapper : PStreamWrapper
    {
        private readonly PStream _inner;

        public PCryptoStreamWrapper(PStream stream, ICryptoTransform transform, CryptoStreamMode mode)
            : base(new CryptoStream(stream, transform, mode))
        {
            _inner = stream;
            Name = "PCryptoStreamWrapper";
        }

        public override long Length { get { return _inner.Length; } }

        public override long Position
        {
            get { return _inner.Position; }
            set { throw new System.NotSupportedException(Name); }
        }
    }
}
