namespace Galralia.Internal
{
    /// <summary>
    /// A download resumed: first the part already fetched (read again from the temp file), then the rest from the
    /// server.
    /// </summary>
    class ResumeStream : PStream
    {
        private readonly PStream _rest;
        private readonly PStream _done;
        private long _doneLeft;

        public ResumeStream(PStream rest, long resumeOffset, PStream done)
        {
            _rest = rest;
            _done = done;
            _doneLeft = resumeOffset;
            Name = "ResumeStream";
        }

        public override bool CanRead { get { return true; } }

        public override long Length { get { return _rest.Length; } }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_doneLeft > 0)
            {
                int read = _done.Read(buffer, offset, (int)System.Math.Min(count, _doneLeft));
                if (read > 0)
                {
                    _doneLeft -= read;
                    return read;
                }
                _doneLeft = 0;
            }
            return _rest.Read(buffer, offset, count);
        }

        public override void Close()
        {
            _done.Close();
            _rest.Close();
            base.Close();
        }
    }
}
