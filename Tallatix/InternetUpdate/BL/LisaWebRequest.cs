/*
 * Wraps one web download made through the configured web access. Create obtains a request object
 * from ConfigManager, headers may be added with AddHeader, ExecuteRequest runs the request and
 * keeps the response stream only for status OK, otherwise it throws LxWebException with a German
 * readable message. WriteToFile then copies that stream to a ".tmp" file and moves it over the
 * target. Close or Dispose releases the stream, result and request, so the expected order is
 * Create, AddHeader, ExecuteRequest, GetHeader or WriteToFile, Dispose.
 */
using Valvavel.Core.Diagnostics.Logging;
using Tallatix.Components.LxWebAccess;
using Tallatix.InternetUpdate.BL.Configuration;
using Tallatix.InternetUpdate.BL.ErrorHandling;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Tallatix.InternetUpdate.BL
{

    public class LisaWebRequest : IDisposable
    {
        static readonly Logger logger = LogManager.GetLogger("LisaWebRequest");
        private readonly string _url;

        private ILxWebRequest _request = null;
        private ILxWebResult _result = null;
        private Stream _stream = null;

        /// <summary>
        /// Erstellt eine Instanz der Klasse LisaWebRequest
        /// </summary>
        /// <param name="url">Die aufzurufende URL</param>
        public static LisaWebRequest Create(string url, IContextMode manualMode)
        {
            return new LisaWebRequest(url, manualMode);
        }

        private LisaWebRequest(string url, IContextMode manualMode)
        {
            _url = url;

            var configurationMgr = ConfigManager.Instance;
            var webAccess = configurationMgr.WebAccess;
            // Without a web access object the constructor only logs, and _request stays null, so
            // AddHeader has no effect.
            if (webAccess == null)
            {
                logger.Error("Kein Web-Acess Object vorhanden");
                return;
            }

            _request = webAccess.GetRequest(manualMode, url);
        }

        /// <summary>
        /// Executes the request.
        /// </summary>
        public void ExecuteRequest()
        {
            _result = _request.Execute();
            var resultCode = _result.ResultCode;
            // Any status other than 200 counts as failure, so _stream stays null and a later
            // WriteToFile writes nothing.
            if (resultCode != HttpStatusCode.OK)
            {
                var req = TranslateHttpStatusCode(resultCode, _url);
                logger.Info("Fehler beim LxWebRequest " + req);
                throw new LxWebException(resultCode, req);
            }

            _stream = _result.DataStream;
        }

        public static string GetTempFileName(string fullName)
        {
            if (fullName == null) throw new ArgumentNullException("fullName", "GetTempFileName parameter must not be null");
            // Appends to the full name instead of replacing the extension, e.g. "C:\dl\a.msi"
            // becomes "C:\dl\a.msi.tmp".
            var tempFileName = fullName + ".tmp";
            return tempFileName;
        }

        public static string TranslateHttpStatusCode(HttpStatusCode code, string url = null)
        {
            string ret;
            switch (code)
            {
                case HttpStatusCode.NotFound: //404
                    ret = string.Format("Es wurde keine Datei unter der URL '{0}' gefunden.", url);
                    break;
                case HttpStatusCode.ProxyAuthenticationRequired:
                    ret = "Es wurde eine Anfrage gestellt, die vom Proxy autorisiert werden muss, bevor er sie weiterleiten kann.";
                    break;
                case HttpStatusCode.RequestTimeout:
                    ret = "Bei der Anfrage ist ein Timeout aufgetreten.";
                    break;
                case HttpStatusCode.ServiceUnavailable:
                    ret = "Der Service ist nicht verfügbar (Service Unavailable).";
                    break;
                default:
                    ret = code.ToString();
                    // Splits the PascalCase enum name into words, e.g. BadGateway gives " Bad
                    // Gateway", trimmed to "Bad Gateway". A code with no enum name prints as
                    // digits, such as "599", and passes through unchanged.
                    ret = Regex.Replace(ret, "(?<gr>[A-Z][a-z]*)", " ${gr}").Trim();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Gibt einen HTTP-Header zurück.
        /// </summary>
        /// <param name="key">Schlüssel des Headers</param>
        /// <returns>Der Inhalt des Headers</returns>
        public string GetHeader(string key)
        {
            // Returns "" before ExecuteRequest and after Close, because _result is null then.
            if (_result != null)
            {
                var headers = (ILxHttpHeaders)_result.Headers;
                return (headers[key]);
            }

            return "";
        }

        /// <summary>
        /// Fügt einer Anfrage einen benutzerdefinierten Header hinzu.
        /// </summary>
        /// <param name="key">Der Header-Key</param>
        /// <param name="value">Der zugehörige Wert</param>
        public void AddHeader(string key, string value)
        {
            if (_request != null)
            {
                _request.Headers[key] = value;
            }
        }

        /// <summary>
        /// Schreibt die Datei in einem Stream
        /// </summary>
        /// <param name="fileName">Name der Datei</param>
        public void WriteToFile(string fileName)
        {
            if (_stream != null)
            {
                var tempFileName = GetTempFileName(fileName);
                try
                {
                    // FileMode.Create truncates a stale temp file left by an earlier run.
                    using (var destinationStream = new FileStream(tempFileName, FileMode.Create))
                    {
                        _stream.CopyTo(destinationStream);
                    }
                    // The target is replaced only after the whole stream has been copied, so an
                    // interrupted download never leaves a partial file under the final name.
                    MoveDownloadedFile(tempFileName, fileName);
                }
                catch (Exception)
                {
                    try
                    {
                        if (File.Exists(tempFileName))
                            File.Delete(tempFileName);
                    }
                    catch (Exception delEx)
                    {
                        // A failed delete is swallowed unless Error.IsCriticalException says
                        // otherwise, in which case the delete exception is rethrown instead of the
                        // original.
                        if (Error.IsCriticalException(delEx))
                            throw;
                    }
                    // Rethrows the original copy or move exception to the caller.
                    throw;
                }
            }
        }

        public static void MoveDownloadedFile(string tempFileName, string fullName)
        {
            // File.Move throws if the destination exists, so an older copy is deleted first.
            if (File.Exists(fullName))
                File.Delete(fullName);
            File.Move(tempFileName, fullName);
        }

        public void ReleaseObject(IDisposable obj)
        {
            // Exceptions from Dispose are ignored so that Close still releases the remaining
            // objects.
            try
            {
                if (obj != null)
                {
                    obj.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        public void Close()
        {
            // Releases in reverse order of creation: stream, then result, then request. Each field
            // is nulled, so calling Close again does nothing.
            ReleaseObject(_stream);
            _stream = null;
            ReleaseObject(_result);
            _result = null;
            ReleaseObject(_request);
            _request = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
