/*
 * Issues HTTP GET requests and exposes the response body as a stream or a BinaryReader. The public
 * constructors send the request at once through Get. FromDelta uses the private constructor so it
 * can first add a Delta-File-Id header and a Window header, byte Range or KB range, and only then
 * send. For a KB range it reads and discards the leftover bytes so the stream begins at the
 * requested offset. Get closes the request when no response stream is obtained, so callers must
 * check _s or ResponseExists before reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace Galralia.Internal
{
    internal class WebGet : WebBase
    {
        /// <summary>
        /// Offsets below this go into a normal byte Range header; larger ones are sent as a KB
        /// range.
        /// </summary>
        const int MinSizeBeforeKB = 0x40000000;

        BinaryReader _reader;

        /// <summary>
        /// The dummy flag only separates this overload; it leaves the request unsent so FromDelta
        /// can add headers first.
        /// </summary>
        WebGet(string url, bool throwExceptions, bool dummy)
            : base(url, "GET", -1, throwExceptions)
        {
        }

        public WebGet(string url, int msTimeout, bool throwExceptions)
            : base(url, "GET", -1, throwExceptions)
        {
            SetReqTimeout(msTimeout);
            Get();
        }

        public WebGet(string url, bool throwExceptions, params string[] customHeaders)
            : base(url, "GET", -1, throwExceptions)
        {
            // Each string is added whole, so it must already be in "Name: value" form as
            // WebHeaderCollection.Add(string) expects.
            foreach (string header in customHeaders)
                _req.Headers.Add(header);

            Get();
        }

        public WebGet(string url, bool throwExceptions)
            : base(url, "GET", -1, throwExceptions)
        {
            Get();
        }

        public static WebGet FromOffset(string url, long startoffset, bool throwExceptions)
        {
            // Size 0 and deltaFileId 0 mean no Window and no Delta-File-Id header, so this is a
            // plain ranged GET from startoffset.
            return FromDelta(url, startoffset, 0, 0, throwExceptions);
        }
        public static WebGet FromOffset(string url, long startoffset, int size, bool throwExceptions)
        {
            return FromDelta(url, startoffset, size, 0, throwExceptions);
        }
        public static WebGet FromDelta(string url, long startoffset, long deltaFileId, bool throwExceptions)
        {
            return FromDelta(url, startoffset, 0, deltaFileId, throwExceptions);
        }
        public static WebGet FromDelta(string url, long startoffset, int size, long deltaFileId, bool throwExceptions)
        {
            WebGet retVal = new WebGet(url, throwExceptions, false);

            if (deltaFileId != 0)
                retVal._req.Headers.Add("Delta-File-Id", deltaFileId.ToString());
            
            int skip = 0;

            // When both are zero, no range is added and the request keeps its existing timeout.
            if (startoffset != 0 || size != 0)
            {
                // The timeout adds one second for every 256 KB of offset. Example: offset 1048576
                // gives 64 s.
                int timeout = 60 + (int)(startoffset / 262144);
                retVal.SetReqTimeout(timeout * 1000);

                // A nonzero size takes precedence: the Window header carries both start and size,
                // and no Range header is added.
                if (size != 0)
                    retVal.SetWindow(startoffset, size);

                else if (startoffset < MinSizeBeforeKB)
                    retVal._req.AddRange((int)startoffset);

                else
                {
                    // The KB range starts at the 1024-byte boundary below the offset, and the
                    // remainder is read and thrown away. Example: 1073742849 gives kOffset 1048576
                    // and skip 1.
                    int kOffset = (int)(startoffset >> 10);
                    skip = (int)(startoffset - (kOffset << 10));
                    retVal._req.AddRange("KB", kOffset);
                }

            }

            retVal.Get();

            // The skip runs only when a response stream was opened.
            if (skip > 0 && retVal._s != null)
            {
                // Reducing the length keeps ResponseLength equal to the bytes still readable;
                // negative markers such as -2 are left untouched.
                if (retVal._responseContentLength >= skip)
                    retVal._responseContentLength -= skip;
                
                Debug.Assert(retVal._s != null);
                // A short read here means the body ended before the discarded prefix was consumed.
                if (PStream.BlockedRead(retVal._s, new byte[skip], 0, skip) != skip)
                    throw new Exception("WebGet Skip: EOF");
            }

            return retVal;
        }

        void Get()
        {
            GetResponse();
            
            // ResponseExists is 1 only when a response arrived, so no stream is requested after a
            // 404 or another failure.
            if (ResponseExists > 0)
                GetResponseStream();

            // This close runs when no response arrived or its stream could not be opened, and it
            // leaves _req null.
            if (_s == null)
                Close();
        }

        public BinaryReader Reader
        {
            get
            {
                Debug.Assert(_s != null);
                // The reader is created on first use and reused after that.
                if (_reader == null)
                    _reader = new BinaryReader(_s);

                return _reader;
            }
        }

        public override void StreamClose()
        {
            try
            {
                // Closing the BinaryReader also closes the wrapped stream, so _s is nulled to keep
                // base.StreamClose from closing it a second time.
                if (_reader != null)
                {
                    _reader.Close();
                    _reader = null;
                    _s = null;
                }
            }
            catch (Exception e)
            {
                SetException(e, "gCl");
            }
            base.StreamClose();
        }

    }
}
