/*
 * Downloads update items over HTTP into a temporary file, reports progress to the DownloadManager
 * and honours cancellation. DownloadSingleItem creates a tracker for the item, makes sure the
 * download folder exists and runs the request through RetryPolicy with the item's delays.
 * ReadDataStream then opens the temp file and reads Content-Length, and Download copies the stream
 * into it in 4 KB blocks. After a complete read, the temp file is moved to the item's full name, a
 * success is tracked and the manager unzips it. Failures are tracked, logged and raised as
 * download errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Valvavel.Core.Diagnostics.Logging;
using Tallatix.Components.LxWebAccess;
using Tallatix.InternetUpdate.BL.Configuration;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Klasse zum Download der Aktualisierungen.
    /// </summary> 
    internal class PIADownloadThread : CancelableDownloadThread
    {
        static Logger logger = LogManager.GetLogger("PIADownloadThread");
        #region Konstruktoren und Init

        /// <summary>
        /// Replaced for each item in DownloadSingleItem and used later by Download to track
        /// success. For that reason Download must run only after it has been assigned for the same
        /// item.
        /// </summary>
        private Tracker _tracker;

        public PIADownloadThread(ICollection<IDownloadItem> _updates, DownloadManager manager, IContextMode manualMode)
            : base(_updates, manager, manualMode)
        {
            
        }

        #endregion Konstruktoren und Init

        #region Methoden

        protected override void DownloadSingleItem(DownloadItem item)
        {
            // Without a manager there is nowhere to report progress or errors, so the item is
            // skipped with a warning.
            if (_downloadManager == null)
            {
                logger.Warn("No DownloadManager found");
                return;
            }
            
            logger.Debug(String.Format("Enter: {0} PARAM: {1}", "DownloadSingleItem ", Util.PrintR(item)));
            _tracker = new Tracker(item.Url, item.ServerSource);

            try
            {
                // Data is written under a temporary name derived from the final path and is moved
                // to FullName only after the stream has been read completely.
                var tempFileName = LisaWebRequest.GetTempFileName(item.FullName);
                if (!Directory.Exists(item.DownloadPath))
                {
                    logger.Debug("item.DownloadPath does not exist");
                    Directory.CreateDirectory(item.DownloadPath);
                    logger.Debug("item.DownloadPath was created successfully");
                }
                logger.Info("PIADownloadThread: filename: " + tempFileName);
                var tryDelays = item.TryDelayMS;
                using(var lxWebAccess = new LxWebAccess())
                using (var session = lxWebAccess.CreateSession(IntPtr.Zero, CreateSessionFlags.Synchronous))
                using (var request = session.CreateWebRequest(item.Url, "GET"))
                {
                    logger.Debug(String.Format("DownloadSingleItem -> Created WebRequest: {0} ", item.Url));
                    // RetryPolicy repeats the request using the item's delay list and tracker; the
                    // result is disposed once its stream has been read.
                    using (var result = RetryPolicy.Execute(() => request.Execute(), tryDelays, _tracker))
                    {
                            ReadDataStream(item, result, tempFileName);
                            logger.Debug("DownloadSingleItem -> ReadDataStream finished with HttpStatusCode {0}", result.ResultCode);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Thread aborts are rethrown, so they end the thread instead of being reported as
                // a download error.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, from folder creation through the move and the unzip, is
                // tracked as an error. It is then handed to the manager as a
                // DownloadErrorEventArgs that carries the exception message.
                _tracker.ExecuteTrackingRequest(TrackingEvent.Error);

                string errString = "Der Download von '" + item.Name + "' war nicht erfolgreich.\n";
                logger.Error(errString +":"+ex.Message);
                _downloadManager.OnDownloadError(new DownloadErrorEventArgs(item, ex.Message));
            }
        }

        private void ReadDataStream(DownloadItem item, ILxWebResult result, string tempFileName)
        {
            Stream respStream = null;
            try
            {
                respStream = result.DataStream;
                // FileMode.Create overwrites any temp file left by an earlier attempt.
                using (var sink = new FileStream(tempFileName, FileMode.Create))
                {
                    item.SetState(DOWNLOAD_ITEM_STATE.STATE_DOWNLOADING);
                    var headers = result.Headers;
                    // A missing header collection, a missing header or a value that cannot be
                    // parsed leaves the length at 0, and the download goes on with an unknown
                    // size.
                    int ContentLength = 0;
                    try
                    {
                        if(headers != null)
                            ContentLength = int.Parse(headers["Content-Length"]);
                    }
                    catch (Exception)
                    {
                    }
                    Download(item, ContentLength, respStream, sink, tempFileName);
                }
            }
            finally
            {
                // The response stream is disposed even when writing fails; the exception still
                // propagates to DownloadSingleItem.
                if(respStream != null)
                    respStream.Dispose();
            }
        }

        private void Download(DownloadItem item, int BytesTotal, Stream stream, FileStream tempFileStream, string tempFileName)
        {
            int SumByte = 0;
            // An initial 0 percent event resets the shown progress before any data arrives.
            var diam = new DownloadModifiedEventArgs(item, 0);
            _downloadManager.OnDownloadModified(diam);
            // Progress is reported roughly every 1 percent of the expected size. With 1,000,000
            // bytes the threshold is 10,000, so full 4096-byte reads trigger an event every third
            // block (12,288 bytes). With a length of 0 the threshold is 0, and every block
            // triggers an event.
            int creDiam = BytesTotal / 100;
            int blockDiam = 0;
            var buffer = new byte[4096];

            while (true)
            {
                int num = stream.Read(buffer, 0, buffer.Length);
                // Cancel is checked after each read because another thread can set it on the item.
                // The block that was just read is discarded.
                if (item.Cancel != CancelMode.none)
                {
                    tempFileStream.Close();
                    // In Exit mode the temp file is only closed and stays on disk. In other modes
                    // progress is reset to 0 and the file is deleted, and delete errors are
                    // ignored.
                    if (item.Cancel != CancelMode.Exit)
                    {
                        try
                        {
                            var dame = new DownloadModifiedEventArgs(item, 0);
                            _downloadManager.OnDownloadModified(dame);
                            File.Delete(tempFileName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Resetting Cancel lets the same item be downloaded again later. Returning
                    // here skips the move, the success tracking and the unzip.
                    item.Cancel = CancelMode.none;
                    return;
                }
                if (num <= 0)
                {
                    break;
                }
                tempFileStream.Write(buffer, 0, num);
                blockDiam += num;
                if (blockDiam >= creDiam)
                {
                    // SumByte counts only bytes that triggered a report, so it trails the written
                    // total by less than one threshold.
                    SumByte += blockDiam;
                    blockDiam = 0;
                    int percent = DownloadManager.GetModifiedPercent(SumByte, BytesTotal);
                    var da3 = new DownloadModifiedEventArgs(item, percent);
                    _downloadManager.OnDownloadModified(da3);
                }
            }
            logger.Info("Closing response");
            tempFileStream.Close();
            // Exceptions from the move, the tracking or the unzip reach the catch in
            // DownloadSingleItem and are reported as download errors.
            LisaWebRequest.MoveDownloadedFile(tempFileName, item.FullName);
            _tracker.ExecuteTrackingRequest(TrackingEvent.Success);
            _downloadManager.UnzipDownloadedFile(item);
        }

        #endregion Methoden
    }
}
