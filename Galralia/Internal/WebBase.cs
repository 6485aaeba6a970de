/*
 * Wraps one HttpWebRequest through its life. The constructor builds the request; a caller then
 * opens the request stream to send a body, or calls GetResponse and GetResponseStream to read one.
 * Close or Abort frees the stream, the response and the request, in that order. SetException
 * records failures in Exception, WebException and WebExceptionResponse and rethrows them only when
 * _throwExceptions is set, so callers usually check the bool or int results. _s holds whichever
 * stream is open, wrapped as a PStream.
 */
using System;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace Galralia.Internal
{
    //WebGet has the file offset headers for resuming downloads
    //WebPut has sendchunged set to true 
    internal class WebBase : IDisposable
    {
        /// <summary>
        /// Reported as the response length when the server sends none, so ResponseExists still
        /// counts the response as present.
        /// </summary>
        public const long UnknownLength = 0x10000000000;

        #region FIELDS AND PROPERTIES

        /// <summary>
        /// Throws until a response has been read, including after a 404.
        /// </summary>
        public long ResponseLength
        {
            get
            {
                if (_responseContentLength < 0)
                    throw new Exception("No Response");

                return _responseContentLength;
            }
        }

        public HttpWebRequest _req = null;
        public HttpWebResponse _resp = null;
        public PStream _s;

        protected bool _called = false;
        public bool _throwExceptions;

        /// <summary>
        /// -1 means no response yet or a failed call, -2 means a 404, and any other value is the
        /// length.
        /// </summary>
        protected long _responseContentLength = -1;

        #endregion

        #region ERROR HANDLING
        public Exception Exception;

        public WebException WebException;
        public HttpWebResponse WebExceptionResponse;

        #endregion

        #region CONSTRUCTOR & DESTRUCTOR

        /// <summary>
        /// A negative length leaves ContentLength unset.
        /// </summary>
        public WebBase(string url, string method, long length, bool throwExceptions)
        {
            _req = (HttpWebRequest)WebRequest.Create(new Uri(url));
            _req.ContentType = "application/octet-stream";
            _req.Method = method;

            if (length >= 0)
            {
                _req.ContentLength = length;
            }

            _throwExceptions = throwExceptions;
        }

        /// <summary>
        /// Timeout grows with size but more slowly for larger bodies. Example: 200 KB gives 80 +
        /// 100 = 180 s; 4096 KB gives 180 + 256 = 436 s. At 2 GB or more the last rate applies,
        /// capped at the largest timeout allowed.
        /// </summary>
        public void SetReqTimeoutFromLength(long bytes)
        {
            long s = 0;
            // Lengths below 1024 bytes give kBytes 0 and the 60 s floor. Another example: 10 MB is
            // 10240 KB, so 240 + 10240 / 24 gives 666 s. The value in milliseconds is clamped to
            // int.MaxValue before it is assigned.
            long kBytes = bytes / 1024;

            if (kBytes < 100)
                s = 60 + kBytes;
            else if (kBytes < 300) 
                s = 80 + kBytes / 2;
            else if (kBytes < 600) 
                s = 100 + kBytes / 4;
            else if (kBytes < 1024) 
                s = 120 + kBytes / 8;
            else if (kBytes < 8192)
                s = 180 + kBytes / 16;
            else if (kBytes < 32 * 1024)
                s = 240 + kBytes / 24;
            else if (kBytes < 128 * 1024)
                s = 300 + kBytes / 32;
            else if (kBytes < 256 * 1024)
                s = 360 + kBytes / 40;
            else if (kBytes < 512 * 1024)
                s = 360 + kBytes / 48;
            else if (kBytes < 1024 * 1024)
                s = 420 + kBytes / 56;
            else
                s = 420 + kBytes / 64;

            _req.Timeout = (int)Math.Min(s * 1000, int.MaxValue);
        }

        public void SetReqTimeout(int ms)
        {
            _req.Timeout = ms;
        }
        public void SetWindow(long start, long length)
        {
            // Sends the range as one header, e.g. start 4096 and length 1024 give Window:
            // 4096+1024.
            _req.Headers.Add("Window", start + "+" + length);
            Debug.WriteLine("Window: " + start + "+" + length);
        }
        #endregion

        #region GET REQ & RESP STREAMS

        /// <summary>
        /// Returns false instead of throwing when the stream cannot be opened, unless
        /// _throwExceptions is set; only one stream may be open at a time.
        /// </summary>
        public bool GetRequstStream()
        {
            Debug.Assert(_s == null);

            try
            {
				 _s = PStream.Wrap( _req.GetRequestStream());

                return true;

            } catch(Exception e) {
                SetException(e, "GRqS");
                return false;
            }

        }
        /// <summary>
        /// Needs a prior successful GetResponse.
        /// </summary>
        public bool GetResponseStream()
        {
            Debug.Assert(_s == null);
            Debug.Assert(_resp != null);

            try
            {
				_s = PStream.Wrap( _resp.GetResponseStream());

                return true;

            }
            catch (Exception e)
            {
                SetException(e, "GRsS");
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Returns 1 when a response arrived, -1 for a 404 and 0 for any other failure. A 404 is
        /// detected from the exception message text and is not recorded as an exception. _called is
        /// set before the call, so Close accepts the request even if the call fails.
        /// </summary>
        public virtual int GetResponse()
        {
            Debug.Assert(_resp == null);
            Debug.Assert(_s == null);

            try
            {
                _called = true;

                Debug.Assert(_req != null);

                _resp = (HttpWebResponse)_req.GetResponse();

                Debug.Assert(_resp != null);

                _responseContentLength = _resp.ContentLength >= 0 ? _resp.ContentLength : UnknownLength;
            }
            catch (Exception e)
            {
                if (e.Message.IndexOf("404") != -1)
                {
                    _responseContentLength = -2;
                    Debug.WriteLine("404");
                }
                else
                    SetException(e, "GR");
            }

            return ResponseExists;
        }

        public int ResponseExists
        {
            get
            {
                if (_responseContentLength >= 0)
                    return 1;
                else if (_responseContentLength == -2)
                    return -1;
                else
                    return 0;
            }
        }


        /// <summary>
        /// Traces the status code when the server answered, and otherwise the web exception status;
        /// the latest error replaces any earlier one.
        /// </summary>
        protected void SetException(Exception e, string source)
        {

            Trace.WriteLine(source + ": " + e.Message);
            Exception = e;
            WebException = e as WebException;

            if (WebException != null)
            {
                WebExceptionResponse = WebException.Response as HttpWebResponse;

                if (WebExceptionResponse != null)
                    Trace.WriteLine("Code" +
                        WebExceptionResponse.StatusCode +
                        " " +
                        WebExceptionResponse.StatusDescription
                    );
                else
                    Trace.WriteLine("Status " +
                        WebException.Status + " " +
                        WebException.Source + " " +
                        WebException.Message
                    );
            }


            if (_throwExceptions)
                throw e;
        }

        /// <summary>
        /// Close errors are recorded, and _s is cleared either way, so a second call does nothing.
        /// </summary>
        public virtual void StreamClose()
        {
            lock (this)
            {
                if (_s != null)
                {
                    try
                    {
                        _s.Close();
                    }
                    catch (Exception e)
                    {
                        SetException(e, "SCl");
                    }
                    _s = null;
                }

            }
        }

        /// <summary>
        /// Closes without requiring a response, and only traces whatever that throws.
        /// </summary>
        public void Abort()
        {
            try
            {
                Close(true);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            
        }

        public void Close()
        {
            Close(false);
        }
        /// <summary>
        /// GetResponse must have been called unless the request is being aborted. The order is
        /// stream, then response, then request abort. Each field is nulled, and a null _req makes
        /// later calls return at once.
        /// </summary>
        public void Close(bool abort)
        {
            Debug.Assert(_req != null || _resp == null);

            if (_req == null)
                return;

            Debug.Assert(abort || _called, "Must get response or abort webrequest!");

            lock (this)
            {
                StreamClose();

                if (_resp != null)
                {
                    try
                    {
                        _resp.Close();
                    }
                    catch (Exception e)
                    {
                        SetException(e, "rsCl");
                    }
                    _resp = null;
                }

                if (_req != null)
                {
                    try
                    {
                        _req.Abort();
                    }
                    catch (Exception e)
                    {
                        SetException(e, "rqCl");
                    }
                    _req = null;
                }

            }
        }

        public void Dispose()
        {
            Close();
        }

    }
}
