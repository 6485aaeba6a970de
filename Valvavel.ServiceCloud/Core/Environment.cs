using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Core.Resources;
using Tallatix.Components.LxWebAccess;

namespace Valvavel.ServiceCloud.Core
{
	/// <summary>
	/// Static class that provides methods for retrieving information about the current environment.
	/// Like system context (LxContextHelpManager)
	/// </summary>
	public class Environment
	{
		#region Logging 

		private static readonly Valvavel.Core.Diagnostics.Logging.Logger Log = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();

		#endregion

		/// <summary>
		/// Null until the first read of NoProxy. After that the value is kept for the rest of the
		/// process, so later changes to the option are not seen.
		/// </summary>
		private static bool? _noProxy;
		/// <summary>
		/// Set after the first attempt even when that attempt failed, so UpdateGuaranteeModel reads
		/// the component at most once.
		/// </summary>
		private static bool _updateGuaranteeModelWasReadFromContextHelp;
		private static bool _updateGuaranteeModel;

		public const string UnknownServiceName = "Unknown service";
		public const string UnknownServiceId = "UnknownServiceId";
		public const string UnknownServiceDescription = "No description available";

		public Environment()
		{
			
		}

		/// <summary>
		/// Fills the product info.
		/// </summary>
		/// <param name="productInfo">The product info.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
		public static void FillProductInfo(ProductInfo productInfo)
		{
			if (productInfo == null) {
				throw new ArgumentException("productinfo");
			}

			// Each line reads the static ProductInfo property again. Every read creates a new
			// ContextHelp instance and queries all values, so this method makes nine full reads.
			productInfo.Product = ProductInfo.Product;
			productInfo.ProductId9Digit = ProductInfo.ProductId9Digit;
			productInfo.Version = ProductInfo.Version;
			productInfo.Components = ProductInfo.Components;
			productInfo.SystemId = ProductInfo.SystemId;
			productInfo.Application = ProductInfo.Application;
			productInfo.LicenseKey = ProductInfo.LicenseKey;
			productInfo.SerialNumber = ProductInfo.SerialNumber;
			productInfo.UpdateGuaranteeModel = ProductInfo.UpdateGuaranteeModel;
		}

		/// <summary>
		/// Gets the product info.
		/// </summary>
		/// <value>The product info.</value>
		public static ProductInfo ProductInfo {
			get {
				var productInfo = new ProductInfo();
				// A COM failure is logged and swallowed. Fields assigned before the failure keep
				// their values, and the rest stay at their defaults.
				try {
					using (var contextHelp = new ContextHelpWrapper()) {
						productInfo.Product = contextHelp.ContextHelp.GetApplicationValue("MaterialNr");
						productInfo.ProductId9Digit = contextHelp.ContextHelp.GetApplicationValue("FullProductCode");
						productInfo.Version = contextHelp.ContextHelp.GetApplicationValue("VersionNr");
						productInfo.Components = contextHelp.ContextHelp.GetApplicationValue("Components");
						productInfo.SystemId = contextHelp.ContextHelp.GetApplicationValue("SystemId");
						productInfo.Application = contextHelp.ContextHelp.GetApplicationValue("ApplicationNr");
						productInfo.LicenseKey = contextHelp.ContextHelp.GetApplicationValue("LicenseKey");
						productInfo.SerialNumber = contextHelp.ContextHelp.GetApplicationValue("SerialNumber");
						// This value is cached after its first read and catches its own COM
						// failures.
						productInfo.UpdateGuaranteeModel = UpdateGuaranteeModel;
						if (UpdateGuaranteeModel && string.IsNullOrEmpty(productInfo.ProductId9Digit)) {
							Log.Warn(string.Format(CultureInfo.InvariantCulture,
								"ProductId9Digit (FullProductCode) is not set in ContextHelp, although UpdateGuaranteeModel is true \r\n. If UpdateGuaranteeModel is true, there must also be a FullProductCode (Both were introduced with Athos light for EOY2014)."));
						}
					}
				}
				catch (COMException ex) {
					Log.Error(ex, Exceptions.LxContextHelpCOMException);
				}
				return productInfo;
			}
		}

