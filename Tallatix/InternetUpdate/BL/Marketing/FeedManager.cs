/*
 * Reads feed descriptions from *.feed XML files into a list of feed items. It downloads each
 * feed's source with conditional HTTP requests and builds an in-memory list of news items from the
 * downloaded RSS documents. The read and hidden state of each item is kept in a small RSS-shaped
 * config file per news feed, which GetItemValue reads and SetItemValue and MarkItemAsUnread
 * rewrite through SecureSave. The expected order of calls is: LoadFeedList or
 * LoadFeedListFromDirectory fills _feedItems, then CheckForNews or DownloadFeeds fetches content
 * and linked pages into an HtmlCache folder and rebuilds the news through UpdateNewsList, then the
 * UI reads GetNewsList and marks items. Subscribers learn of download passes through FeedModified
 * and of read-state changes through NewsStateChanged.
 */
#region Using directives

using System;
using System.Globalization;
using System.IO;
using System.Xml;

using Tallatix.InternetUpdate.BL.ErrorHandling;

using Valvavel.Core.Diagnostics.Logging;

using PelraVio.General;

using System.Collections.Generic;

using Microsoft.Win32;
using Tallatix.InternetUpdate.BL.Configuration;
using Tallatix.InternetUpdate.BL.INet;

using System.Windows.Forms;

using System.Net;

using System.Diagnostics;

using Tallatix.InternetUpdate.BL.SpecialServices;

using Tallatix.InternetUpdate.BL.Properties;

using Tallatix.Components.LxWebAccess;

using Environment = System.Environment;

#endregion Using directives

namespace Tallatix.InternetUpdate.BL.Marketing
{
	/// <summary>
	/// Fetches news from update server.
	/// </summary>
	public class FeedManager : IFeedManager
	{
		#region fields
		/// <summary>
		/// Filled by LoadFeedInfoFile with one entry per usable LxFeed or LxContextHelp node.
		/// Entries are only appended; no method here removes them, so each load call adds to what
		/// is already there.
		/// </summary>
		private readonly List<IFeedItem> _feedItems;
        private readonly static Logger logger = LogManager.GetLogger("FeedManager");

		// flag for show error messages, for testing purpose
		private bool _showErrors = true;

		// the list of news items aggravate by the feeds
		private readonly List<INewsItem> _news = new List<INewsItem>();
	    /// <summary>
	    /// Created when the type is initialized. The constructor is public, so other instances can
	    /// still exist, and each one has its own feed and news lists.
	    /// </summary>
	    private static readonly IFeedManager _instance = new FeedManager();
	    /// <summary>
	    /// Passing false for useUserOverride keeps user changes to the regional settings from
	    /// affecting how pubDate values are parsed.
	    /// </summary>
	    private readonly CultureInfo _exactGermanCulture = new CultureInfo("de-DE", false);

	    #endregion fields

		#region properties
		public bool ShowErrors
		{
			get
			{
				return _showErrors;
			}
			set
			{
				_showErrors = value;
			}
		}


	    public static IFeedManager Instance
	    {
	        get
	        {
	            return _instance;
	        }
	    }
	    #endregion 

		#region ctor

		public FeedManager()
		{
			_feedItems = new List<IFeedItem>();
		}

		#endregion

		#region constants

		private class Constants
		{
			public readonly string RssConfigSubPath = ResourcesEx.RssConfigSubPath;
		}

		#endregion constants

		#region public interface

		/// <summary>
		/// Raised once at the end of every DownloadFeeds pass, carrying the combined state of all
		/// items.
		/// </summary>
		public event FeedModifiedHandler FeedModified; // notify subscribers about downloaded news

	    /// <summary>
	    /// Raised through OnStateChanged after an item's read flag changes.
	    /// </summary>
	    public event EventHandler NewsStateChanged;

		#region Properties
		/// <summary>
		/// Returns the live list rather than a copy, so a caller that changes it also changes what
		/// DownloadFeeds and UpdateNewsList iterate.
		/// </summary>
		public List<IFeedItem> FeedItems
		{
			get
			{
				return this._feedItems;
			}
		}

		/// <summary>
		/// Counts every item from the last UpdateNewsList, read or not. Items flagged dontshow and
		/// items with a category are not counted because they are never added.
		/// </summary>
		public int MessagesCount
		{
			get
			{
				int result = 0;

				if (_news != null)
				{
					result = _news.Count;
				}

				return result;
			}
		}

		/// <summary>
		/// Uses the in-memory IsRead flags, which MarkItemAsRead and MarkItemAsUnread set before
		/// they touch the config file.
		/// </summary>
		public int UnreadMessagesCount
		{
			get
			{
				int result = 0;

				if (_news != null)
				{
					foreach (INewsItem item in _news)
					{
						if(! item.IsRead)
							result ++;
					}
				}
				return result;
			}
		}
        #endregion Properties

		#endregion public interface

		/// <summary>
		/// Returns null when the file does not exist or cannot be loaded. Malformed XML makes it
		/// delete the file, so the next call also sees a missing file; LoadFeedInfoFile recreates
		/// an empty skeleton on the next load. Critical exceptions are rethrown; all others are
		/// logged and yield null.
		/// </summary>
		private static XmlDocument SecureLoadXml(string fileName)
		{
			try
			{
				if (File.Exists(fileName))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(fileName);
					return doc;
				}
			}
			catch (XmlException)
			{
				// kaputter RSS-Item---> löschen
				try
				{
					// A failing delete is ignored unless it is critical; null is returned either
					// way.
					File.Delete(fileName);
				}
				catch (Exception e)
				{
					if (Error.IsCriticalException(e))
					{
                        throw;
					}
				}
			}
            catch (Exception e)
            {
                if (Error.IsCriticalException(e))
                {
                    throw;
                }

                logger.Error("Fehler beim Laden der Xml--Datei" + e.Message);
            }
			return null;
		}

