/*
 * Holds one navigation history entry for the portal window: the URL, the window mode, the browser
 * that showed it, whether navigation succeeded and whether the entry records a lost connection.
 * HistoryList reads NoConnectionEntry to keep at most one such entry in its list. The properties
 * are plain getters and setters with no checks, so a null Url is stored as given.
 */
using System;
using System.Globalization;

namespace Tallatix.Common.UI.PortalWindow
{
	public class HistoryItem
	{
		private Uri _url;
		private PortalWindowMode _windowMode;
		private Browser _browser;
		private bool _navigationSucceded;
		private bool _noConnectionEntry;

		public HistoryItem(Uri url, PortalWindowMode mode, Browser browser, bool navigationSucceded, bool noConnectionEntry)
		{
			Url = url;
			WindowMode = mode;
			Browser = browser;
			NavigationSucceded = navigationSucceded;
			NoConnectionEntry = noConnectionEntry;
		}

		public Uri Url
		{
			get
			{
				return _url;
			}
			set
			{
				_url = value;
			}
		}

		public PortalWindowMode WindowMode
		{
			get
			{
				return _windowMode;
			}
			set
			{
				_windowMode = value;
			}
		}

		internal Browser Browser
		{
			get
			{
				return _browser;
			}
			set
			{
				_browser = value;
			}
		}

		public bool NavigationSucceded
		{
			get
			{
				return _navigationSucceded;
			}
			set
			{
				_navigationSucceded = value;
			}
		}

		public bool NoConnectionEntry
		{
			get
			{
				return _noConnectionEntry;
			}
			set
			{
				_noConnectionEntry = value;
			}
		}

		/// <summary>
		/// Uses the invariant culture and starts with base.ToString(), the type name;
		/// NoConnectionEntry is not part of the text.
		/// </summary>
		public override string ToString()
		{
			return String.Format(CultureInfo.InvariantCulture,
				"{0}\nUrl: {1}\nMode: {2}\nBrowser: {3}\nNavigation: {4}", base.ToString(),
				Url, WindowMode, Browser, NavigationSucceded);
		}
	}
}