		/// <summary>
		/// Determines whether online is online or not.
		/// </summary>
		/// <remarks>
		/// Should only be used for System-Information, as the method blocks until the initial network check has finished!
		/// </remarks>
		/// <returns> Returns if application is online.</returns>
		public static OnlineState IsOnline() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					var state = (OnlineState)contextHelp.ContextHelp.IsOnline();
					// NotChecked means no network check has run yet. RefreshOnlineState blocks
					// until the check finishes, and the state is then read again.
					if (state == OnlineState.NotChecked) {
						contextHelp.ContextHelp.RefreshOnlineState();
					}
					state = (OnlineState)contextHelp.ContextHelp.IsOnline();
					return state;
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// (Re)Checks the IsOnlineState and returns the result.
		/// </summary>
		/// <returns>Returns online state</returns>
		public static OnlineState RefreshOnlineState() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					// This always rechecks, unlike IsOnline, which only rechecks when the state is
					// NotChecked.
					contextHelp.ContextHelp.RefreshOnlineState();
					var state = (OnlineState)contextHelp.ContextHelp.IsOnline();
					return state;
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Opens the business portal.
		/// </summary>
		/// <param name="url">The URL.</param>
		public static void OpenBusinessPortal(string url) 
			=> OpenBusinessPortal(new Uri(url));