		/// <summary>
		/// Writes to "&lt;name&gt;.tmp", moves the current file to "&lt;name&gt;.alt", moves the
		/// temp file into place and deletes the backup. For example, "feed.xml.conf" passes through
		/// "feed.xml.conf.tmp" and "feed.xml.conf.alt". Errors are logged and not rethrown, so
		/// callers cannot tell whether the save succeeded.
		/// </summary>
		private static void SecureSave(XmlDocument doc, string confFileName)
		{
			string tempFileName = confFileName + ".tmp";
			string backFileName = confFileName + ".alt";

			try
			{
				doc.Save(tempFileName);
				File.Move(confFileName, backFileName);
				File.Move(tempFileName, confFileName);
				File.Delete(backFileName);
			}
            catch (Exception e)
            {
                string message = String.Format("Fehler beim Speichern der Datei '{0}' :", e.Message);
                logger.Error(message);
            }
		}

		/// <summary>
		/// Finds the item whose guid matches under channel, creating an item with a guid child if
		/// there is none. It then finds or creates the named child element and sets its text.
		/// AppendChild on a node that is already a child moves it to the end instead of duplicating
		/// it. Non-critical exceptions are swallowed, and a config that cannot be loaded means
		/// nothing changes.
		/// </summary>
		public void SetItemValue(INewsItem newsItem, string element, string value)
		{
			try
			{
				string msgGuid = newsItem.Guid;
				IFeedItem fi = newsItem.FeedItem;
				XmlDocument rssDoc = SecureLoadXml(fi.RssConfigFullName);
				if (rssDoc == null)
					return; // nix gemacht
				XmlNode channelNode = rssDoc.DocumentElement.SelectSingleNode("channel");
				// The guid is placed inside a single-quoted XPath literal, e.g. guid abc gives
				// item[guid='abc'].
				string xpath = string.Format("item[guid='{0}']", msgGuid);
				XmlNode itemNode = channelNode.SelectSingleNode(xpath);
				if (itemNode == null)
				{
					itemNode = rssDoc.CreateElement("item");
					XmlElement guidElem = rssDoc.CreateElement("guid");
					guidElem.InnerText = msgGuid;
					channelNode.AppendChild(itemNode).AppendChild(guidElem);
				}
				XmlElement readElem = (XmlElement)itemNode.SelectSingleNode(element);
				if (readElem == null)
				{
					readElem = rssDoc.CreateElement(element);
				}
				readElem.InnerText = value;
				itemNode.AppendChild(readElem);
				SecureSave(rssDoc, fi.RssConfigFullName);
			}
			catch (Exception e)
			{
				if (Error.IsCriticalException(e))
				{
                    throw;
				}
			}
		}

		/// <summary>
		/// Returns an empty string for a null feed, an unloadable config, or a missing node;
		/// otherwise it returns the element text. Callers compare the result against "1". A null
		/// guid is formatted as empty, giving channel/item[guid='']/read.
		/// </summary>
		private static string GetItemValue(IFeedItem feedItem, string guid, string element)
		{
			if (feedItem == null)
				return string.Empty;
			try
			{
				XmlDocument doc = SecureLoadXml(feedItem.RssConfigFullName);
				if (doc == null)
					return string.Empty;
				// The path is evaluated from the document element (rss), so "channel/..." matches
				// rss/channel.
				string xpath = string.Format("channel/item[guid='{0}']/{1}", guid, element);
				XmlNode node = doc.DocumentElement.SelectSingleNode(xpath);
				if (node == null)
					return string.Empty;
				return node.InnerText;
			}
			catch (XmlException)
			{
				return string.Empty;
			}
		}

