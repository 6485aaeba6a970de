/*
 * Throttles a wrapped PStream to the upload or download rate that BandwidthLimiter reports.
 * Transfers are cut into operations of _opsize bytes, which CheckBuffer sizes so each one lasts
 * SecsPerOp seconds at the current rate, and Sleep pauses between operations to hold that pace.
 * Writes gather bytes in _buffer until a full operation is ready, while reads are capped per
 * operation through IRead. A stream is used in one direction at a time: the asserts require the
 * write buffer to be empty whenever a read or a resize happens.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Galralia.Internal
{
    class BandwidthStream : PStream
    {
        PStream _s;
        byte[] _buffer;

        /// <summary>
        /// Bytes read from the inner stream since the last pause; IRead sleeps once this reaches
        /// _opsize.
        /// </summary>
        int _readInThisOp = 0;
        int _readBytesInBuffer = 0;
        int _writeBytesInBuffer = 0;

        float SecsPerOp = 0.6f;

        /// <summary>
        /// Planned start of the current operation; Sleep measures the next pause from it, and Flush
        /// resets it.
        /// </summary>
        DateTime _lastOp = DateTime.Now;

        int _opsize = 0;

        public BandwidthStream(PStream stream)
        {
            Name = "BandwidthStream";
            _s = stream;
        }

        int GetBps(bool read)
        {
            return read ? BandwidthLimiter.DownloadBPS : BandwidthLimiter.UploadBPS;
        }

        //Size the operations so each one takes about SecsPerOp at the current limit
        void CheckBuffer(bool read)
        {
            Debug.Assert(_writeBytesInBuffer == 0);
            Debug.Assert(_readBytesInBuffer == 0);

            SecsPerOp = 0.6f;
            int maxOpSize = 0x20000;
            int bps = GetBps(read);

            // Example: 100000 B/s gives 60000 bytes per 0.6 s operation. At 500000 B/s the size
            // would be 300000, so the cap sets 131072 bytes and SecsPerOp to about 0.262 s, which
            // keeps the rate but shortens the pauses.
            _opsize = (int)(bps * SecsPerOp);

            if (_opsize > maxOpSize)
            {
                SecsPerOp = (float)maxOpSize / (float)bps;
                _opsize = maxOpSize;
            }

            // Only writes stage data in _buffer; it grows to the largest operation size seen and
            // is never shrunk.
            if (!read && (_buffer == null || _buffer.Length < _opsize))
                _buffer = new byte[_opsize];
        }

        public void Sleep()
        {
            // If the pause ends in the future, _lastOp moves forward by exactly SecsPerOp so the
            // schedule does not drift. If the operation already overran, the clock restarts at
            // now, so the lost time is not made up with a burst.
            DateTime expectedOp = _lastOp + TimeSpan.FromSeconds(SecsPerOp);

            TimeSpan sleepTime = expectedOp - DateTime.Now;

            if (sleepTime.Ticks > 0)
            {
                _lastOp = expectedOp;
                Thread.Sleep(sleepTime);
            }
            else
                _lastOp = DateTime.Now;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            Debug.Assert(_readBytesInBuffer == 0);

            if (_writeBytesInBuffer == 0)
                CheckBuffer(false);

            while (count > 0)
            {
                //Will not fill buffer
                if (_writeBytesInBuffer + count < _opsize)
                {
                    Array.Copy(buffer, offset, _buffer, _writeBytesInBuffer, count);
                    _writeBytesInBuffer += count;
                    count = 0;
                }
                else
                {
                    //This should get written
                    int l = _opsize - _writeBytesInBuffer;

                    //Write in two
                    if (_writeBytesInBuffer > 0)
                    {
                        // Buffered bytes go first, then l bytes straight from the caller, so
                        // together they make exactly one operation of _opsize bytes. Example: with
                        // _opsize 60000, 10000 bytes buffered and count 100000, it sends 10000 +
                        // 50000, pauses, then stages the last 50000.
                        _s.Write(_buffer, 0, _writeBytesInBuffer);
                        _writeBytesInBuffer = 0;
                    }

                    _s.Write(buffer, offset, l);

                    CheckBuffer(false);
                    Sleep();

                    offset += l;
                    count -= l;
                }

            }
        }

        public int IRead(byte[] buffer, int offset, int count)
        {
            // When this operation's quota is used up, wait out the pace and start a new quota.
            if (!(_readInThisOp < _opsize))
            {
                Sleep();
                _readInThisOp = 0;
            }
            
            // A single inner read never crosses an operation boundary, so one call may return
            // fewer bytes than asked.
            if (_readInThisOp + count > _opsize)
                count = _opsize - _readInThisOp;

            Debug.Assert(count > 0);
            int ret = _s.Read(buffer, offset, count);

            _readInThisOp += ret;

            return ret;
        }

        //Wait until full buffer
        public override int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                Debug.Assert(_writeBytesInBuffer == 0);

                CheckBuffer(true);

                int totalBytes = 0;
                int read;
                // Loops until count bytes arrive or the inner stream returns 0, so this Read
                // blocks where a plain stream read could return early.
                for (read = 1; totalBytes < count && read > 0; totalBytes += read)
                    read = IRead(buffer, offset + totalBytes, count - totalBytes);

                return totalBytes;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                throw e;
            }
        }

        public override void Close()
        {
            if (_s != null)
            {
                // Staged bytes are flushed before the inner stream closes; nulling _s makes a
                // second Close do nothing.
                Flush();
                _s.Close();
                _s = null;
            }
        }

        public override void Flush()
        {
            // Restarting the clock makes the next operation wait a full period after a flush; the
            // partial buffer goes out without a pause.
            _lastOp = DateTime.Now;
            if (_writeBytesInBuffer > 0)
            {
                _s.Write(_buffer, 0, _writeBytesInBuffer);
                _writeBytesInBuffer = 0;
            }
            _s.Flush();
        }

        public override long Length
        {
            get
            {
                return _s.Length;
            }
        }
    }
}
