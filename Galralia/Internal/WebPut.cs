/*
 * Starts an HTTP PUT whose body is written to the request stream opened in the constructor, either
 * through _s or through Writer. A negative length makes the body chunked; a known length turns off
 * write buffering, so bytes go out as they are written. GetResponse closes the body before reading
 * the reply.
 */
using System;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace Galralia.Internal
{
    //WebGet has the file offset headers for resuming downloads
    //WebPut has sendchunged set to true 
    internal class WebPut : WebBase
    {
        BinaryWriter _writer;

        public WebPut(string url, long length, bool append, bool throwExceptions)
            : base(url, "PUT", length, throwExceptions)
        {

            if (length < 0)
                _req.SendChunked = true;
            else
                _req.AllowWriteStreamBuffering = false;

            if (append)
                _req.Headers.Add("Append", "true");

            GetRequstStream();

            // If the stream could not be opened, the request is closed at once and _s stays null.
            if (_s == null)
                Close();
        }



        public WebPut(string url, long length, long start, bool throwExceptions)
            : base(url, "PUT", length, throwExceptions)
        {
            if (length < 0)
                _req.SendChunked = true;
            else
                _req.AllowWriteStreamBuffering = false;

            SetWindow(start, length);

            // The timeout uses the absolute length, so a chunked body with length -1 gets the 60 s
            // floor.
            SetReqTimeoutFromLength(Math.Abs(length));

            GetRequstStream();

            if (_s == null)
                Close();
        }

        void SetHeaders(WebRequest req, string[] header)
        {
            if (header == null)
                return;

            // header holds name, value pairs, e.g. { "A", "1", "B", "2" } adds two headers, so its
            // length must be even.
            for (int i = 0; i < header.Length; i += 2)
            {
                req.Headers.Add(header[i], header[i + 1]);
            }
        }

        public WebPut(string url, long length, long start, bool throwExceptions, params string[] header)
            : base(url, "PUT", length, throwExceptions)
        {
            // This variant turns off buffering even for a negative length and sets no timeout from
            // the length.
            _req.AllowWriteStreamBuffering = false;
            SetHeaders(_req, header);

            SetWindow(start, length);

            GetRequstStream();

            if (_s == null)
                Close();
        }

        public BinaryWriter Writer
        {
            get
            {
                Debug.Assert(_s != null);
                // Created on first use over _s and reused until StreamClose.
                if (_writer == null)
                    _writer = new BinaryWriter(_s);

                return _writer;

            }
        }

        public override int GetResponse()
        {
            StreamClose();
            return base.GetResponse();
        }

        /// <summary>
        /// Closing the BinaryWriter also closes _s, so clearing _s here keeps the base close from
        /// closing it again.
        /// </summary>
        public override void StreamClose()
        {
            try
            {
                if (_writer != null)
                {
                    _writer.Close();
                    _writer = null;
                    _s = null;
                }
            }
            catch (Exception e)
            {
                SetException(e, "pSCl");
            }
            base.StreamClose();
        }
    }
}
