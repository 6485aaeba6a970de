/*
 * Sends a HEAD request on construction, keeps the response in its own _resp field, then closes.
 */
using System.Net;

namespace Galralia.Internal
{
	internal class WebHead : WebBase
	{
		public HttpWebResponse _resp = null;

		public WebHead(string url, bool throwExceptions) :
			 base(url, "HEAD", -1, throwExceptions)
		{
			GetResponse();
			_resp = base._resp;
			Close();
		}


	}
}
