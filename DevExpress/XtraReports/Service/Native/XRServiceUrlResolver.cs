/*
 * Reads the base Server and Url once when constructed and returns those saved values from then on.
 */
namespace DevExpress.XtraReports.Service.Native {
	using System;
	using DevExpress.Utils;

	class XRServiceUrlResolver : UrlResolver {
		readonly object server;
		readonly Uri url;

		public XRServiceUrlResolver() {
			server = base.Server;
			url = base.Url;
		}

		protected override object Server {
			get { return server; }
		}

		protected override Uri Url {
			get { return url; }
		}
	}
}