		protected void OnStateChanged()
		{
			if (NewsStateChanged != null)
			{
				NewsStateChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The memory flag is set first, and the event is raised even when persisting failed
		/// silently inside SetItemValue.
		/// </summary>
		public void MarkItemAsRead(INewsItem newsItem)
		{
			if (newsItem == null)
				return;
			newsItem.IsRead = true;
			SetItemValue(newsItem, "read", "1");

			OnStateChanged();
		}

		/// <summary>
		/// Marks an item unread by removing its whole item node from the config instead of writing
		/// read=0. This also drops any dontshow flag stored for that guid. When the config cannot
		/// be loaded it returns before OnStateChanged, unlike MarkItemAsRead.
		/// </summary>
		public void MarkItemAsUnread(INewsItem newsItem)
		{
			if (newsItem == null)
				return;
			try
			{

				newsItem.IsRead = false;
				string msgGuid = newsItem.Guid;
				IFeedItem fi = newsItem.FeedItem;
				XmlDocument rssDoc = SecureLoadXml(fi.RssConfigFullName);
				if (rssDoc == null)
					return; // nix gemacht
				XmlNode channelNode = rssDoc.DocumentElement.SelectSingleNode("channel");
				if (channelNode != null)
				{
					string xpath = string.Format("item[guid='{0}']", msgGuid);
					XmlNode itemNode = channelNode.SelectSingleNode(xpath);

					if (itemNode != null)
					{
						// aus der Reihe tanzt nur das Item, das von readable nach unreadable aendert werden soll 
						itemNode.ParentNode.RemoveChild(itemNode);
						SecureSave(rssDoc, fi.RssConfigFullName);
					}
				}

				OnStateChanged();
			}
			catch (ArgumentOutOfRangeException)
			{
			}
			catch (XmlException)
			{
			}
            catch (Exception e)
            {
                if (Error.IsCriticalException(e))
                {
                    throw;
                }
            }
		}

		public string GetFileMapping(IFeedItem item, string link)
		{
			string mappedFileName = GetMappedFileName(item, link);

			string fileUri;
			if (File.Exists(mappedFileName))
			{
				fileUri = "file://" + mappedFileName;
			}
			else
			{
				fileUri = link;
			}
			return fileUri;
		}

        /// <summary>
        /// Returns null for null or empty input. Otherwise it parses with the fixed de-DE culture
        /// (day, month, year separated by dots) and throws on text it cannot read; UpdateNewsList
        /// catches and logs that.
        /// </summary>
        public DateTime? ParseAsGermanDate(string date)
        {
            if (string.IsNullOrEmpty(date))
                return null;

            return DateTime.Parse(date, _exactGermanCulture);
        }

		/// <summary>
		/// Rebuilds _news from scratch. For every news feed item it asks
		/// InternetUpdateAssistent.GetNews for the feed document, using the feed name without
		/// ".feed". Each RSS item goes through the dontshow, read, link, description, pubDate,
		/// title and category steps before it is added. If GetNews throws, the error is reported
		/// and the method returns, leaving only the items from earlier feeds in _news.
		/// </summary>
		public void UpdateNewsList()
		{
			_news.Clear();

			// The loop variable is the concrete FeedItem, so an IFeedItem of any other type in the
			// list throws InvalidCastException here.
			foreach (FeedItem item in this._feedItems)
			{
				logger.Info("Bearbeite FeedDatei-Eintrag '{0}'", item.DestinationPath);

				if (item.IsNews)
				{
					// Replace removes every occurrence, not just a suffix: "news.feed" becomes
					// "news".
					string productName = item.Name.Replace(".feed", ""); // eventuelle Endung entfernen

					XmlDocument newsFile;
					try
					{
						newsFile = InternetUpdateAssistent.GetNews(productName, "", ResourcesEx.RegFeedDir);
					}
					catch (Exception ex)
					{
						Error.ErrorException("Die Nachrichten konnten nicht gelesen werden. Bitte stellen Sie sicher, das die Datei 'Lxiuum20.dll' geladen werden kann.", ex, true);
						return;
					}

					if (newsFile != null)
					{
						string title = null;
						// The first channel title anywhere in the document becomes the Product of
						// every item in this feed.
						XmlNode titleNode = newsFile.SelectSingleNode("//channel/title");

						if (titleNode != null)
						{
							title = titleNode.InnerText;
						}

						foreach (XmlElement itemNode in newsFile.SelectNodes("rss/channel/item"))
						{
							int msgState = 0;
							string msgGuid = null;
							XmlNode n = itemNode.SelectSingleNode("guid");
							if (n != null)
							{
								msgGuid = n.InnerText;
							}

							// guidText is only used for logging; msgGuid stays null when the item
							// has no guid element.
							string guidText = msgGuid ?? "?";

							logger.Info("Bearbeite Item Guid= '{0}'", guidText);
							try
							{
								// The dontshow check runs before the read check, so hidden items
								// are skipped whatever their read state.
								if (GetItemValue(item, msgGuid, "dontshow") == "1")
								{
									continue;
								}
								if (GetItemValue(item, msgGuid, "read") == "1")
								{
									msgState = 1;
								}

								string message = null;
                                DateTime? date = null;

								string url = null;

								string helpTitle = null;
								// attribute des zweiten Beispiels von Newsfeeds unter http://cyber.law.harvard.edu/rss/examples/prssRW.xml
								n = itemNode.SelectSingleNode("link");
								if (n != null)
								{
									url = n.InnerText;
									url = url.Trim();

									url = GetFileMapping(item, url);
								}
									
								n = itemNode.SelectSingleNode("description");
								if (n != null)
								{
									message = n.InnerText;
								}
								n = itemNode.SelectSingleNode("pubDate");
								if (n != null)
								{
									try
									{
                                        // A date that cannot be parsed is logged and leaves date
                                        // null; the item is still added.
                                        date = ParseAsGermanDate(n.InnerText);
									}
									catch (Exception ex)
									{
										logger.Error("ParseAsGerman Date: {0} Nachricht: {1}",
											 ex.Message, message);
									}
								}

								n = itemNode.SelectSingleNode("title");
								if (n != null)
								{
									helpTitle = n.InnerText;
								}
								n = itemNode.SelectSingleNode("category");
								// A non-empty category skips the item even though its other fields
								// were already read.
								if (n != null && !string.IsNullOrEmpty(n.InnerText))
								{
									continue; // Kontext help messages werden nicht angezeigt 
								}
								NewsItem newsItem = new NewsItem();
								newsItem.Product = title;
								newsItem.Link = url;
								newsItem.Date = date;
								newsItem.Description = message;
								newsItem.IsRead = msgState == 1;
								newsItem.Guid = msgGuid;
								newsItem.FeedItem = item;
								newsItem.Title = helpTitle;
								_news.Add(newsItem);
							}
							catch (Exception ex)
							{
								// An error in one item is reported and the loop continues with the
								// next item.
								Error.ErrorException(string.Format("Es ist ein Fehler beim Verarbeiten der Nachrichten aufgetreten: {0}, Guid ='{1}'",
									item.DestinationPath, guidText), ex, true);
							}
						}

					}
				}
			}
		}

		// Nachrichtenliste für Anzeige in einer Listbox
		public List<INewsItem> GetNewsList()
		{
			// The copy protects _news from changes made to the returned list, but the news item
			// objects themselves are shared.
			return new List<INewsItem>(_news);
		}

		/// <summary>
		/// Calls to this method take effect only in builds that define the DEBUG symbol.
		/// </summary>
		[Conditional("DEBUG")]
		private static void DebugMessage(IWin32Window parent, string message)
		{
			Error.InfoMessage(parent, message);
		}

		private void Warn(IWin32Window parent, string formatMessage, params object[] par)
		{
			// Only logs the formatted text; no dialog is shown.
			string text = string.Format(formatMessage, par);
			logger.Warn(text);
		}

		/// <summary>
		/// For a Destination element it reads the dir attribute and replaces #commonappdata# with
		/// the common application data folder, e.g. "#commonappdata#\Feeds" becomes
		/// "&lt;CommonAppData&gt;\Feeds". For a RegistryDestination element the inner text names a
		/// registry value read through RegUtil. Any other name, or a node that is not an element,
		/// gives an empty string.
		/// </summary>
		private static string ResolveDestination(XmlNode destNode)
		{
			string destPath = string.Empty;

			XmlElement destElem = destNode as XmlElement;
			if (destElem != null)
			{
				switch (destNode.Name)
				{
					case "Destination":
						destPath = destElem.GetAttribute("dir");
						destPath = destPath.Replace("#commonappdata#", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
						break;
					case "RegistryDestination":
						destPath = RegUtil.GetRegString(destElem.InnerText);
						break;
				}
			}
			return destPath;
		}


		/// <summary>Loads the feedList from all files with extension .feed</summary>
		/// <param name="parent"></param>
		/// <returns>loading with success</returns>
		public bool LoadFeedList(IWin32Window parent)
		{

			string feedDir;
			try
			{
				// GetDefaultFeedDirectory throws ApplicationException when the config or registry
				// entry is missing; that message is shown as information only when ShowErrors is
				// set.
				feedDir = GetDefaultFeedDirectory();
			}
			catch (ApplicationException ex)
			{
				if (ShowErrors)
				{
					Error.InfoMessage(parent, ex.Message);
				}
				return false;
			}

			return LoadFeedListFromDirectory(parent, feedDir);
		}

		public bool LoadFeedListFromDirectory(IWin32Window parent, string feedPath)
		{
			// Returns false for an empty path, a missing directory (logged as a warning) or an
			// exception. It returns true otherwise, even if single .feed files failed, because
			// LoadFeedInfoFile handles its own errors.
			if (string.IsNullOrEmpty(feedPath))
			{
				return false;
			}
			// Computed once and shared by every .feed file in the directory.
			string rssConfigPath = GetRssConfigPath();
			bool result = false;
			try
			{
				DirectoryInfo dirInfo = new DirectoryInfo(feedPath);
				if (!dirInfo.Exists)
				{
					Warn(parent, "Das Verzeichnis '{0}', in dem die Feed-Dateien gesucht werden sollen existiert nicht .", new object[] { feedPath });
					return false;
				}
				foreach (FileInfo file in dirInfo.GetFiles("*.feed"))
				{
					logger.Info("lade xml aus" + file.FullName);
					string feedInfoFullName = file.FullName;
					LoadFeedInfoFile(parent, feedInfoFullName, rssConfigPath);
				}
				result = true;
			}
			catch (Exception ex)
			{
                logger.Warn(ex.StackTrace);
				ShowErrorMessage(parent,
					ErrorCode.FeedManagerException, "Fehler beim Laden der Feedliste", ex);
			}
			return result;
		}

		/// <summary>
		/// The folder lies under the user's application data. A failure to create it is only
		/// logged, and the path is returned anyway.
		/// </summary>
		private static string GetRssConfigPath()
		{
			string rssConfigPath = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				ResourcesEx.RssConfigSubPath);
			if (!Directory.Exists(rssConfigPath))
			{
				try
				{
					Directory.CreateDirectory(rssConfigPath);
				}
				catch (Exception ex)
				{
					string message = string.Format("Das Verzeichnis '{0}' konnte nicht angelegt werden: {1}",
						rssConfigPath, ex.Message);
					logger.Error(message);
				}
			}
			return rssConfigPath;
		}

		public void LoadFeedInfoForProductId(IWin32Window parent, string prodId)
		{
			// Unlike LoadFeedList, exceptions from GetDefaultFeedDirectory propagate to the caller
			// here. The new items are appended to _feedItems.
			var feedPath = Path.Combine(GetDefaultFeedDirectory(), prodId + ".feed");

			var rssConfigPath = GetRssConfigPath();
			LoadFeedInfoFile(parent, feedPath, rssConfigPath);
		}

		private IFeedItem FindFeedItemById(string feedId)
		{
			// List.Find returns the first matching item, or null when no id matches.
			return _feedItems.Find(item =>
			{
				return item.Id == feedId;
			});
		}

		public string GetResponseDate(string feedId)
		{
			// An unknown id gives an empty string rather than an exception.
			IFeedItem item = FindFeedItemById(feedId);
			if (item == null)
				return string.Empty;
			return item.GetResponseDateForNews();
		}

		/// <summary>
		/// Parses one .feed file and adds a FeedItem for each LxFeed or LxContextHelp child of its
		/// root. A node without Url or without a destination throws, and the outer catch then
		/// abandons the rest of that file, while items from earlier nodes stay in the list. Errors
		/// in other steps are caught per node, so only that node is skipped.
		/// </summary>
		private void LoadFeedInfoFile(IWin32Window parent, string feedInfoFullName, string rssConfigPath)
		{
			try
			{
				XmlDocument feedInfo = new XmlDocument();
				feedInfo.Load(feedInfoFullName);
				string fileName = Path.GetFileName(feedInfoFullName);
				XmlElement elemRoot = feedInfo.DocumentElement;
				if (elemRoot == null)
				{
					return;
				}
				// XPath union: selects both node kinds in document order.
				XmlNodeList feedNodesList = elemRoot.SelectNodes("LxFeed|LxContextHelp");
				if (feedNodesList == null)
				{
					return;
				}
				foreach (XmlElement node in feedNodesList)
				{
					XmlNode urlNode = node.SelectSingleNode("Url");
					if (urlNode == null)
					{
						string errorMessage = "In der Datei " + feedInfoFullName + " fehlt der Knoten 'Url'";
						logger.Error(errorMessage);
						throw new Exception(errorMessage);
					}
					string sourceUrl = urlNode.InnerText;
					XmlElement destinationNode = (XmlElement)node.SelectSingleNode("RegistryDestination|Destination");
					if (destinationNode == null)
					{
						string errorMessage = "In der Datei " + feedInfoFullName + " fehlt der Knoten 'RegistryDestination' bzw. 'Destination'";
						logger.Error(errorMessage);
						throw new Exception(errorMessage);
					}

					logger.Info("Bearbeite Knoten in Feed-Datei '{0}': Knoten-Url:'{1}'", feedInfoFullName, sourceUrl);

					try
					{
						string destinationDir = ResolveDestination(destinationNode);

						// An empty result means the registry value or dir attribute was missing;
						// the node is skipped with a warning.
						if (string.IsNullOrEmpty(destinationDir))
						{
							string message = string.Format(
								"Feeddatei '{1}', Destination-Knoten '{2}', Das Verzeichnis '{0}' existiert nicht.",
							   destinationDir, feedInfoFullName, destinationNode.OuterXml);
							logger.Warn(message);
							continue;
						}

						string extractSubPath = destinationNode.GetAttribute("extractSubPath");

						// Konfigurationsdatei-Namen kann aus dem Dateinamen der Quelle generiert werden
						int slash = sourceUrl.LastIndexOfAny("\\/".ToCharArray());
						string srcFileName = sourceUrl.Substring(slash + 1);
						string confFileName = Path.GetFileNameWithoutExtension(srcFileName) + ".conf";
						string confFileFullName = Path.Combine(destinationDir, confFileName);

						if (!Directory.Exists(destinationDir))
						{
							try
							{
								Directory.CreateDirectory(destinationDir);
							}
							catch (Exception ex)
							{
								string message = string.Format(
									"Feeddatei '{1}', Destination-Knoten '{2}', Das Verzeichnis '{0}' konnte nicht erstellt werden: {3}",
								   destinationDir, feedInfoFullName, destinationNode.OuterXml, ex.Message);
								logger.Error(message);
								continue;
							}
						}

						string destinationFullName = Path.Combine(destinationDir, srcFileName);
						string rssConfigFullName = "";
						// Only LxFeed nodes are news; LxContextHelp items keep an empty
						// rssConfigFullName.
						bool isNews = node.Name == "LxFeed";

						// Qualifiziere URL von RSS-Feed-Konfigurationsliste auf ihre verlinkten Dateien
						if (isNews)
						{
							// The per-item state file, e.g. "feed.xml.conf", is created as an
							// empty rss/channel skeleton so that SetItemValue later finds a
							// channel node.
							rssConfigFullName = Path.Combine(rssConfigPath, srcFileName + ".conf");
							if (!File.Exists(rssConfigFullName))
							{
								XmlDocument rssConfig = new XmlDocument();
								rssConfig.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><rss><channel></channel></rss>");
								rssConfig.Save(rssConfigFullName);
							}
						}

						FeedItem fi = new FeedItem(fileName, sourceUrl, destinationFullName, confFileFullName, rssConfigFullName, isNews);
						fi.ExtractSubPath = extractSubPath;
						fi.Id = node.GetAttribute("id");

						// Loads content downloaded in an earlier run. A parse error is reported
						// only as information, and the item is still added.
						if (fi.IsNews && File.Exists(fi.DestinationPath))
						{
							try
							{
								fi.FeedContent.Load(fi.DestinationPath);
							}
							catch (XmlException ex)
							{
								string message = string.Format("Es ist ein Fehler beim Laden der RSS-Datei '{0}' aufgetreten: {1}",
									fi.DestinationPath, ex.Message);
								if (ShowErrors)
									Error.InfoMessage(parent, message);
							}
						}
						_feedItems.Add(fi);
					}
					catch (Exception ex)
					{
						logger.Error("Fehler beim Bearbeiten der Feed-Datei '{0}': Knoten-Url:'{1}' Fehler:{2}",
							feedInfoFullName, sourceUrl, ex.Message);
					}
				}
			}
			catch (XmlException ex)
			{
				// Reached when the .feed file itself is not well-formed XML.
				logger.Error("Fehlerhafte Feedinfodatei '{0}' \n {1}",
					feedInfoFullName, ex.Message);
			}
			catch (Exception ex)
			{
				string message = string.Format(
					"Fehler beim Bearbeiten der FeedInfodatei '{0}':{1}", feedInfoFullName, ex.Message);
				logger.Error(message);
			}
		}

		public void ShowErrorMessage(IWin32Window parent, ErrorCode code, string message, Exception ex)
		{
			// Shows a dialog only when ShowErrors is set; the text is a fixed prefix plus
			// ex.Message, with the stack trace as detail.
			if (ShowErrors)
				Error.ShowErrorMessage(parent, code, "Fehler beim Laden der Feedliste: " + ex.Message, ex.StackTrace);
		}

		public bool IsCheckNecessary()
		{
			// Truncated absolute hours since the last successful update: 2h59m gives 2 (no check),
			// 3h10m gives 3 (check). Because of Math.Abs, a stored time four hours in the future
			// also gives 4 and triggers a check.
			DateTime lastNewsUpdate = ConfigManager.Instance.LastSuccessfulNewsUpdateDate;
			TimeSpan diff = DateTime.Now - lastNewsUpdate;
			int diffHours;
			try
			{
				diffHours = (int)Math.Abs(diff.TotalHours);
			}
			catch (Exception)
			{
				return true;
			}

			// default: 3 hour-grace period
			return diffHours >= 3;
		}

		public void CheckForNews(IContextMode manualMode)
		{
			logger.Info("CheckForNews mit forcedSearch = " + manualMode.ManualMode.ToString());
			// Manual mode bypasses the three-hour grace period.
			if (IsCheckNecessary() || manualMode.ManualMode)
			{
				DownloadFeeds(manualMode);
			}
		}

		/// <summary>
		/// Returns an empty string for a null item or when no file name can be taken from the link.
		/// Otherwise it maps the link into an HtmlCache folder beside the feed's destination file.
		/// With DestinationPath D:\Feeds\feed.xml and a link file name page.html, the result is
		/// D:\Feeds\HtmlCache\page.html. A folder that cannot be created is only logged, and the
		/// path is still returned.
		/// </summary>
		public string GetMappedFileName(IFeedItem item, string link)
		{
			if (item == null)
			{
				return string.Empty;
			}

			logger.Info("Getting Mapped File Name: Destination: '{0}', Link '{1}'",
				item.DestinationPath, link);

			string fileName = PelraVio.General.PathUtil.GetFileName(link);
			if (fileName == "")
			{
				return "";
			}
			string cacheDir = Path.Combine(Path.GetDirectoryName(item.DestinationPath), "HtmlCache");
			logger.Info("Cache Dir = '{0}'", cacheDir);
			if (!Directory.Exists(cacheDir))
			{
				try
				{
					Directory.CreateDirectory(cacheDir);
				}
				catch (Exception ex)
				{
					if (Error.IsCriticalException(ex))
					{
                        throw;
					}

					logger.Error("Das Verzeichnis \"" + cacheDir + "\" konnte nicht angelegt werden. " + ex.Message);
				}

			}

			logger.Info("File Name={0}", fileName);
			string localFile = Path.Combine(cacheDir, fileName);

			logger.Info("Mapped file Name={0}", localFile);

			return localFile;
		}

		public string GetMappedFileName(INewsItem newsItem)
		{
			if (newsItem == null)
			{
				return "";
			}

			string link = newsItem.Link;
			IFeedItem item = newsItem.FeedItem;

			return GetMappedFileName(item, link);
		}

		private static void DownloadMessage(string link, string mappedFileName,
			IContextMode manualMode)
		{
			// An existing cached file is kept and not downloaded again, so cached pages are not
			// refreshed by this method.
			if (File.Exists(mappedFileName))
				return; // ---> Ausstieg ohne Fehlermeldung.

			try
			{
				IInternetAccess wia = ConfigManager.Instance.InternetAccess;

				// With no internet access object configured, nothing is downloaded and no error is
				// raised.
				if (wia != null)
				{
					wia.DownloadFile(link, mappedFileName, manualMode);
				}
			}
			catch (Exception ex)
			{
				if (Error.IsCriticalException(ex))
				{
					throw;
				}

				const string errorMessage = "Die Datei \"{0}\" konnte nicht nach \"{1}\" heruntergeladen werden. {2}";

				string message = string.Format(errorMessage, link, mappedFileName, ex.Message);
				logger.Error(message);
				// Download failures are always logged, but a dialog appears only in manual mode.
				if (manualMode.ManualMode)
				{
					Error.ShowError(manualMode.Window, message);
				}
			}
		}

		/// <summary>
		/// Visits link elements under rss/channel/item and rss/channel/lisa2/item. It skips links
		/// marked download="false", empty links, links that cannot be mapped and links without a
		/// slash. For each file child it downloads src relative to both the link's server folder
		/// and its cache folder, and then it downloads the link itself.
		/// </summary>
		private void DownloadLinkedFiles(IFeedItem item,
			XmlDocument rssDoc, IContextMode manualMode)
		{
			foreach (XmlNode node in rssDoc.SelectNodes("rss/channel/item/link|rss/channel/lisa2/item/link"))
			{
				XmlElement linkElement = node as XmlElement;

				if (linkElement == null || linkElement.GetAttribute("download") == "false")
					continue;
				string url = node.InnerText.Trim();

				if (String.IsNullOrEmpty(url))
				{
					continue;
				}

				string mappedFileName = GetMappedFileName(item, url);

				if (string.IsNullOrEmpty(mappedFileName))
				{
					continue;
				}

				// LASS-10258 - Links zu Dateien funktionieren nicht
				int lastSlash = url.LastIndexOf('/');
				if (lastSlash == -1)
				{
					continue;
				}
				// For a link ending in /news/page.html and src img/a.png, the URL becomes
				// .../news/img/a.png and the destination becomes HtmlCache\img\a.png.
				string urlDir = url.Substring(0, lastSlash + 1);
				foreach (XmlElement fileNode in node.SelectNodes("file"))
				{
					string fileUrl = fileNode.GetAttribute("src");
					if (!string.IsNullOrEmpty(fileUrl))
					{
						string mappedDir = Path.GetDirectoryName(mappedFileName);
						string fileDestination = Path.Combine(mappedDir, fileUrl);
						// A rooted or ../ src that resolves outside the cache folder is skipped
						// with a warning.
						if (!IsInsideDirectory(mappedDir, fileDestination))
						{
							logger.Warn("Attribut 'src' verweist ausserhalb des Cache-Verzeichnisses (bei link/file:'" + url + "', src:'" + fileUrl + "')");
							continue;
						}
						string absoluteFileUrl = urlDir + fileUrl;

						string message = string.Format("Start: Lade verlinkte Dateien herunter: {0} nach {1}", absoluteFileUrl, fileDestination);
						logger.Info(message);
						DownloadMessage(absoluteFileUrl, fileDestination, manualMode);
					}
					else
					{
						logger.Warn("Attribut 'src' wurde nicht gefunden (bei link/file:'" + url + "')");
					}
				}

				string info = string.Format("Start: Lade Link herunter: {0} nach {1}", url, mappedFileName);
				logger.Info(info);
				DownloadMessage(url, mappedFileName, manualMode);
			}
		}

		/// <summary>
		/// Both paths are made absolute, and the base gets exactly one trailing separator so that
		/// siblings do not match. Base C:\Cache becomes "C:\Cache\", so C:\Cache\img\a.png passes,
		/// while C:\Cache2\a.png and C:\Cache\..\x.png (which resolves to C:\x.png) fail. The
		/// comparison ignores case, and an empty base means the current directory.
		/// </summary>
		private static bool IsInsideDirectory(string baseDir, string path)
		{
			string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Only non-news items whose DestinationPath ends in ".zip" (case-sensitive) and exists are
		/// extracted. The target is the destination folder combined with ExtractSubPath, which is
		/// the folder itself when the sub-path is empty. Failures are logged as warnings.
		/// </summary>
		private static void CheckUnzipFile(IFeedItem item)
		{
			if(item.IsNews)
			{
				return;
			}
			if (item.DestinationPath.EndsWith(".zip") && File.Exists(item.DestinationPath))
			{
				try
				{
					FileUnzipper unzipper = new FileUnzipper(null);
					string dirName = Path.GetDirectoryName(item.DestinationPath);
					string dirToExtract = item.ExtractSubPath;
					string destinationDir = Path.Combine(dirName, dirToExtract);
					if (!Directory.Exists(destinationDir))
					{
						Directory.CreateDirectory(destinationDir);
					}

					unzipper.UnzipFile(item.DestinationPath, destinationDir);
				}
				catch (Exception e)
				{
					logger.Warn("Datei {0} konnte nicht entpackt werden: {1}", item.DestinationPath, e.Message);
				}
			}
		}

		/// <summary>
		/// The state is passed through every item. DownloadFeedItem only ever sets
		/// STATE_UPDATE_AVAILABLE or returns the state it received, so the result is
		/// UPDATE_AVAILABLE if any item was downloaded. Only then is the news list rebuilt; the
		/// event fires in every case.
		/// </summary>
		internal void DownloadFeeds(IContextMode manualMode)
		{
			logger.Info("Downloading news...");
			FEED_ITEM_STATE state = FEED_ITEM_STATE.STATE_FEED_UP_TO_DATE;

			// loop on the list of IFeedItem:
			foreach (IFeedItem item in this._feedItems)
			{
				state = DownloadFeedItem(item, manualMode, state);
			}

			if (state == FEED_ITEM_STATE.STATE_UPDATE_AVAILABLE)
			{
				UpdateNewsList();
			}

			OnFeedModified(new FeedModifiedEventArgs("", state));
		}

		/// <summary>
		/// Sends the request with If-None-Match and If-Modified-Since taken from the stored
		/// conditional-get data when both the content and the config file exist. On success it
		/// writes the body, records the ETag and Last-Modified values, marks an update, stamps the
		/// success time and unzips. For news it then reloads the content and fetches linked files.
		/// HTTP errors surface as LxWebException and return early.
		/// </summary>
		private FEED_ITEM_STATE DownloadFeedItem(IFeedItem item, IContextMode manualMode, FEED_ITEM_STATE state)
		{
			logger.Info("Bearbeite item '{0}'", item.SourceUrl);

			try
			{
				string address = item.SourceUrl;
				using (LisaWebRequest request = LisaWebRequest.Create(address, manualMode))
				{
					XmlDocument cg = new XmlDocument();
					cg.AppendChild(cg.CreateXmlDeclaration("1.0", "utf-8", null));
					// Without both files, no conditional headers are sent, so the server returns
					// the full content.
					if (File.Exists(item.DestinationPath) && File.Exists(item.FeedConfigFullName))
					{
						// load conditional get informations
						item.Load(cg);
						XmlElement cgElem = item.GetOrCreateConditionalElement(cg);
						if (cgElem != null)
						{
							string eTag = "";
							XmlNode cgElemETag = cgElem.SelectSingleNode("ETag");
							if (cgElemETag != null)
							{
								eTag = cgElemETag.InnerText;
								if (!string.IsNullOrEmpty(eTag))
								{
									request.AddHeader("If-None-Match", eTag);
								}
							}
							string lastModifiedGmt = cgElem.GetAttribute("LastModifiedGmt");
							if (!string.IsNullOrEmpty(lastModifiedGmt))
							{
								request.AddHeader("If-Modified-Since", lastModifiedGmt);
							}
							logger.Info("Conditional Request: Etag {0} Modified Since: {1}", eTag, lastModifiedGmt);
						}
					}
					
					try
                    {
						logger.Info("Excecuting request... '{0}'",item.SourceUrl);
						request.ExecuteRequest();
						logger.Info("Finished request");
                        request.WriteToFile(item.DestinationPath);
						string lastModifiedGmt = request.GetHeader("Last-Modified");
						string eTagHeader = request.GetHeader("ETag");
						try
						{
							XmlElement cgElem = item.GetOrCreateConditionalElement(cg);
							if (cgElem != null)
							{
								XmlNode cgElemETag = cgElem.SelectSingleNode("ETag");
								if (cgElemETag == null)
								{
									cgElemETag = cgElem.AppendChild(cg.CreateElement("ETag"));
								}
								cgElemETag.InnerText = eTagHeader;
								cgElem.SetAttribute("LastModifiedGmt", lastModifiedGmt);
							}
						}
						catch (XmlException ex)
						{
							if(manualMode.ManualMode)
							{
								Error.ShowErrorMessage(manualMode.Window, ErrorCode.ConditionalGet, "Fehler beim Speichern der ConditionalGet Daten fuer die Feeds", ex.StackTrace);
							}
						}
						catch (Exception)
						{
							string debugMsg = String.Format("Fehler beim Speichern von ConditionalGet Datei: '{0}'", item.FeedConfigFullName);
							logger.Info(debugMsg);
							logger.Info("Fehler beim Speichern von ConditionalGet: Datei '{0}'", item.FeedConfigFullName);
						}

						// Set right after the write, so later early returns in this method still
						// report an update.
						state = FEED_ITEM_STATE.STATE_UPDATE_AVAILABLE;
                        logger.Info("Written to file: {0}", item.DestinationPath);
						ConfigManager.Instance.LastSuccessfulNewsUpdateDate = DateTime.Now;

						// Unzipping runs only for non-news items; CheckUnzipFile returns at once
						// for news feeds.
						CheckUnzipFile(item);
                    }
                    catch(LxWebException ex)
                    {
						// auch im Not-Modified-Fall die Zeit der letzten Pruefung speichern, sonst wird der Server bei jedem LISA-Start
						// die Datei erneut abfragen!
						switch (ex.HttpStatusCode)
						{
							case HttpStatusCode.NotModified: //304:
								ConfigManager.Instance.LastSuccessfulNewsUpdateDate = DateTime.Now;
								item.SetResponseDateForNewsAndSave(manualMode, request, cg);
								break;

							// A 404 is only logged, even in manual mode, and the success time is
							// not updated, so the next check is not delayed.
							case HttpStatusCode.NotFound:
                                logger.Error("Der Server meldete '{0}' wurde nicht gefunden.", address);
								break;
							default:
								if (manualMode.ManualMode)
								{
									string message = string.Format("Es ist ein Fehler beim Herunterladen der Nachrichten von '{0} aufgetreten:", item.SourceUrl);
									Error.InfoException(manualMode.Window, message, ex);
								}
								break;
						}

						// Returning here skips the save below, which is why the 304 case saves the
						// response date itself.
						return state;
                    }

					// ConditionalGet-Status speichern, sonst werden die Nachrichten in jedem Fall auch loslaufen --> Traffic-Reduzierung auch wenn die NEws angeseehen wurden

					item.SetResponseDateForNewsAndSave(manualMode, request, cg);

					// The downloaded file is parsed into a fresh document. If parsing fails,
					// FeedContent keeps its earlier value and the UPDATE_AVAILABLE already set is
					// returned.
					if (item.IsNews)
					{
						// RSS stuff
						if (File.Exists(item.DestinationPath))
						{
							XmlDocument feedContent = new XmlDocument();
							try
							{
								feedContent.Load(item.DestinationPath);
							}
							catch (Exception ex)
							{
								string message = string.Format("Die Datei {0} von {1} hat ein ungültiges Format: {2}", item.DestinationPath, item.SourceUrl, ex.Message);
								if (manualMode.ManualMode)
								{
									Error.ShowError(manualMode.Window, message);
								}
							    return state; // --> Exit without fileState = ALL_UPTODATE
							}

						    item.FeedContent = feedContent;
							state = FEED_ITEM_STATE.STATE_UPDATE_AVAILABLE;

							// loop on the list of downloaded RSS Items, to spider on new links we may have found
							try
							{
								DownloadLinkedFiles(item, feedContent, manualMode);
							}
							catch (Exception ex)
							{
								if (Error.IsCriticalException(ex))
								{
                                    throw;
								}

								Error.ErrorException(string.Format("Es trat ein Fehler beim Herunterladen der verknüpften Dateien von '{0}' auf ", item.DestinationPath), ex, manualMode.ManualMode);
								return state;
							}

						}
					}
				}
			}
			catch (Exception ex)
			{
				// Catches failures outside the inner handlers, such as creating the request or
				// loading the stored conditional-get data.
				if (Error.IsCriticalException(ex))
				{
                    throw;
				}

			    logger.Error(ex.Message);
				if (manualMode.ManualMode)
				{
					Error.ShowError(manualMode.Window, "Es ist ein Fehler beim Herunterladen der Nachrichten aufgetreten: " + ex.Message);
				}
				return state;
			}

			return state;
		}

		#region private

        //get the mother of all updated files!
        public string GetDefaultFeedDirectory()
        {
            // Two-step lookup: the resource supplies the name of a registry value, and that value
            // supplies the feed folder. A missing or empty step throws ApplicationException.
            string resName = ResourcesEx.RegFeedDir;
            if (string.IsNullOrEmpty(resName))
            {
                throw new ApplicationException("Der Eintrag RegFeedDir wurde nicht in der '.exe.config'-Datei gefunden.");
            }

            string feedDirFullName = RegUtil.GetRegString(resName);
            if (string.IsNullOrEmpty(feedDirFullName))
            {
                throw new ApplicationException(
                    string.Format("Der Eintrag '{0}' wurde nicht in der Registry gefunden oder ist leer.", resName));
            }
            return feedDirFullName;
        }

		protected void OnFeedModified(FeedModifiedEventArgs e)
		{
			if (FeedModified != null)
				FeedModified(this, e);
		}

		#endregion private
	}
}
