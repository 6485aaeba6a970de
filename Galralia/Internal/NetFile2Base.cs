namespace Galralia.Internal
{
    /// <summary>
    /// A file transfer (upload or download) in steps: position and length of the encrypted content and the
    /// checksums of the raw and the encrypted content.
    /// </summary>
    abstract class NetFile2Base : NetFileBase
    {
        /// <summary>
        /// Bytes read per step of a download.
        /// </summary>
        protected const int BlockSize = 4096;

        /// <summary>
        /// The longest local path the file system takes.
        /// </summary>
        const int MaxPath = 260;

        protected readonly bool _upload;
        protected readonly Crypto2 _crypto2;
        protected long _cur;
        protected long _len;
        protected bool _finished;

        public readonly ValueProviderStream CrcEncryptedContent;
        public readonly ValueProviderStream CrcRawContent = new Crc32Stream();

        protected NetFile2Base(ChangedHead ch, bool upload)
            : this(ch, upload, new Crc32Stream())
        {
        }

        protected NetFile2Base(ChangedHead ch, bool upload, ValueProviderStream crcEncryptedContent)
            : base(ch)
        {
            _upload = upload;
            _crypto2 = _crypto;
            CrcEncryptedContent = crcEncryptedContent;
        }

        protected static bool IsFilePathTooLong(string path)
        {
            return path.Length >= MaxPath;
        }

        protected void SetFinished(bool finished, string where)
        {
            Trace.WriteLine("Finished " + finished + " (" + where + ")");
            _finished = finished;
        }

        public override bool IsFinished()
        {
            return _finished;
        }

        public override void UpdateProgress()
        {
        }

        /// <summary>
        /// The part done, 0 to 1.
        /// </summary>
        public double UpdateProgressX()
        {
            if (_finished || _len <= 0)
                return 1;
            return (double)_cur / _len;
        }
    }
}
