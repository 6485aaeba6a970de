using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core.Resources;
using Tallatix.Components.LxWebAccess;

namespace Valvavel.ServiceCloud.Core {
	/// <summary>
	/// Container class for Proxy configuration.
	/// </summary>
	public class ProxyInfo {
		#region Logging 

		private static readonly Logger _log = LogManager.GetCurrentClassLogger();

		#endregion

		#region Ctor

		public ProxyInfo() {
		}

		#endregion

		#region Public members

		/// <summary>
		/// Gets or sets a value indicating whether system proxy should be used.
		/// </summary>
		/// <value>
		/// true if system proxy should be used; otherwise, false.
		/// </value>
		public bool UseSystemProxy { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether proxy connection should be direct or through a address.
		/// </summary>
		/// <value>
		/// If 0, proxy connection is dierectly, otherwise the proxy address and port should be used.
		/// </value>
		public int Mode { get; set; }

		/// <summary>
		/// Gets or sets the proxy address.
		/// </summary>
		/// <value>
		/// The proxy address.
		/// </value>
		public string Address { get; set; }

		/// <summary>
		/// -1 means no port is configured; GetConfiguredProxy appends ":port" to the address only
		/// when the port differs from -1.
		/// </summary>
		private int _port = -1;

		/// <summary>
		/// Gets or sets the proxy port.
		/// </summary>
		/// <value>
		/// The proxy port.
		/// </value>
		public int Port {
			get { return _port; }
			set { _port = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether local addresses should be connected direct, without using proxy.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if local addresses should be connected direct, without using proxy; otherwise, <c>false</c>.
		/// </value>
		public bool NoLocal { get; set; }

		/// <summary>
		/// Gets or sets the addresses for wich no proxy should be used.
		/// </summary>
		/// <value>
		/// The addresses for which no proxy should be used.
		/// </value>
		public string Exclude { get; set; }

		/// <summary>
		/// Retrieves the proxy info.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		public static T GetProxyInfo<T>() where T : ProxyInfo, new() {
			// Only COM failures are logged here. A FormatException from bool.Parse or Int32.Parse
			// on a malformed setting reaches the caller without being logged.
			try {
				var proxyInfo = new T();
#pragma warning disable 612,618
				using (var webAccess = new LxWebAccess()) {
#pragma warning restore 612,618
					string value;
					value = webAccess.GetConfigurationValue("proxy/useSystemProxy");
					// A missing or empty setting leaves the default in place: false for the flags,
					// 0 for Mode and -1 for Port.
					if (!string.IsNullOrEmpty(value))
						proxyInfo.UseSystemProxy = bool.Parse(value);

					// When the system proxy is used, the remaining keys are never read, so Mode,
					// Address, Port, NoLocal and Exclude keep their defaults.
					if (proxyInfo.UseSystemProxy)
						return proxyInfo;

					// Numbers are parsed with the invariant culture, so "8080" reads the same
					// under every locale.
					value = webAccess.GetConfigurationValue("proxy/mode");
					if (!string.IsNullOrEmpty(value))
						proxyInfo.Mode = Int32.Parse(value,
							CultureInfo.InvariantCulture);

					// Address and Exclude are stored as returned and may be null or empty.
					proxyInfo.Address = webAccess.GetConfigurationValue("proxy/address");

					value = webAccess.GetConfigurationValue("proxy/port");
					if (!string.IsNullOrEmpty(value))
						proxyInfo.Port = Int32.Parse(value,
							CultureInfo.InvariantCulture);

					value = webAccess
						.GetConfigurationValue("proxy/noLocal");
					if (!string.IsNullOrEmpty(value))
						proxyInfo.NoLocal = bool.Parse(value);

					proxyInfo.Exclude = webAccess
						.GetConfigurationValue("proxy/exclude");
					return proxyInfo;
				}
			} catch (COMException ex) {
				// A bare throw keeps the original stack trace after logging.
				_log.Error(ex, Exceptions.LxWebAccessException);
				throw;
			}
		}

		#endregion
	}
}
