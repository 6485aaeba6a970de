/*
 * Builds the start page news document and keeps a cached copy of the online news feed up to date.
 * Callers run Initialize or DownloadNewsAsync first, which sets the cache path from the material
 * number read through a lazily created context-help COM object. GetOfflineAndOnlineNewsDocument
 * then merges filtered items from the cached feed, Welcome.xml and optional extra files into one
 * rss/channel document. DownloadNewsAsync checks a per-user registry timestamp, downloads to a
 * .tmp file and moves it into place. Every read and replacement of the cache file holds a named
 * mutex derived from its file name.
 */
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Diagnostics.Tracking;
using LxContextHelpManagerLib;
using Microsoft.Win32;
using MSXML2;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

namespace Lannetra.Components.UpdateGuaranteeController
{
    /// <summary>
    /// Creates a DOMDocument from the service call (=web site feed) and from local news files.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public sealed class InfoCenterNewsProvider : IDisposable
    {
        /// <summary>
        /// Per-user registry key with one value per material number, holding the time of the last
        /// download attempt in the sortable "s" format; DownloadNewsProc writes it and
        /// IsTimeToDownloadNews reads it.
        /// </summary>
        internal const string RegBase = @"Software\Tallatix\UI\Startpage";
        
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Catagory")]
        public const string AttributeNameCatagory = "category";
		public const string CategorySpecial = "A";
		/// <summary>
		/// Set on items from Welcome.xml and from the extra offline files passed to
		/// GetOfflineAndOnlineNewsDocument.
		/// </summary>
		public const string CategoryOffline = "B";
		/// <summary>
		/// Set on items from the downloaded online cache file.
		/// </summary>
		public const string CategoryOnline = "C";

        /// <summary>
        /// Minimal RSS skeleton. It seeds the merged result and replaces any news file that could
        /// not be read, so selecting rss/channel on either document finds a channel.
        /// </summary>
        private const string _emptyChannelString = "<rss><channel></channel></rss>";

        /// <summary>
        /// Passed to ContextHelp.GetUrl to look up the feed address.
        /// </summary>
        private const int NewsFeedUrlId = 23;

        /// <summary>
        /// Full path of the cached online feed. It stays null until InitializeRssFilePath runs, and
        /// GetOfflineAndOnlineNewsDocument refuses to run while it is null.
        /// </summary>
        private string _onlineNewsCacheFile;
        /// <summary>
        /// Created on first access through ContextHelp and released by Dispose.
        /// </summary>
        private ILXContextHelpManager _contextHelpManager;
        /// <summary>
        /// Cached result of MaterialNr; null means it has not been read yet.
        /// </summary>
        private string _MaterialNr;

        /// <summary>
        /// Must run before GetOfflineAndOnlineNewsDocument. Reading the material number here
        /// creates the COM object as a side effect.
        /// </summary>
        public void Initialize()
        {
            InitializeRssFilePath();
        }
        public void Dispose()
        {
            // Releases only the COM object. The cache path and material number stay set, and a
            // later ContextHelp access creates a new object.
            ReleaseContextHelp();
        }

        /// <summary>
        /// Reads one RSS file into an MSXML document through the exported GetNewsFromFileEx. The
        /// empty category and the two false flags leave condition filtering to AddFilterdNews.
        /// Never returns null: a failed or empty read is logged and replaced by the empty channel
        /// skeleton, so callers simply get no items.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static MSXML2.DOMDocument GetNewsFromFile(string strRssFullName, bool bAddRead)
        {
            MSXML2.DOMDocument ppDisp = null;
            try
            {
                // Keine .Net-Funktionaliät verwenden, damit die Signatur exakt der C++ DLL entspricht.
                // Off Windows (Mono) the native reader can't be loaded; its managed stand-in reads the file.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    NativeMethods.GetNewsFromFileEx(strRssFullName, "", out ppDisp, bAddRead, false, false);
                else
                    Lxiuum20.GetNewsFromFileEx(strRssFullName, "", out ppDisp, bAddRead, false, false);
                // The reader can return without throwing and still produce no document, so this
                // case is logged separately from exceptions.
                if (ppDisp == null)
                {
                    _logger.Error(CultureInfo.InvariantCulture, "GetNewsFromFile lieferte kein Ergebnis aus Datei {0}.", strRssFullName);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(CultureInfo.InvariantCulture, "Fehler bei GetNewsFromFile.\nDie Nachrichten konnten nicht aus Datei {0} eingelesen werden.\n{1}", strRssFullName, ex.Message);  
            }
            
            // Reached both when the reader returned null and when it threw.
            if (ppDisp == null)
            {
                ppDisp = new DOMDocumentClass();
                ppDisp.loadXML(_emptyChannelString);
            }       
          
            return ppDisp;
        }


        /// <summary>
        /// Loads the file with bAddRead set, then merges its items into channelToAdd, tagged with
        /// the file path and the given category.
        /// </summary>
        private static void AddFilteredNewsFromFile(MSXML2.IXMLDOMElement channelToAdd, ILXContextHelpManager contextHelp, string filePath, string category)
        {            
            DOMDocument doc = GetNewsFromFile(filePath, true);
            AddFilterdNews(channelToAdd, contextHelp, doc, filePath, category);
        }

		/// <summary>
		/// Walks every item element anywhere in doc and keeps those for which
		/// EvaluateVersionCondition returns non-zero; zero drops the item. Kept items get lexFile
		/// (the source path) and category attributes and are appended in document order. Calling
		/// this for several files therefore concatenates their items in call order.
		/// </summary>
		private static void AddFilterdNews(MSXML2.IXMLDOMElement channelToAdd, ILXContextHelpManager contextHelp, MSXML2.DOMDocument doc, string lexFile, string category)
        {
            IXMLDOMNodeList nodes = doc.selectNodes("//item");

            IXMLDOMElement item;
            while ((item = (IXMLDOMElement)nodes.nextNode()) != null)
            {
                if (contextHelp.EvaluateVersionCondition(item) != 0)
                {
                    item.setAttribute("lexFile", lexFile);
                    item.setAttribute(AttributeNameCatagory, category);
                    channelToAdd.appendChild(item);
                }
            }
        }

        /// <summary>
        /// Wandelt einen String um in eine DomDocument. Der String muss einfach und exakt der erwarteten Struktur sein.
        /// </summary>
        private static MSXML2.DOMDocument MSXMLDocFromString(string value)
        {
            string stringWithSignatures = value;
            // Only called with _emptyChannelString, whose rss/channel element the caller selects
            // right after.
            DOMDocument doc = new DOMDocumentClass();
            doc.loadXML(stringWithSignatures);
            return doc;
        }

        /// <summary>
        /// Reads the from/to attributes of /rss/channel/blockingInactive from the cached feed. Any
        /// failure (missing file, missing element, bad XML, mutex error) leaves the strings empty.
        /// Unparsable values fall back to from = DateTime.MaxValue and to = DateTime.MinValue,
        /// which gives a span whose start lies after its end.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal void GetInactiviteTimeSpan(out DateTime from, out DateTime to)
        {
            string strFrom = String.Empty;
            string strTo = String.Empty;

            // DownloadNewsFile uses the same name, so the file cannot be replaced while it is
            // being read here.
            string mutexname = GetMutexName(_onlineNewsCacheFile);

            try
            {
                using (Mutex mutex = new Mutex(false, mutexname))
                {
                    // Waits without a timeout until no other holder is using the cache file.
                    mutex.WaitOne();
                    try
                    {
                    if (File.Exists(_onlineNewsCacheFile))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(_onlineNewsCacheFile);
                        XmlElement nodeInactive = doc.SelectSingleNode("/rss/channel/blockingInactive") as XmlElement;
                        if (nodeInactive != null)
                        {
                            strFrom = nodeInactive.GetAttribute("from");
                            strTo = nodeInactive.GetAttribute("to");
                            _logger.Info(CultureInfo.InvariantCulture, "GetInactiviteTimeSpan, strFrom={0}, strTo={1}", strFrom, strTo);
                        }
                    }
                    else
                    {
                        _logger.Warn(CultureInfo.InvariantCulture, "Online news file {0} does not exist, cannot detect blockingInactive intervall", _onlineNewsCacheFile);
                    }
               
                    }
                    finally
                    {
                        // Released in finally so that a failed Load does not leave the mutex held
                        // while later readers and the downloader wait on it.
                        mutex.ReleaseMutex();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(CultureInfo.InvariantCulture, "Failed to read blockingInactive intervall: " + ex.Message);
            }

            // Dates are parsed with German culture rules, so a day-first dotted form such as
            // dd.MM.yyyy HH:mm:ss reads the day before the month.
            var culture = new CultureInfo(@"de-DE", false);   // Aus welchen Gründen hier nicht InvariantCulture verwendet wird, ist unklar.

            if(!DateTime.TryParse(strFrom, culture, DateTimeStyles.None, out from))
            {
                _logger.Info(CultureInfo.InvariantCulture, "GetInactiviteTimeSpan, Parse of {0} failed, use default for 'from'", strFrom);
                // For example, an empty strFrom, because no blockingInactive element was found,
                // ends here.
                from = DateTime.MaxValue;
            }

            if (!DateTime.TryParse(strTo, culture, DateTimeStyles.None, out to))
            {
                _logger.Info(CultureInfo.InvariantCulture, "GetInactiviteTimeSpan, Parse of {0} failed, use default for 'to'", strTo);
                to = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Liefert die Nachrichten, die vom Online-Service zwischengespeichert worden sind.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Startpage")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
        public MSXML2.DOMDocument GetOfflineAndOnlineNewsDocument(ILXContextHelpManager contextHelp, string htmlStartpageDirectory, out string guidToAutoSelect)
        {
            // Same as the overload below, with no extra offline files.
            return GetOfflineAndOnlineNewsDocument(contextHelp, htmlStartpageDirectory, null, out guidToAutoSelect);            
        }

        /// <summary>
        /// Liefert die Nachrichten, die vom Online-Service zwischengespeichert worden sind.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Startpage")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
        public MSXML2.DOMDocument GetOfflineAndOnlineNewsDocument(ILXContextHelpManager contextHelp, string htmlStartpageDirectory, string[] offlineGenerateNewsFiles, out string guidToAutoSelect)
        {
			// Paired with Stop in finally, so timing ends both on return and on exception.
			Track.Trackers["InfoCenterNewsProvider"].Start("GetOfflineAndOnlineNewsDocument");
            try
            {

                if (_onlineNewsCacheFile == null)
                {
                    throw new InvalidOperationException("onlineNewsCacheFile not initialized");
                }
                if (contextHelp == null)
                {
                    throw new ArgumentNullException("contextHelp");
                }
                
                // Stays null when no unread auto-select item is found.
                guidToAutoSelect = null;

                // Only the exact value "1" counts as demo; any other value, including null,
                // includes the online cache.
                bool DemoVersion = contextHelp.GetApplicationValue("DemoVersion") == "1";


                // All sources are merged under this one channel element of a fresh document.
                DOMDocument result = MSXMLDocFromString(_emptyChannelString);
                MSXML2.IXMLDOMElement nodeChannel = (MSXML2.IXMLDOMElement)result.selectSingleNode("rss/channel");

                if (!DemoVersion) // In der DemoVersion ohne Onlineverbindung kann keine Datei entstehen bzw. aktuell sein.
                {   // Die Datei entweder nicht aktuell oder noch gar nicht existent, dann nicht in die News einblenden.
                    string mutexname = GetMutexName(_onlineNewsCacheFile);

                    // The cache mutex is held only while the online file is read, so
                    // DownloadNewsFile cannot swap the file mid-read. A missing or unreadable
                    // cache contributes no items, because GetNewsFromFile falls back to the empty
                    // channel.
                    using (Mutex mutex = new Mutex(false, mutexname))
                    {
                        mutex.WaitOne();
                        AddFilteredNewsFromFile(nodeChannel, contextHelp, _onlineNewsCacheFile, CategoryOnline);
                        mutex.ReleaseMutex();
                    }

                }

                //load the fixed news (Welcome.xml)
                string filePath = Path.Combine(htmlStartpageDirectory, "Welcome.xml");
				// Welcome.xml is merged after the online items. The last argument is used only in
				// log messages.
				LoadNewsFromXmlFile(contextHelp, filePath, nodeChannel, "Welcome.xml");
                
                // Null or empty entries and paths that do not exist are skipped silently. Items
                // are tagged with the full path, while logs show only the file name.
                if (offlineGenerateNewsFiles != null)
                {
                    foreach (var item in offlineGenerateNewsFiles)
                    {
                        if (!string.IsNullOrEmpty(item) && File.Exists(item))
                        {
                            FileInfo fi = new FileInfo(item);
                            LoadNewsFromXmlFile(contextHelp, item, nodeChannel, fi.Name);
                        }
                    }
                }

                // selectSingleNode returns the first match in document order, so cached online
                // items win over Welcome.xml, which wins over the extra files. For example, if
                // both the cache and Welcome.xml hold an unread autoselect item, the cached item's
                // guid is returned.
                IXMLDOMNode node = result.selectSingleNode("//item[@read='0' and @autoselect=\'true\']/guid");

                if (node != null)
                {
                    guidToAutoSelect = node.text;
                }

                return result;
            }
            finally
            {
                Track.Trackers["InfoCenterNewsProvider"].Stop("GetOfflineAndOnlineNewsDocument");
            }
		}
        
        /// <summary>
        /// Merges one offline file under category B. A missing file is logged at debug level.
        /// Errors while loading or filtering are logged and swallowed, so one bad file does not
        /// stop the rest.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void LoadNewsFromXmlFile(ILXContextHelpManager contextHelp, string fullFileName, IXMLDOMElement nodeChannel, string fileName)
        {            
            if (File.Exists(fullFileName))
            {
                try
                {
                    if (nodeChannel != null)
                    {
                        AddFilteredNewsFromFile(nodeChannel, contextHelp, fullFileName, CategoryOffline);
                    }                    
                }
                catch (System.Exception ex)
                {
                    _logger.Error(CultureInfo.InvariantCulture, "GetFilteredNewsFromFile lieferte kein Ergebnis aus Datei {0}, {1}", fileName, ex.Message);
                }
            }
            else
            {
                _logger.Debug(CultureInfo.InvariantCulture, @"SetNewsXml: Die Datei {0} wurde nicht gefunden und ignoriert.", fullFileName);
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "RSS")]
        public string OnlineNewsCacheFile
        {
            // Null until Initialize or DownloadNewsAsync has run.
            get { return _onlineNewsCacheFile; }
        }
        
        /// <summary>
        /// Sets the path only once; later calls keep the first value.
        /// </summary>
        private void InitializeRssFilePath()
        {
            if (_onlineNewsCacheFile == null)
            {
                string archivDir = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				string materialNr = MaterialNr;
				// Example: material number "12345" gives
				// "<CommonApplicationData>\Tallatix\Tallatix.MyTallatix40.12345.xml", shared by all
				// users of the machine.
				string subPath = string.Format(CultureInfo.InvariantCulture, @"Tallatix\Tallatix.MyTallatix40.{0}.xml", materialNr);
                _onlineNewsCacheFile = Path.Combine( archivDir, subPath);
            }
        }

        /// <summary>
        /// Creates the context-help COM object on first access and returns the same instance until
        /// ReleaseContextHelp clears it.
        /// </summary>
        private ILXContextHelpManager ContextHelp
        {
            get
            {
                if (null == this._contextHelpManager)
                {
                    // create the ComObject
                    this._contextHelpManager = ComFactory.CreateComObject<LxContextHelpManagerLib.LXContextHelpManagerClass>();
                }
                return this._contextHelpManager;
            }
        }

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void ReleaseContextHelp()
		{
			// Exceptions from the release are ignored. The field is cleared in finally either way,
			// so repeated Dispose calls do nothing more.
			if (null != this._contextHelpManager)
			{
				try
				{
					Marshal.ReleaseComObject(this._contextHelpManager);
				}
				catch (Exception)
				{
				}
				finally
				{
					this._contextHelpManager = null;
				}
			}
		}

		/// <summary>
		/// Read once through the COM object and cached. A null answer is not cached, so the next
		/// access asks again.
		/// </summary>
		private string MaterialNr
        {
            get
            {
                if (this._MaterialNr == null)
                {
					ILXContextHelpManager lxmgr = this.ContextHelp;
					this._MaterialNr = lxmgr.GetApplicationValue("MaterialNr");
                }
                return this._MaterialNr;
            }
        }

        
        /// <summary>
        /// Refreshes the online cache. With syncAndForce the work runs on the calling thread with
        /// an interval of 0, which IsTimeToDownloadNews always treats as due. Otherwise a
        /// background thread uses CheckNewsInterval and may skip the fetch. downloadFinished runs
        /// only after a successful download, on the thread that did the work.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public void DownloadNewsAsync(bool syncAndForce = false, Action downloadFinished = null)
        {
            InitializeRssFilePath();
            string url = ContextHelp.GetUrl(NewsFeedUrlId);
            // URL and material number are read here, so the worker gets plain strings and never
            // touches the COM object.
            string materialNrFromMainThread = MaterialNr;

            if (syncAndForce)
            { 
                DownloadNewsProc(url, OnlineNewsCacheFile, materialNrFromMainThread, 0, downloadFinished);
            }
            else
            {
                int checkIntervalMinutes = ContextHelp.CheckNewsInterval;
                // IsBackground is set so a pending download does not keep the process alive.
                Thread thread = new Thread(
                    () => 
                        DownloadNewsProc(url, OnlineNewsCacheFile, materialNrFromMainThread, checkIntervalMinutes, downloadFinished))
                { IsBackground = true };
                thread.Start();
            }      
        }
		
		/// <summary>
		/// Worker body; every exception is logged or swallowed, so none escapes the thread. An
		/// empty url is logged and ends the call.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void DownloadNewsProc(string url, string onlineNewsCacheFile, string materialNr, int checkIntervalMinutes, Action downloadFinished)
        {
            try
            {
                Track.Trackers["InfoCenterNewsProvider"].Start("Starting check/download of news", "CheckIntervalMinutes={0}", checkIntervalMinutes.ToString(CultureInfo.InvariantCulture));

                if (String.IsNullOrEmpty(url))
                {
                    _logger.Error(CultureInfo.InvariantCulture, @"MyTallatix40: Der Parameter url ist nicht gesetzt. Dies muss auf einen Nachrichtenfeed verweisen.");
                    return;
                }

                if (url.ToLower(CultureInfo.InvariantCulture).StartsWith("http", StringComparison.Ordinal))
                {
                    string tmpfile = onlineNewsCacheFile + ".tmp";
                    try
                    {
                        bool bNeedsdownload = IsTimeToDownloadNews(materialNr, checkIntervalMinutes);
                        _logger.Info(CultureInfo.InvariantCulture, @"Needsdownload={0}", bNeedsdownload);

                        if (bNeedsdownload)
                        {
                            // setze den Zeitstempel für den Vesuch des  downloads im Registry
                            string dtString = DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
                            // The timestamp is written before the download, so a failed attempt
                            // also waits a full interval before retrying. The "s" format matches
                            // the TryParseExact in IsTimeToDownloadNews.
                            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(RegBase))
                            {
                                if (k != null)
                                {
                                    k.SetValue(materialNr, dtString);
                                }
                            }

                            _logger.Info("Before DownloadNewsFile");
                            DownloadNewsFile(url, onlineNewsCacheFile, tmpfile, downloadFinished);
                            _logger.Info("After DownloadNewsFile");
                        }
                    }
					catch (Exception)
                    {
                        // Any failure in the check or download removes a leftover temp file;
                        // errors from that delete are ignored.
                        try 
                        {
                            File.Delete(tmpfile);
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
            // wird der DownloadNewsAsync()-Thread gestoppt, wird eine ThreadAbortException geworfen.
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                _logger.Error(CultureInfo.InvariantCulture, "Es ist ein Fehler beim Prüfen/Herunterladen aufgetreten: {0}, Url: {1}", ex.Message, url);
            }
            finally
            {
                Track.Trackers["InfoCenterNewsProvider"].Stop("Starting check/download of news");
            }
        }      

        /// <summary>
        /// The name is the bare file name, e.g. "Tallatix.MyTallatix40.12345.xml", so every reader
        /// and the downloader working on the same cache file, in this or another process, contend
        /// for one lock.
        /// </summary>
        private static string GetMutexName(string onlineNewsCacheFile)
        {
            return Path.GetFileName(onlineNewsCacheFile);
        }

        /// <summary>
        /// Returns false only when the stored timestamp parses and lies between 0 and
        /// checkIntervalMinutes minutes in the past. Example with interval 60: a last attempt 20
        /// minutes ago gives 20 and no download; 75 minutes ago or a future timestamp (negative
        /// difference) gives true. An interval of 0 is never met. A missing value or any exception
        /// yields true.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool IsTimeToDownloadNews(string materialNr, int checkIntervalMinutes)
        { 
            bool bNeedsdownload = true;
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(RegBase))
			{
				if (k != null)
				{
					string value = k.GetValue(materialNr) as string;

					try
					{
						if (!string.IsNullOrEmpty(value))
						{
							DateTime tsLastDownload;
							// An unparsable value is deleted. tsLastDownload is then
							// DateTime.MinValue, so the difference is huge and the download goes
							// ahead.
							if (!DateTime.TryParseExact(value, "s", CultureInfo.InvariantCulture, DateTimeStyles.None, out tsLastDownload))
							{
								k.DeleteValue(materialNr);
							}

							TimeSpan dt = DateTime.Now - tsLastDownload;
							var dtMinutes = dt.TotalMinutes;
							if (0 <= dtMinutes && dtMinutes < checkIntervalMinutes)
							{
								bNeedsdownload = false;
							}
						}
					}
					catch (Exception) { }                   
				}
			}
			return bNeedsdownload;
		}
        
        /// <summary>
        /// Fetches url with GET and writes the body to localFileName, creating or truncating it,
        /// only on 200 OK. Any other status leaves the file untouched and is returned to the
        /// caller.
        /// </summary>
        private static HttpStatusCode DownloadFile(string url, string localFileName, IntPtr parentWindow, Tallatix.Components.LxWebAccess.CreateSessionFlags flags)
        {
            if (String.IsNullOrEmpty(localFileName))
            {
                throw new ArgumentNullException("localFileName");
            }


            using (Tallatix.Components.LxWebAccess.LxWebAccess wa = new Tallatix.Components.LxWebAccess.LxWebAccess())
            using (Tallatix.Components.LxWebAccess.ILxWebSession session = wa.CreateSession(parentWindow, flags))
            using (Tallatix.Components.LxWebAccess.ILxWebRequest request = session.CreateWebRequest(url, "GET"))
            using (Tallatix.Components.LxWebAccess.ILxWebResult result = request.Execute())
            {
                if (result.ResultCode == HttpStatusCode.OK)
                {
                    using (FileStream fs = new FileStream(localFileName, FileMode.Create, FileAccess.Write))
                    using (Stream stream = result.DataStream)
                    {
                        stream.CopyTo(fs);
                    }
                }
                return result.ResultCode;
            }

        }

        /// <summary>
        /// Lädt die neuen Nachrichten herunter und schreibt sie in den Ablageordner
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void DownloadNewsFile(string url, string onlineNewsCacheFile, string tmpDownloadedFile, Action downloadFinished)
        {
            // Called with no parent window and no session flags.
            HttpStatusCode code = DownloadFile(url, tmpDownloadedFile, IntPtr.Zero, 0);
            
            if (code == HttpStatusCode.OK)
            {
                try
                {
                    if (File.Exists(tmpDownloadedFile))
                    {
                        string mutexname = GetMutexName(onlineNewsCacheFile);
                        using (Mutex mutex = new Mutex(false, mutexname))
                        {
                            mutex.WaitOne();
                            try
                            {
                                // File.Move throws when the target already exists, so the old
                                // cache is deleted first; a failure here, such as no existing
                                // file, is ignored.
                                File.Delete(onlineNewsCacheFile);
                            }
                            catch (Exception)
                            { /*nur wenn sie vorhanden ist*/ }
                            // The move into place happens under the mutex, so readers never see a
                            // partly written cache.
                            File.Move(tmpDownloadedFile, onlineNewsCacheFile);
                            mutex.ReleaseMutex();
                        }
                    }
                    // Called even when the temp file was absent. Exceptions from the callback or
                    // the move are swallowed.
                    if (downloadFinished != null)
                    {
                        downloadFinished();
                    }
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // Any non-OK status is logged, and the temp file is removed.
                _logger.Error(CultureInfo.InvariantCulture, @"Error downloading from {0}, ErrorCode {1}", url, code.ToString());
                try
                {
                    File.Delete(tmpDownloadedFile);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Strings are passed as ANSI with best-fit mapping off, so a path with characters the ANSI
        /// code page cannot represent throws instead of being silently altered. GetNewsFromFile
        /// catches that and returns the empty channel.
        /// </summary>
        private static class NativeMethods
        {
            // GetNewsFromFileEx(_bstr_t strRssFullName, _bstr_t strNewsCategory, MSXML2::IXMLDOMDocument2** ppDisp, VARIANT_BOOL bAddRead, VARIANT_BOOL bAddDontShow, VARIANT_BOOL useConditionFilter)
            [DllImport("lxiuum20.dll", EntryPoint = "GetNewsFromFileEx", BestFitMapping = false, ThrowOnUnmappableChar = true)]
            internal static extern void GetNewsFromFileEx([MarshalAs(UnmanagedType.LPStr)]string strRssFullName, [MarshalAs(UnmanagedType.LPStr)]string strNewsCategory, out MSXML2.DOMDocument ppDisp, [MarshalAs(UnmanagedType.Bool)]Boolean bAddRead, [MarshalAs(UnmanagedType.Bool)]Boolean bAddDontShow, [MarshalAs(UnmanagedType.Bool)]Boolean useConditionFilter);
        }
    }
}
