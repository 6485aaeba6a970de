/*
 * Event data carrying a URL and an untyped object, both set in the constructor and both writable
 * afterwards.
 */
using System;

namespace Tallatix.Components.UI.Startpage
{
	public class MyTallatixLeftDocumentCompleteEventArgs : EventArgs
	{
		private string _url;
		private object _pDisp;

		public MyTallatixLeftDocumentCompleteEventArgs(string url, object pDisp)
		{
			_url = url;
			_pDisp = pDisp;
		}

		public string Url
		{
			get { return _url; }
			set { _url = value; }
		}

		public object PDisp
		{
			get { return _pDisp; }
			set { _pDisp = value; }
		}
	}
}