		/// <summary>
		/// Opens the business portal.
		/// </summary>
		/// <param name="uri">The URI.</param>
		public static void OpenBusinessPortal(Uri uri) {
			try {
				// This sits inside the try, but ArgumentNullException is not a COMException, so it
				// propagates without being logged.
				if (uri == null)
					throw new ArgumentNullException("uri");

				using (var contextHelp = new ContextHelpWrapper()) {
					// OriginalString passes the text exactly as the caller supplied it, without
					// the escaping or normalisation Uri.ToString may apply.
					contextHelp.ContextHelp.OpenBusinessPortal(uri.OriginalString);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Opens the business portal.
		/// </summary>
		/// <param name="parentHandle">The parent handle.</param>
		/// <param name="uri">The URI.</param>
		/// <param name="modal">if set to <c>true</c> [modal].</param>
		public static void OpenBusinessPortal(int parentHandle, Uri uri, bool modal) {
			try {
				if (uri == null)
					throw new ArgumentNullException("uri");

				using (var contextHelp = new ContextHelpWrapper()) {
					// The component takes the modal flag as an integer: 1 for modal, 0 otherwise.
					contextHelp.ContextHelp.OpenBusinessPortalEx(parentHandle, uri.OriginalString, modal ? 1 : 0);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Opens the business portal.
		/// </summary>
		/// <param name="parentHandle">The parent handle.</param>
		/// <param name="uri">The URI.</param>
		/// <param name="postData">The post data.</param>
		public static void OpenBusinessPortal(int parentHandle, Uri uri, string postData)
		{
			try {
				if (uri == null)
					throw new ArgumentNullException("uri");

				using (var contextHelp = new ContextHelpWrapper()) {
					contextHelp.ContextHelp.OpenBusinessPortalPostData(parentHandle, uri.OriginalString, postData, 0);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether guarantee updates should be provided.
		/// </summary>
		/// <value>
		///   <c>true</c> if guarantee should be updated; otherwise, <c>false</c>.
		/// </value>
		public static bool UpdateGuaranteeModel {
			get {
				// Read once per process; later calls return the cached value.
				if (!_updateGuaranteeModelWasReadFromContextHelp) {
					try {
						using (var contextHelp = new ContextHelpWrapper()) {
							string value = contextHelp.ContextHelp.GetApplicationValue("UpdateGuaranteeModel");
							if (string.IsNullOrEmpty(value)) {
								Log.Warn(string.Format(CultureInfo.InvariantCulture,
									"UpdateGuaranteeModel is not set in ContextHelp. \r\nThis is OK for applications before (<=) EOY2013, it is wrong for applications >=EOY2014 and BusinessPro July2014 (then problably the UpdateService is not running). \r\nThe setting was introduced with Athos."));
								// A missing value counts as "0", so the model is off.
								value = "0";
							}
							// Only the exact text "1" turns the model on; "true" or " 1" give
							// false.
							_updateGuaranteeModel = value == "1";
						}
					}
					catch (COMException ex) {
						Log.Error(ex, "Exception in ContextHelp.GetApplicationValue(\"UpdateGuaranteeModel\")" + Exceptions.LxContextHelpCOMException);
						// On a COM failure, false is cached and the read is never retried, because
						// the finally block marks the value as read.
						_updateGuaranteeModel = false;
					}
					finally {
						_updateGuaranteeModelWasReadFromContextHelp = true;
					}
				}
				return _updateGuaranteeModel;
			}
		}

		/// <summary>
		/// Gets the business platform info page URL.
		/// </summary>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetBusinessPlatformInfoUrl() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					// The Uri constructor throws a UriFormatException for an empty or relative
					// result. That is not a COMException, so it is not logged here.
					return new Uri(contextHelp.ContextHelp.GetUrl(26));
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the Services Center URL (e.g. for App-Update)
		/// </summary>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetServiceCenterUrl() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					string url = contextHelp.ContextHelp.GetUrl(27);
					return new Uri(url);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the base URL the business portal.
		/// </summary>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetBizPortalBaseUrl() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					string url = contextHelp.ContextHelp.GetUrl(20);
					if (url.IndexOf('?') < 0)
						return new Uri(url);

					string baseUrl = url.Split(new[] {'?'})[0];
					return new Uri(baseUrl);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the URL of the business portal.
		/// </summary>
		/// <remarks>
		/// This returns the URL of the business portal for just the relevant UI. This will be the
		/// link that is opened with embedded browser component. Make sure that you do not use this
		/// to send to capi authentication (like, ssoLaunch)
		/// 
		/// For capi authentication, use GetBizPortalBaseUrl instead.
		/// </remarks>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetBizPortalUrl() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					// Unlike GetBizPortalBaseUrl, this keeps the query string.
					return new Uri(contextHelp.ContextHelp.GetUrl(20));
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the URL of product's service content.
		/// </summary>
		/// <param name="id">Service item identifier if not empty. If empty, results with URL to root.</param>
		/// <returns>URL of product's service content.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetServiceDescriptionUrl(string id) {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					string url = contextHelp.ContextHelp.GetUrl(30);
					// "#hid#" is replaced by id, for example ".../item/#hid#" with "42" gives
					// ".../item/42". A null or empty id removes the placeholder.
					url = url.Replace("#hid#", id);
					return new Uri(url);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the URL of iDesk portal.
		/// </summary>
		/// <param name="id">Service item identifier if not empty. If empty, results with URL to root.</param>
		/// <returns>URL of iDesk portal.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetPortalIDeskUrl(string id) {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					string url = contextHelp.ContextHelp.GetUrl(25);
					url = url.Replace("#hid#", id);
					return new Uri(url);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the URL of portal rrequests.
		/// </summary>
		/// <param name="id">Service item identifier if not empty. If empty, results with URL to root.</param>
		/// <returns>URL of FAQ service portal.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public static Uri GetPortalFaqUrl(string id) {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					string url = contextHelp.ContextHelp.GetUrl(28);
					url = url.Replace("#hid#", id);
					return new Uri(url);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Sets the SSO token.
		/// </summary>
		/// <param name="ssoToken">The sso token.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sso")]
		[SuppressMessage("Microsoft.Naming", "CA1705:LongAcronymsShouldBePascalCased", MessageId = "Member")]
		public static void SetSSOToken(string ssoToken) {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					// The same "#token#" key is read back by GetSSOToken.
					contextHelp.ContextHelp.SetApplicationValue("#token#", ssoToken);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the SSO token.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		[SuppressMessage("Microsoft.Naming", "CA1705:LongAcronymsShouldBePascalCased", MessageId = "Member")]
		public static string GetSSOToken() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					string token = contextHelp.ContextHelp.GetApplicationValue("#token#");
					return token;
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Opens the internet connection.
		/// </summary>
		/// <returns></returns>
		public static OnlineState OpenInternetConnection() {
			try {
				using (var contextHelp = new ContextHelpWrapper()) {
					var state = (OnlineState)contextHelp.ContextHelp.OpenInternetConnection();
					return state;
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Determines whether the specified URI is available for accessing over network.
		/// </summary>
		/// <param name="uri">The URI.</param>
		/// <returns>
		/// 	<c>true</c> if the specified URI is availble; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsUrlAvailable(Uri uri) {
			try {
				if (uri == null)
					throw new ArgumentNullException("uri");

				using (var contextHelp = new ContextHelpWrapper()) {
					// The response code is passed by reference but never inspected. Availability
					// depends only on whether any text came back.
					int responseCode = 0;
					string responseHeader = contextHelp.ContextHelp.GetWebContent(uri.OriginalString, ref responseCode);
					return !string.IsNullOrEmpty(responseHeader);
				}
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxContextHelpCOMException);
				throw;
			}
		}

		/// <summary>
		/// Gets the web content.
		/// </summary>
		/// <param name="uri">The URI.</param>
		/// <returns></returns>
		public static string[] GetWebContent(Uri uri) {
			if (uri == null)
				throw new ArgumentNullException("uri");

			using (var webAccess = new LxWebAccess()) {
				// Every exception inside this block is wrapped in a new ServiceCloudException with
				// the original as inner exception. That includes the one thrown below for a non-OK
				// result.
				try {
					using (var session = webAccess.CreateSession(IntPtr.Zero, CreateSessionFlags.None)) {
						using (var request = session.CreateWebRequest(uri.OriginalString, "GET")) {
							using (var response = request.Execute()) {
								// Lines are returned only for status 200 with a non-empty body;
								// any other status or an empty body ends in the throw below.
								if (response.ResultCode == HttpStatusCode.OK) {
									using (var sr = new StreamReader(response.DataStream)) {
										string responseStr = sr.ReadToEnd();
										if (responseStr.Length > 0) {
											// "\n\r" is replaced before "\r\n", so "a\r\nb\n\rc"
											// splits into ["a","b","c"]. A lone "\r" stays in
											// place, and a trailing newline yields a final empty
											// entry.
											responseStr = responseStr.Replace("\n\r", "\n");
											responseStr = responseStr.Replace("\r\n", "\n");
											string[] response1 = responseStr.Split(new[] {'\n'});
											return response1;
										}
									}
								}
								throw new ServiceCloudException(ErrorCode.GenericWebAccessError,
									string.Format(CultureInfo.CurrentCulture, "Could not load {0}. Code = {1}.", uri.OriginalString,
										response.ResultCode));
							}
						}
					}
				}
				catch (Exception ex) {
					throw new ServiceCloudException(ErrorCode.GenericWebAccessError,
						"Unable to create LxWebSession: webAccess.CreateSession(IntPtr.Zero, CreateSessionFlags.None)", ex);
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether proxy use is disabled.
		/// </summary>
		/// <value><c>true</c> if no proxy should be used to connect; otherwise, <c>false</c>.</value>
		public static bool NoProxy {
			get {
				try {
					if (_noProxy.HasValue)
						return _noProxy.Value;

					using (var contextHelp = new ContextHelpWrapper()) {
						// Only an option value of exactly 1 disables the proxy.
						_noProxy = contextHelp.ContextHelp.GetOption("noproxy") == 1;
						return _noProxy.Value;
					}
				}
				catch (COMException ex) {
					Log.Error(ex, Exceptions.LxContextHelpCOMException);
					throw;
				}
			}
		}

		/// <summary>
		/// Opens Tallatix configuration page.
		/// </summary>
		/// <param name="parentWindow">Parent window reference.</param>
		[SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
		public static void ShowConfigurationDialog(IntPtr parentWindow) {
			try {
				// Unlike the ContextHelp calls, this logs and rethrows every exception type, not
				// just COM failures.
				using (ILxWebAccess webAccess = new LxWebAccess()) {
					webAccess.ShowConfigurationDialog(parentWindow);
				}
			}
			catch (Exception ex) {
				Log.Error(ex, Exceptions.LxWebAccessException);
				throw;
			}
		}

		/// <summary>
		/// Returns IWebProxy based on current proxy configuration.
		/// </summary>
		/// <returns>IWebProxy instance or null if using proxy is disabled.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "long during call")]
		public static IWebProxy GetConfiguredProxy() {
			// When the proxy is disabled, the proxy settings are never read. A COM failure in
			// NoProxy is logged there, not in this method.
			if (NoProxy)
				return null;

			IWebProxy proxy = null;
			try {
				var proxyInfo = ProxyInfo.GetProxyInfo<ProxyInfo>();
				if (proxyInfo.UseSystemProxy) {
					// The system proxy is returned without credentials being assigned.
					proxy = WebRequest.DefaultWebProxy;
				}
				else {
					// A Mode of 0 or an empty address yields null, the same result as a disabled
					// proxy.
					if (proxyInfo.Mode != 0 && !string.IsNullOrEmpty(proxyInfo.Address)) {
						string address = proxyInfo.Address;
						// For example, address "gateway" with port 8080 becomes "gateway:8080".
						if (proxyInfo.Port != -1)
							address = address + ":" + proxyInfo.Port;

						string[] bypassList = null;
						// The bypass list is built only when NoLocal is true; otherwise Exclude is
						// ignored. "a.com;b.com" gives two entries, which WebProxy treats as
						// regular expressions.
						if (proxyInfo.NoLocal)
							bypassList = proxyInfo.Exclude.Split(new[] {',', ';'});

						// WebProxy treats an address without a scheme as http. The second argument
						// makes local addresses bypass the proxy.
						proxy = new WebProxy(address, proxyInfo.NoLocal, bypassList);
					}
					if (proxy != null)
						proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
				}
				return proxy;
			}
			catch (COMException ex) {
				Log.Error(ex, Exceptions.LxWebAccessException);
				throw;
			}
		}
	}
}
