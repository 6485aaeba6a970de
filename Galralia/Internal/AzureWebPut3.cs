/*
 * Implements a write-only stream that cuts outgoing data into a series of HTTP PUT requests. Each
 * request starts with a binary header: three ids, the absolute position, the payload length and a
 * flags byte. Write opens a put sized by BeginPutCheck, DoWrite forwards bytes and closes the put
 * once its announced length is reached, and ClosePut waits for the response, advances the position
 * and passes the outcome to EndPutCheck, which tunes a put length shared by every instance.
 * BufferHolder pools 4 MiB arrays, and DeltaStreamer compares local blocks against server block
 * MD5s to build run-length match commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Threading;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Galralia.Internal
{
    class AzureWebPut3 : PStream
    {
        /// <summary>
        /// Puts are clipped so none crosses a multiple of this size in absolute position; for
        /// example a put starting at 5 MiB can carry at most 3 MiB.
        /// </summary>
        const int MaxChunkSize = 4 * 1024 * 1024;

        /// <summary>
        /// Static, so the throughput tuning done by EndPutCheck carries over to every instance in
        /// the process; it starts at the 4 MiB maximum.
        /// </summary>
        static int _suggestedPutLen = AzureWebPut3.MaxChunkSize;
        WebPut _put = null;
        readonly String _url;
        /// <summary>
        /// _totPos is the absolute offset the next put header reports; _totLen is the total length,
        /// or long.MaxValue when the length was given as negative.
        /// </summary>
        long _totPos, _totLen;
        /// <summary>
        /// _curPutLen is the payload size announced in the open put's header, and _curPutPos counts
        /// bytes written into it so far.
        /// </summary>
        int _curPutPos = 0, _curPutLen = 0;
        long _rawFileSize;
        PStream _s;
        Guid _taskId, _pathId, _accountId;
        DateTime _putStart;
        public int deltaCompSize = -1;
        public int deltaCompSizeEquvivalent = -1;
        /// <summary>
        /// Set by Init; while positive, every put carries exactly this many bytes and EndPutCheck
        /// does no tuning.
        /// </summary>
        int deltaForcedChunkSize = -1;
        /// <summary>
        /// When set, OpenPut writes the header and data to this stream instead of starting a
        /// WebPut, BeginPutCheck uses the full requested size, and ClosePut skips the response
        /// handling.
        /// </summary>
        public PStream _customOutput = null;

        /// <summary>
        /// After a put of a full 4 MiB, the next ClosePut polls every 100 ms until _putClosedWait
        /// (1.9 s after the previous response) before it asks for its own response.
        /// </summary>
        bool delayGetReq = false;

        MemoryStream _debugS = new MemoryStream();

        DateTime _putClosedWait = DateTime.Now;

        /// <summary>
        /// A negative length marks the total as unknown: _totLen becomes long.MaxValue and
        /// _rawFileSize keeps the magnitude, so -1000 gives _rawFileSize 1000.
        /// </summary>
        public AzureWebPut3(string url, long length, long startPos, int blockSize, Guid accountId, Guid taskId, Guid pathId)
        {
            Name = "WindowedWebPut";
            _accountId = accountId;
            _taskId = taskId;
            _pathId = pathId;
            _url = url;
            _totLen = length >= 0 ? length : long.MaxValue;
            _rawFileSize = length < 0 ? -length : length;
            _totPos = startPos;
        }

        public override long Length
        {
            get { return _totLen; }
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public bool IsConnected
        {
            get
            {
                return _s != null;
            }
        }

        public override long Position
        {
            get { return _totPos; }
        }

        /// <summary>
        /// Only allowed between puts; the next header reports an offset that is larger by the
        /// skipped count.
        /// </summary>
        public void Skip(int bytes)
        {
            if (_s != null)
                throw new Exception("Can't skip while putting");

            _totPos += bytes;
        }

        public bool IsChunked { get { return _totLen == long.MaxValue; } }

        /// <summary>
        /// Must run while no put is open; compSize becomes the forced size of every later put, and
        /// uncompSize is the number of raw bytes that one compressed chunk stands for.
        /// </summary>
        public void Init(int compSize, int uncompSize, long pos)
        {
            if (IsConnected) throw new Exception("Put.Init: Open Connection");
            deltaCompSize = compSize;
            deltaCompSizeEquvivalent = uncompSize;
            _totPos = pos;
            deltaForcedChunkSize = compSize;
        }
        public int GetSuggestedPutLen()
        {
            return _suggestedPutLen;
        }

        /// <summary>
        /// Tunes _suggestedPutLen from the time since BeginPutCheck; the elapsed time is reduced by
        /// half of itself, capped at 4 s. A full-size put taking 2 s gives 1 s effective and a
        /// metric of (1)*14/1 = 14.
        /// </summary>
        public void EndPutCheck(bool ok)
        {
            if (_customOutput != null || deltaForcedChunkSize > 0)
                return;

            int oldPutLen = _suggestedPutLen;

            TimeSpan span = DateTime.Now - _putStart;


            double bytesPerSec = (_curPutLen) / span.TotalSeconds;

            double _totalSeconds = span.TotalSeconds;
            double extraseconds = _totalSeconds / 2.0;
            const int maxextraseconds = 4;
            if (extraseconds > maxextraseconds) extraseconds = maxextraseconds;
            _totalSeconds -= extraseconds;

            double putmbps = ((float)_curPutLen/_suggestedPutLen)*14/_totalSeconds;
            float bytespsf = (float)putmbps;

            // Growth needs a successful put, room below 4 MiB, and a put larger than a tenth of
            // the suggested length; otherwise a metric above 2.5 doubles the length.
            if (ok && _suggestedPutLen < MaxChunkSize && _curPutLen * 10 > _suggestedPutLen)
            {
                if((float)_curPutLen/_suggestedPutLen==_curPutLen && _suggestedPutLen < 256*1024)
                {
                    if (putmbps > 50)
                        _suggestedPutLen *= 16;
                    else if (putmbps > 20)
                        _suggestedPutLen *= 8;
                    else if (putmbps > 8)
                        _suggestedPutLen *= 4;
                }
                else if(putmbps>2.5)
                    _suggestedPutLen *= 2;
            }

            // The metric is inverted so that larger means slower; shrinking only applies to puts
            // longer than 5 s while the length is above 1024. A metric of 0.2 inverts to 5 and
            // divides the length by 8.
            putmbps = 1 / putmbps;

            if (_suggestedPutLen > 1024 && span.TotalSeconds > 5)
            {
                if (putmbps > 4.5) _suggestedPutLen /= 8;
                else if (putmbps > 2.5) _suggestedPutLen /= 4;
                else if (putmbps > 1.5) _suggestedPutLen /= 2;
                else if (!ok && putmbps > 1) _suggestedPutLen /= 2;
                else if (!ok && _suggestedPutLen > 64 * 1024) _suggestedPutLen /= 2;
            }

            if (oldPutLen != _suggestedPutLen)
                Trace.WriteLine("SuggestedPutLen changed from " + Util.FormatSize(oldPutLen) + " to " + Util.FormatSize(_suggestedPutLen) + " at "+ bytespsf);
            else if (_totPos % MaxChunkSize == 0 && _totPos != 0)
                Debug.WriteLine("Done chunk at " + _totPos / MaxChunkSize + " at chunksize " + Util.FormatSize(_suggestedPutLen)+ " at " + bytespsf);
        }

        /// <summary>
        /// Returns the payload size for the next put and starts its timer. With a 5 MiB position, a
        /// 4 MiB suggestion and a large maxsize, the chunk boundary limits the result to 3 MiB. In
        /// delta mode the put also stops at offset deltaCompSize within its chunk.
        /// </summary>
        public int BeginPutCheck(long maxsize)
        {
            if (deltaForcedChunkSize > 0)
                return deltaForcedChunkSize;

            if (_customOutput != null)
                return (int)maxsize;

            if (maxsize > _suggestedPutLen)
                maxsize = _suggestedPutLen;

            if (_totPos % MaxChunkSize + maxsize > MaxChunkSize)
                maxsize = (int)(MaxChunkSize - _totPos % MaxChunkSize);

            if (deltaCompSize > 0)
            {
                int pos = (int)(_totPos % MaxChunkSize);
                if (pos + maxsize > deltaCompSize)
                    maxsize = deltaCompSize - pos;
            }

            _putStart = DateTime.Now;

            return (int)maxsize;
        }

        /// <summary>
        /// The header size in plus is 1 marker byte, three 16-byte ids, an 8-byte position, a
        /// 4-byte length and 1 flags byte: 62 bytes, or 66 with the 4-byte delta equivalent. The
        /// WebPut is created for exactly header plus payload.
        /// </summary>
        public void OpenPut(long maxsize)
        {
            if (_s != null) throw new Exception("WindowedWebPut: Put already open");
            int putsz = BeginPutCheck(maxsize);

            bool delta = deltaCompSize > 0;

            long plus = 1 + 16 + 16 + 16 + 8 + 4 + 1 + (delta ? 4 : 0);

            if (_customOutput != null)
                _s = _customOutput;
            else
            {
                _put = new WebPut(_url, plus + putsz, 0, true);
                _s = new BandwidthStream(_put._s);
            }

            Stream s = _s;

            s.WriteByte((byte)51);
            StreamX.WriteB(s, _accountId);
            StreamX.WriteB(s, _taskId);
            StreamX.WriteB(s, _pathId);
            StreamX.WriteB(s, _totPos);
            StreamX.WriteB(s, putsz);
            bool useDeltaEquvivalent = false;
            // Flag bit 0 marks the put that finishes the file. In delta mode the last chunk also
            // counts as finished when this put ends exactly at deltaCompSize within the chunk.
            bool complete = _totPos + putsz == _totLen;
            if (deltaCompSize > 0 && _totPos + deltaCompSizeEquvivalent == _totLen)
            {
                if ((_totPos + putsz)%MaxChunkSize == deltaCompSize)
                    complete = true;
            }

            // Flag bit 1 tells the receiver that a 4-byte uncompressed-equivalent length follows.
            byte slutbyte_ = (byte)((complete ? 1 : 0) | (delta ? 2 : 0));

            s.WriteByte(slutbyte_);
            if (delta) StreamX.WriteB(s, deltaCompSizeEquvivalent);

            _curPutLen = putsz;
            _curPutPos = 0;
        }

        /// <summary>
        /// Prints the contents of _debugS as hex, 16 bytes per line, then a separator.
        /// </summary>
        void DebugFlush()
        {
            Stream s = _debugS;
            long opos = s.Position;
            s.Position = 0;
            byte[] buf = new byte[16];
            int l;
            while((l=s.Read(buf,0,16))>0)
            {
                for (int i = 0; i < l; i++)
                    System.Diagnostics.Debug.Write(buf[i].ToString("x2") + " ");
                System.Diagnostics.Debug.Write("\n");
            }
            System.Diagnostics.Debug.Write("----");
        }

        /// <summary>
        /// Ends the current put. A response of 1 counts as success; any other value throws the
        /// put's WebException or a generic error. On every path the timing goes to EndPutCheck
        /// first, and an exception is rethrown after that.
        /// </summary>
        public void ClosePut()
        {
            if (_customOutput == null)
            {
                int ret;
                try
                {
                    _s.Flush();

                    while (delayGetReq && DateTime.Now < _putClosedWait)
                        Thread.Sleep(100);

                    ret = _put.GetResponse();

                    // Decides whether the following put must wait before asking for its response;
                    // this applies only after a full 4 MiB put.
                    delayGetReq = _curPutLen >= MaxChunkSize;
                    
                    _putClosedWait = DateTime.Now + TimeSpan.FromSeconds(1.9f);
                    
                    EndPutCheck(ret == 1);
                }
                catch (Exception)
                {
                    EndPutCheck(false);
                    throw;
                }

                if (ret != 1)
                    throw _put.WebException != null ? _put.WebException : new Exception("Put failed??");

                _put.Close();
                _put = null;
            }

            _s = null;

            // In delta mode, reaching offset deltaCompSize within a chunk jumps the position
            // forward by the raw size the compressed chunk stands for. Starting at 8 MiB with comp
            // 1 MiB and equivalent 4 MiB, the position goes 8 to 9 to 12 MiB.
            _totPos += _curPutPos;
            _curPutPos = 0;
            _curPutLen = 0;
            if (deltaCompSize > 0)
            {
                int opos = (int)(_totPos % MaxChunkSize);
                if (opos == deltaCompSize) _totPos += deltaCompSizeEquvivalent - deltaCompSize;
            }
        }

        /// <summary>
        /// Bytes are forwarded before the overflow check, so an oversize write has already reached
        /// the stream when it throws. Reaching the announced length closes the put.
        /// </summary>
        public void DoWrite(byte[] buffer, int offset, int count)
        {
            _s.Write(buffer, offset, count);

            _curPutPos += count;

            if (_curPutPos > _curPutLen) throw new Exception("WindowedWebPut: Write overflow");
            if (_curPutPos == _curPutLen)
                ClosePut();
        }

        /// <summary>
        /// Nothing to flush here; data reaches the server only when a full put is closed by
        /// DoWrite.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Drops the open put without reading a response and leaves _totPos unchanged, so the
        /// aborted bytes are not counted.
        /// </summary>
        public void Abort()
        {
            _s = null;
            if (_put != null)
            {
                _put.Abort();
                _put = null;
            }
        }

        /// <summary>
        /// Only a pending WebPut is closed; with _customOutput set, _put stays null and the stream
        /// is just released.
        /// </summary>
        public override void Close()
        {
            if (_put != null) ClosePut();
            _s = null;
        }

        /// <summary>
        /// Opens a put for the remaining length when none is open, writes up to the space left in
        /// it, and recurses for the rest. A 10-byte write with 4 bytes of room writes 4, which
        /// closes the put, then recurses with 6 into a new put.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                if (_s == null) OpenPut(_totLen - _totPos);

                int writeinc = count < _curPutLen - _curPutPos ? count : _curPutLen - _curPutPos;
                DoWrite(buffer, offset, writeinc);

                if (writeinc < count)
                    Write(buffer, offset + writeinc, count - writeinc);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                throw;
            }
        }
    }

    /// <summary>
    /// Pool of reusable 4 MiB byte arrays shared by all threads, locked on the static instance I.
    /// Get returns the oldest pooled array or allocates a new one. Release accepts an array of any
    /// size.
    /// </summary>
    class BufferHolder
    {
        static BufferHolder I = new BufferHolder();
        static List<byte[]> buffers = new List<byte[]>();

        public static byte[] Get()
        {
            lock (I)
            {
                if (buffers.Count == 0)
                    return new byte[4 * 1024 * 1024];

                byte[] ret = buffers[0];
                buffers.RemoveAt(0);
                return ret;
            }
        }

        public static void Release(byte[] b)
        {
            lock (I)
            {
                buffers.Add(b);
            }
        }
    }


    /// <summary>
    /// Fetches the server's per-block MD5 list for one 4 MiB chunk and encodes which local blocks
    /// match it. The encoding is a list of signed run-length bytes ending in 0.
    /// </summary>
    class DeltaStreamer
    {
        const int ChunkSize = 4 * 1024 * 1024;

        List<IAsyncResult> _abandoned = new List<IAsyncResult>();
        IAsyncResult _curAsync = null;
        long _position = 0;

        public Guid AccountId { get; set; }
        public Guid FolderId { get; set; }
        public Guid PathId { get; set; }
        public int DeltaBlockSize { get; set; }

        /// <summary>
        /// A request still in flight is parked in _abandoned. Completed parked requests are ended
        /// oldest first, their errors are ignored, and the cleanup stops at the first one still
        /// running.
        /// </summary>
        public void StartAsync(long position)
        {
            if (_curAsync != null)
                _abandoned.Add(_curAsync);

            while (_abandoned.Count > 0 && _abandoned[0].IsCompleted)
            {
                try
                {
                    AzCommitSvc.EndGetBlockMd5s(_abandoned[0]);
                }
                catch (Exception)
                {
                }
                _abandoned.RemoveAt(0);
            }

            _position = position;
            _curAsync = AzCommitSvc.BeginGetBlockMd5s(AccountId, FolderId, PathId, position, ChunkSize, DeltaBlockSize);
        }

        /// <summary>
        /// Reuses a prefetched request only when it was started for the same position. Otherwise it
        /// starts one, then blocks until the result arrives. _curAsync is cleared, so asking again
        /// for the same position issues a new request.
        /// </summary>
        public Guid[] GetMd5s(long position)
        {
            if (position != _position || _curAsync == null)
                StartAsync(position);

            Guid[] _srvDeltaHashes = AzCommitSvc.EndGetBlockMd5s(_curAsync);
            _curAsync = null;

            return _srvDeltaHashes;
        } 

        public List<byte> _commands;
        MD5CryptoServiceProvider md5cs = new MD5CryptoServiceProvider();

        public int _calcStreamLength = 0;
        public bool CalcDelta(long pos, byte[] buf, int length)
        {
            return CalcDelta(buf, length, GetMd5s(pos));
        }

        public Guid[] TestCalcM5s(byte[] buf, int len)
        {
            return TestCalcM5s(new MemoryStream(buf, 0, len));
        }

        /// <summary>
        /// Hashes the stream in DeltaBlockSize pieces, with a shorter last piece; each 16-byte MD5
        /// becomes one Guid.
        /// </summary>
        public Guid[] TestCalcM5s(Stream s)
        {
            int dbs = DeltaBlockSize;
            byte[] buf = new byte[dbs];
            List<Guid> list = new List<Guid>();
            while (true)
            {
                int r = s.Read(buf, 0, dbs);
                if (r == 0) 
                    break;
                Guid tmd5 = new Guid(md5cs.ComputeHash(buf, 0, r));
                list.Add(tmd5);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Allows the encoded output up to twice the input, and throws unless every one of the
        /// length bytes was covered by blocks.
        /// </summary>
        public bool CalcDelta(byte[] buf, int length, Guid[] _srvDeltaHashes)
        {
            int csl;
            bool ret = CalcDelta(buf, 0, 2 * length, length, _srvDeltaHashes, out csl);

            if (csl != length)
                throw new Exception("CalcDelta violated length assumption");

            return ret;
        }

        /// <summary>
        /// Walks whole blocks from offset/DeltaBlockSize. It stops at a partial block, at the end
        /// of the server hash list, or when the projected output would reach maxCompLength. Indexes
        /// into buf are absolute block positions, not relative to offset.
        /// </summary>
        public bool CalcDelta(byte[] buf, int offset, int maxCompLength, int maxLength, Guid[] _srvDeltaHashes, out int length)
        {
            length = 0;
            if (_srvDeltaHashes == null) return false;

            #region calc commands
            int startblock = offset / DeltaBlockSize;
            int maxpos = offset + maxLength;

            if (DeltaBlockSize < 1024 || DeltaBlockSize % 1024 != 0) throw new Exception("Invalid delta size");
            const int blocksPerDeltaBlock = 128;
            int savsblock = DeltaBlockSize / 1024;
            const int goodRowLen = 1;

            _commands = new List<byte>();

            int total = (_srvDeltaHashes.Length);
            int matches = 0;

            int pcmd = 0;
            int plen = 0;

            int mbytes = 0;
            int obytes = 0;
            int tbytes = 0;

            for (int block = startblock; block < total; block++)
            {
                int from = block * DeltaBlockSize;
                int count = DeltaBlockSize;
                if (maxpos < from + count) count = maxpos - from;
                if (count < DeltaBlockSize) 
                {
                    total = block;
                    break;
                }

                Guid tmd5 = new Guid(md5cs.ComputeHash(buf, from, count));
                bool isEqual = tmd5 == _srvDeltaHashes[block];

                int diff = isEqual ? -1 : 1;

                // Projected output size: literal bytes so far plus commands, 2 spare command
                // bytes, and this block's bytes when it differs.
                int future = mbytes + _commands.Count + goodRowLen + 1 + (isEqual ? 0 : DeltaBlockSize);

                if (future >= maxCompLength)
                {
                    total = block;
                    break;
                }

                if (!isEqual) mbytes += DeltaBlockSize;


                if (isEqual) matches++;
                if (isEqual) obytes += DeltaBlockSize;

                // Runs are counted in 1024-byte units, positive for literal blocks and negative
                // for matches. A run is flushed when the kind changes or would pass 127 units.
                // With 64 KiB blocks (64 units), each run holds a single block, because 128 > 127.
                if (pcmd == -diff || plen + savsblock > 127)
                {
                    _commands.Add((byte)(pcmd * plen));
                    pcmd = diff;
                    plen = 0;
                }

                if (pcmd == 0) pcmd = diff;

                plen += savsblock;
            }
            if (plen > 0) _commands.Add((byte)(pcmd * plen));

            _commands.Add((byte)0);

            // length is the number of bytes covered by blocks, and finalSize counts literal bytes
            // plus command bytes. Above 92% of length the delta is rejected and _commands cleared;
            // for 4 MiB covered, finalSize must stay at or below about 3.86 MB.
            length = mbytes + obytes;
            tbytes = mbytes + _commands.Count;

            int finalSize = length - obytes + _commands.Count;

            _calcStreamLength = finalSize;

            if ((float)finalSize / (float)length > 0.92f)
            {
                Debug.WriteLine("Few matches, " + matches + " / " + total + "   " + (float)(100 * finalSize) / (float)length + "%");
                _commands = null;
                return false;
            }

            Debug.WriteLine("Many matches, " + matches + " / " + total + "   " + (float)(100 * finalSize) / (float)length + "%");
            return true;

            #endregion
        }
    }
}
