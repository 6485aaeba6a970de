/*
 * Provides a read-only stream over a remote file that is fetched one window at a time. Each window
 * is a WebGet.FromDelta request at _totPos with size _blockSize. _totPos marks the start of the
 * open window and _curGetPos the offset within it, so Position is their sum. Read moves across
 * windows until count is met or the server stops sending. Length opens the first window if the
 * total size is not known yet.
 */
using System;
using System.Diagnostics;

namespace Galralia.Internal
{
    /// <summary>
    /// A read-only stream that fetches the remote file in windows of _blockSize and opens each next
    /// GET at the current position as reads reach the end of a window.
    /// </summary>
    class WindowedWebGet : PStream
    {
        public readonly string _url;

        /// <summary>
        /// This advances only when a window is fully read, so it always points at the start of the
        /// open window.
        /// </summary>
        long _totPos;
        int _blockSize;

        WebGet _get = null;
        /// <summary>
        /// This stays -1 until the first window's header has been read.
        /// </summary>
        long _totLen = -1;
        long _curGetPos = 0;
        long _curGetLen = 0;
        long _deltaId = 0;
        
        /// <summary>
        /// A nonzero deltaId is sent as Delta-File-Id on every window; the other constructor leaves
        /// it 0, so that header is omitted.
        /// </summary>
        public WindowedWebGet(string url, long startPos, int blockSize, long deltaId)
        {
            Name = "WindowedWebGet";
            _url = url;
            _totLen = -1;
            _totPos = startPos;
            _blockSize = blockSize;
            _deltaId = deltaId;
        }

        public WindowedWebGet(string url, long startPos, int blockSize)
        {
            Name = "WindowedWebGet";
            _url = url;
            _totLen = -1;
            _totPos = startPos;
            _blockSize = blockSize;
        }

        public override long Length
        {
            get
            {
                // Calling Length before any read opens the first window, and the next Read
                // continues from it without a new request.
                if (_totLen == -1)
                    OpenGet(_blockSize);

                return _totLen;
            }
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public bool IsConnected { get { return _get != null; } }

        public override long Position
        {
            get { return _get != null ? _totPos + _curGetPos : _totPos; }
        }

        public void OpenGet(int size)
        {
            if (_get != null)
                throw new Exception("WindowedWebGet: Get already open");

            // Passing true makes request errors throw here instead of returning a WebGet with no
            // stream.
            _get = WebGet.FromDelta(_url, _totPos, size, _deltaId, true);

            // The total length comes from a server header on the first window; a missing header
            // makes long.Parse throw.
            if (_totLen == -1)
                _totLen = long.Parse(_get._resp.Headers["Nonwindowed-Original-Length"]);

            // This is the window's byte count; with no Content-Length it becomes UnknownLength,
            // and the window then ends only when the server stops sending.
            _curGetLen = _get.ResponseLength;
            _curGetPos = 0;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                // Once the total length is known and reached, Read returns 0 without contacting
                // the server.
                if (_totLen >= 0 && _totPos == _totLen)
                    return 0;

                Debug.Assert(_totLen == -1 || _totLen > _totPos);

                int totRead = 0;
                while (count > 0)
                {
                    if (_get == null)
                    {
                        if (_totLen >= 0 && _totPos == _totLen)
                            return 0;
                        OpenGet(_blockSize);
                    }

                    // Each read is clamped to what remains in the open window, so one call never
                    // reads past it.
                    long toRead = _curGetLen - _curGetPos;
                    if (count < toRead)
                        toRead = count;

                    toRead = _get._s.Read(buffer, offset, (int)toRead);

                    // A zero read returns what has been gathered so far and leaves the window
                    // open.
                    if (toRead == 0)
                    {
                        break;
                    }

                    offset += (int)toRead;
                    count -= (int)toRead;
                    totRead += (int)toRead;
                    _curGetPos += (int)toRead;

                    // When a window is used up, it is closed and the overall position advances by
                    // that window's length.
                    if (_curGetLen == _curGetPos)
                    {
                        _get.Close();
                        _get = null;
                        _totPos += _curGetLen;
                    }
                }
                return totRead;
            } catch (Exception e) {
                Trace.WriteLine(e);
                throw e;
            }
        }

        public override void Flush()
        {
        }

        public override void Close()
        {
            // Only the open window is released; _totPos is left unchanged.
            if (_get != null)
            {
                _get.Close();
                _get = null;
            }
        }
    }
}
