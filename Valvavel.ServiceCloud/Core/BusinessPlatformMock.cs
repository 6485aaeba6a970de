/*
 * Stands in for the business platform by answering IBusinessPlatform calls from an XML document
 * rather than a remote service. The constructor loads the document once, from an XML file beside
 * the executing assembly if that file exists and otherwise from an embedded resource, and
 * ReloadDataFormXmlFile can later replace it from that file. Most members look up a child of the
 * root data element through GetMockDataElement and parse it, falling back to a fixed default when
 * the element is missing or unparseable. Session state outside the document (SessionToken,
 * AccountState, IsConnected) is seeded in the constructor and changed by LogOn, LogOnWithUser and
 * LogOff.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


using Valvavel.ServiceCloud.Core.Properties;
using Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose;
using Valvavel.ServiceCloud.Core.UI;

using Microsoft.Win32;

namespace Valvavel.ServiceCloud.Core
{
	public class BusinessPlatformMock : IBusinessPlatform
	{
		/// <summary>
		/// The path is computed once, at type initialisation, from the directory of the assembly
		/// containing this class.
		/// </summary>
		private static readonly string MockDataXmlFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), MockData.MockDataXmlFileName);
		private readonly XmlDocument _mockDataDoc;
		/// <summary>
		/// Opened read-only once per process; OpenSubKey yields null when the key does not exist,
		/// which the constructor's catch absorbs.
		/// </summary>
		private static readonly RegistryKey RegKeyTallatixServices = Registry.CurrentUser.OpenSubKey(@"Software\Tallatix\ContextHelp", false);
		private static readonly Valvavel.Core.Diagnostics.Logging.Logger Log = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();

		public BusinessPlatformMock()
		{
			_mockDataDoc = new XmlDocument();
			// With no resolver, loading does not fetch DTDs or external entities referenced by the
			// mock XML.
			_mockDataDoc.XmlResolver = null;

			string dataSource;
			// The file beside the assembly wins over the embedded resource, so a tester can change
			// the mock answers without rebuilding.
			if (File.Exists(MockDataFile))
			{
				_mockDataDoc.Load(MockDataFile);
				dataSource = string.Format("Data comes from the file {0}", MockDataFile);
			}
			else
			{
				_mockDataDoc.LoadXml(Properties.Resources.MockDataxml);
				dataSource = string.Format("Data comes from embedded string ressource");
			}

			// Benutzer Warnen, dass der Atlantik Mock benutzt wird.
			try
			{
				// Convert.ToInt32 turns a missing value (null) into 0, so no box appears; a
				// missing key or a non-numeric value throws and is swallowed below.
				var debugState = Convert.ToInt32(RegKeyTallatixServices.GetValue("Debug"));
				if (debugState > 0)
				{
					MessageBoxes.ShowOkMessageBox(string.Format("Servicecloud.Core uses Atlantik Mock. \n\n{0}. \n\nSee log file for details.\n\nThis message is shown because registry key 'Tallatix\\ContextHelp' is not 0.", dataSource));
				}
			}
			catch (Exception)
			{
				// ignored
			}

			// The whole document is logged so the log shows exactly which answers this session
			// will give.
			Log.Info("\nAtlantik Mock is used. {0} \n\n{1}\n\n", dataSource, _mockDataDoc.InnerXml);

			// Only these three values are copied out of the document; later reloads do not touch
			// them.
			SessionToken = new SessionToken(GetMockDataElement("SsoToken", "BusinessPlatform.Mock.SsoToken"));
			AccountState accountState;
			// Enum.TryParse here is case-sensitive and also accepts numeric text, so "2" parses
			// even if no member has that value.
			AccountState = Enum.TryParse(GetMockDataElement("AccountState", "AnonymousAccount"), out accountState) ? accountState : AccountState.AnonymousAccount;

			bool isConnected;
			IsConnected = bool.TryParse(GetMockDataElement("IsConnected", "true"), out isConnected) ? isConnected : true;
		}

		/// <summary>
		/// Does nothing when the file is absent, leaving the current document in place; the session
		/// state seeded by the constructor is not re-read.
		/// </summary>
		public void ReloadDataFormXmlFile()
		{
			if (File.Exists(MockDataFile))
			{
				_mockDataDoc.Load(MockDataFile);
				var message = string.Format("Reloaded data from file {0}", MockDataFile);
				Log.Info(message);
				MessageBoxes.ShowOkMessageBox(message);
			}
		}

		public static string MockDataFile
		{
			get { return MockDataXmlFile; }
		}

		/// <summary>
		/// Returns InnerXml, so child markup inside the element comes back as text and special
		/// characters stay entity-escaped. Any exception, such as a name that makes an invalid
		/// XPath, yields the default.
		/// </summary>
		private string GetMockDataElement(string name, string defaultValue)
		{
			try
			{
				XmlNode node = _mockDataDoc.SelectSingleNode("/data/" + name);
				return node != null ? node.InnerXml : defaultValue;
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Each call deserializes anew from the current document, so a reload is visible on the
		/// next call. If the ArrayOfServiceInfo element is missing, the null node throws and the
		/// catch returns a collection holding one default-constructed entry, so the failure result
		/// is never empty; an array element with no entries yields an empty collection.
		/// </summary>
		private IServiceInfoCollection GetMockServiceInfos()
		{
			var serviceInfos = new ServiceInfoCollection();
			try
			{
				XmlNode node = _mockDataDoc.SelectSingleNode("/data/ArrayOfServiceInfo");
				XmlNodeList list = node.SelectNodes("serviceInfo");
				Valvavel.ServiceCloud.Core.WebServices.serviceInfo[] infos = new Valvavel.ServiceCloud.Core.WebServices.serviceInfo[list.Count];
				// The serializer reads the ArrayOfServiceInfo node itself as the root of a
				// serviceInfo array; validation is switched off.
				using (var nodereader = new XmlNodeReader(node))
				{
					var settings = new XmlReaderSettings { ValidationType = ValidationType.None };
					using (var reader = XmlReader.Create(nodereader, settings))
					{
						var serializer = new XmlSerializer(typeof(Valvavel.ServiceCloud.Core.WebServices.serviceInfo[]));
						infos = (Valvavel.ServiceCloud.Core.WebServices.serviceInfo[])serializer.Deserialize(reader);
					}
				}

				foreach (Valvavel.ServiceCloud.Core.WebServices.serviceInfo serviceInfo in infos)
				{
					serviceInfos.Add(new ServiceInfo(serviceInfo));
				}
				return serviceInfos;
			}
			catch (Exception)
			{
				serviceInfos.Add(new ServiceInfo(new Valvavel.ServiceCloud.Core.WebServices.serviceInfo()));
				return serviceInfos;
			}
		}

		#region IBusinessPlatform Members

		public AccountState AccountState { get; set; }

		public IServiceInfoCollection GetAvailableServices()
		{
			return GetMockServiceInfos();
		}

		/// <summary>
		/// forceRefresh is ignored; every call rebuilds the list from the document.
		/// </summary>
		public ReadOnlyCollection<IServiceInfo> GetAvailableServices(bool forceRefresh)
		{
			return new ReadOnlyCollection<IServiceInfo>(GetMockServiceInfos());
		}

        /// <summary>
        /// Returns an empty ServiceInfo when no Id matches, whereas GetServiceInfo throws for the
        /// same case.
        /// </summary>
        public IServiceInfo GetOfflineServiceInfo(string serviceId)
        {
			foreach (var serviceInfo in GetMockServiceInfos())
			{
				if (serviceInfo.Id == serviceId)
				{
					return serviceInfo;
				}
			}
			return new ServiceInfo();
        }

		public IServiceInfo GetServiceInfo(string serviceid)
		{
			IServiceInfoCollection serviceInfos = GetMockServiceInfos();
			foreach (IServiceInfo serviceInfo in serviceInfos)
			{
				if (serviceInfo.Id == serviceid)
					return serviceInfo;
			}
			// A missing id surfaces as InconsistentData, formatted with the invariant culture.
			throw new ServiceCloudException(ErrorCode.InconsistentData, string.Format(CultureInfo.InvariantCulture, "no serviceInfo found for GetServiceInfo({0})", serviceid));
		}

		/// <summary>
		/// Reads the document, not the SessionToken property, so the string is still returned after
		/// LogOff.
		/// </summary>
		public string GetValidSSOTokenString()
		{
			return GetMockDataElement("SsoToken", "BusinessPlatform.Mock.SsoToken");
		}

		public string TryLogOn()
		{
			return GetMockDataElement("SsoToken", "BusinessPlatform.Mock.SsoToken");
		}

		/// <summary>
		/// An absent element or text other than true/false (case-insensitive) gives true.
		/// </summary>
		public bool HasAccount
		{
			get
			{
				var HasAccountString = GetMockDataElement("HasAccount", "true");
				bool HasAccount;
				if (!bool.TryParse(HasAccountString, out HasAccount)) return true;
				return HasAccount;
			}
		}

		public bool IsConnected { get; set; }

		/// <summary>
		/// The arguments are ignored; one document value answers for every service.
		/// </summary>
		public bool IsServiceAvailable(string serviceId, string product, string version)
		{
			var isServiceAvailableString = GetMockDataElement("IsServiceAvailable", "true");
			bool isServiceAvailable;
			if (!bool.TryParse(isServiceAvailableString, out isServiceAvailable)) return true;
			return isServiceAvailable;
		}

		/// <summary>
		/// Recomputed on each read; unparseable text gives Online.
		/// </summary>
		public OnlineState OnlineState
		{
			get
			{
				var stateString = GetMockDataElement("OnlineState", "Online");
				OnlineState state;
				if (!Enum.TryParse(stateString, out state)) return OnlineState.Online;
				return state;
			}
		}

		public void LogOff()
		{
			Log.Info("LogOff()");
			SessionToken = null;
			// After LogOff the account is NotLoginable until LogOn re-reads AccountState from the
			// document.
			AccountState = AccountState.NotLoginable;
			IsConnected = false;
		}

		/// <summary>
		/// The credentials are ignored; state is reset from the document exactly as in the
		/// constructor.
		/// </summary>
		public SessionToken LogOn(Credentials credentials)
		{
			IsConnected = true;
			AccountState accountState;
			AccountState = Enum.TryParse(GetMockDataElement("AccountState", "AnonymousAccount"), out accountState) ? accountState : AccountState.AnonymousAccount;
			var tokenString = GetMockDataElement("SsoToken", "BusinessPlatform.Mock.SsoToken");
			var token = new SessionToken(tokenString);
			SessionToken = token;
			return token;
		}

		/// <summary>
		/// Unlike LogOn, this leaves AccountState unchanged and ignores the email and password.
		/// </summary>
		public SessionToken LogOnWithUser(string email, string password)
		{
			IsConnected = true;
			var tokenString = GetMockDataElement("SsoToken", "BusinessPlatform.Mock.SsoToken");
			var token = new SessionToken(tokenString);
			SessionToken = token;
			return token;
		}

        /// <summary>
        /// Always reports success without storing anything.
        /// </summary>
        public bool CreateAccount(string serialNumber, string licenseKey, string productId9Digit, string version)
        {
			return true;
        }

		public SessionToken SessionToken { get; set; }

		public Uri BasicCommandUrl
		{
			get
			{
				var url = GetMockDataElement("BasicCommandUrl", "http://test-app.example:8080/");
				Uri uri;
				// With RelativeOrAbsolute almost any text parses, so a relative Uri can be
				// returned; the fallback applies only to text that forms no Uri at all.
				if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri)) return new Uri("http://test-app.example:8080/");
				return uri;
			}
			// The assigned value is only logged; the getter keeps reading the document.
			set
			{
				Log.Info("BasicCommandUrl.Set: " + value);
			}
		}

		public Uri OpenSSOUrl
		{
			get
			{
				var url = GetMockDataElement("SsoUrl", "http://test-sso.example:8080/auth/UI/Login?service=valvavelUsernamePassword");
				Uri uri;
				if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri)) return new Uri("http://test-sso.example:8080/auth/UI/Login?service=valvavelUsernamePassword");
				return uri;
			}
			set
			{
				Log.Info("OpenSSOUrl.Set: " + value);
			}
		}

		/// <summary>
		/// A new ProductInfo is built on every read, so changes made to a returned instance are not
		/// seen by later reads.
		/// </summary>
		public ProductInfo ProductInfo
		{
			get
			{
				var product = GetMockDataElement("ProductId", "MockProductId");
				var version = GetMockDataElement("ProductVersion", "MockVersion");
				var licensekey = GetMockDataElement("Licensekey", "MockLicensekey");
				var serialNumber = GetMockDataElement("SerialNumber", "MockSerialNumber");
				var application = GetMockDataElement("Application", "MockApplication");
				var components = GetMockDataElement("Components", "MockComponents");
				var systemId = GetMockDataElement("SystemId", "MockSystemId");
				var productInfo = new ProductInfo { Application = application, Components = components, LicenseKey = licensekey, Product = product, SerialNumber = serialNumber, SystemId = systemId, Version = version };
				return productInfo;
			}
		}

		public void Connect()
		{
			Log.Info("Connect()");
		}

		/// <summary>
		/// The arguments are ignored. An absent element or any text containing MinValue gives
		/// DateTime.MinValue; otherwise the text must match dd.MM.yyyy exactly (two-digit day and
		/// month, four-digit year), and a mismatch returns a fixed fallback date.
		/// </summary>
		public DateTime UpdateDesktopInformation(string serialNumber, string hardwareHash, DateTime installationDate)
		{
			var dtString = GetMockDataElement("DesktopClientInformation_InstallationDate", "MinValue");
			if (dtString.Contains("MinValue"))
			{
				return DateTime.MinValue;
			}
			try
			{
				var installationDate01 = DateTime.ParseExact(dtString, "dd.MM.yyyy", CultureInfo.InvariantCulture);
				return installationDate01;
			}
			catch (Exception)
			{
				var installationDate02 = DateTime.ParseExact("14.02.2013", "dd.MM.yyyy", CultureInfo.InvariantCulture);
				return installationDate02;
			}
		}

		public DesktopClientInformation GetDesktopClientInformation(string serialNumber)
		{
			// Here an absent element parses as a fixed date rather than MinValue, so the two
			// methods differ when DesktopClientInformation_InstallationDate is missing.
			var dtInstaString = GetMockDataElement("DesktopClientInformation_InstallationDate", "01.02.2013");
			DateTime dtInstalation;
			if (dtInstaString.Contains("MinValue"))
			{
				dtInstalation = DateTime.MinValue;
			}
			else { 
				try
				{
					 dtInstalation = DateTime.ParseExact(dtInstaString, "dd.MM.yyyy", CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					dtInstalation = DateTime.ParseExact("01.02.2013", "dd.MM.yyyy", CultureInfo.InvariantCulture);
				}
			}

			var dtSerialString = GetMockDataElement("DesktopClientInformation_SerialNumberRegistrationDate", "14.02.2013");
			DateTime dtSerialNbr;
			if (dtSerialString.Contains("MinValue"))
			{
				dtSerialNbr = DateTime.MinValue;
			}
			else
			{
				try
				{
					dtSerialNbr = DateTime.ParseExact(dtSerialString, "dd.MM.yyyy", CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					dtSerialNbr = DateTime.ParseExact("14.02.2013", "dd.MM.yyyy", CultureInfo.InvariantCulture);
				}
			}
			// The serialNumber argument is ignored; SerialNumber comes from the document.
			var desktopInformation = new DesktopClientInformation
			{
				InstallationDate = dtInstalation,
				LicenseKey = GetMockDataElement("Licensekey", "MockLicensekey"),
				ProductId = GetMockDataElement("ProductId", "MockProductId"),
				ProductVersion = GetMockDataElement("ProductVersion", "MockVersion"),
				SerialNumber = GetMockDataElement("SerialNumber", "MockSerialNumber"),
				HardwareHash = GetMockDataElement("DesktopClientInformation_HardwareHash", "DesktopClientInformation_HardwareHash"),
				SerialNumberRegistrationDate = dtSerialNbr
			};
			
			return desktopInformation;
		}

		public DateTime? AccountCreationDate { 
			get 
			{ 
          		 var dtString = GetMockDataElement("DesktopClientInformation_AccountCreationDate", "14.02.2013");
				 // An element present but empty gives null; an absent element falls back to the
				 // default date string instead.
				 if (String.IsNullOrEmpty(dtString)) 
				 {
					 return null;
				 }
				 DateTime dt;
				 if (dtString.Contains("MinValue")) 
				 {
					  dt = DateTime.MinValue;
				 }
				 else { 
						try
						{
					  	   dt = DateTime.ParseExact(dtString, "dd.MM.yyyy", CultureInfo.InvariantCulture); 
						}
						catch (Exception) 
						{
				  				dt = DateTime.ParseExact("14.02.2013", "dd.MM.yyyy", CultureInfo.InvariantCulture);
						}
					}
		 		return dt; 
			} 
		}

		/// <summary>
		/// Unparseable or absent text gives IdenticalHardwareId; the hardwareHash argument is
		/// ignored.
		/// </summary>
		public CheckHardwareHashResponse CheckHardwareHashWithProductSerialNumber(string hardwareHash)
		{
			var response = GetMockDataElement("CheckHardwareHash", "IdenticalHardwareId");

			CheckHardwareHashResponse chhResponse;
			if (!Enum.TryParse(response, out chhResponse)) return CheckHardwareHashResponse.IdenticalHardwareId;
			return chhResponse;
		}

		/// <summary>
		/// All arguments are ignored; callers receive the same fixed exception each time.
		/// </summary>
		public ServiceCloudException ConvertToServiceCloudException(string userMessage, string errorIdentifier, Exception ex, ServiceCloudExceptionData additionalData)
		{
			return new ServiceCloudException(ErrorCode.Unknown, "devMessage", new Exception("inner Exception"), new ServiceCloudExceptionData() { InnerException = "", ParentWindowHandle = new IntPtr(0), ServiceId = "", ShowUserMessage = true, Source = "source", UserMessage = new LinkText("testtext") });
		}

		/// <summary>
		/// Local wall-clock time, read fresh on each access.
		/// </summary>
		public DateTime CurrentDate
		{
			get { return DateTime.Now; }
		}

		/// <summary>
		/// Callers must use the bool-only overload; this one throws.
		/// </summary>
		public ReadOnlyCollection<IServiceInfo> GetAvailableServices(string product, string version, bool forceRefresh)
		{
			throw new NotImplementedException("use GetAvailableServices(bool forceRefresh)");
		}

		public void GetAvailableServicesAsync(bool forceRefresh)
		{
			throw new NotImplementedException("do you need the async method?");
		}

		public event EventHandler<GetAvailableServicesCompletedEventArgs> GetAvailableServicesCompleted;

		public object GetIDispatchService(string service)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Service lookup is delegated to the kernel rather than answered from the mock data.
		/// </summary>
		public IService GetService(string serviceid)
		{
			return ServiceCloudKernel.GetService(serviceid);
		}

		public T GetService<T>() where T : class, IService
		{
			return ServiceCloudKernel.GetService<T>();
		}

		public IServiceInfo GetServiceInfo(string serviceId, string product, string version)
		{
			throw new NotImplementedException("use GetServiceInfo(string serviceid)");
		}

		public void GetServiceInfoAsync(string serviceId, string product, string version)
		{
			throw new NotImplementedException("GetServiceInfo(string serviceid)");
		}

		public void GetServiceInfoAsync(string serviceId)
		{
			throw new NotImplementedException("GetServiceInfo(string serviceid)");
		}

		public event EventHandler<GetServiceInfoCompletedEventArgs> GetServiceInfoCompleted;

		public event EventHandler<GetServiceInfoCompletedEventArgs> GetServiceInfoForProductVersionCompleted;

		public void Init()
		{
			Log.Info("Init()");
		}

		public void IsServiceAvailableAsync(string serviceId, string product, string version)
		{
			Log.Info("IsServiceAvailableAsync");
		}

		public event EventHandler<IsServiceAvailableForProductVersionCompletedEventArgs> IsServiceAvailableForProductVersionCompleted;

		public event EventHandler<OnlineStateDeterminedEventArgs> OnlineStateDetermined;

		public ILinkText OnlineStateText
		{
			get
			{
				return new LinkText("Businessplatform_Mock").AddTextLink(0, 1, "http://www.portal.example") as ILinkText;
			}
		}

		/// <summary>
		/// Only shows the target in a message box; nothing is opened.
		/// </summary>
		public void OpenBusinessPortal(Uri uri, string postData)
		{
			MessageBoxes.ShowOkMessageBox(string.Format("Businessplatform_Mock: OpenBusinessPortal ({0}{1})", uri, postData));
		}

		public void OpenBusinessPortal(Uri uri)
		{
			MessageBoxes.ShowOkMessageBox(string.Format("Businessplatform_Mock: OpenBusinessPortal ({0})", uri));
		}

		public void OpenBusinessPortal(string url)
		{
			MessageBoxes.ShowOkMessageBox(string.Format("Businessplatform_Mock: OpenBusinessPortal ({0})", url));
		}

		/// <summary>
		/// Same logic as the OnlineState getter; nothing is stored, so the next read parses the
		/// document again.
		/// </summary>
		public OnlineState RefreshOnlineState()
		{
			var stateString = GetMockDataElement("OnlineState", "Online");
			OnlineState state;
			if (!Enum.TryParse(stateString, out state)) return OnlineState.Online;
			return state;
		}

		public void RefreshProductInfo()
		{
			Log.Info("Mock_RefreshProductInfo()");
		}

		public IServiceInfoCollection RefreshServiceInfo()
		{
			return GetMockServiceInfos();
		}

		public string ServiceInfoBufferFile
		{
			get { return "Mock_ServiceInfoBufferFile"; }
		}

		/// <summary>
		/// CoreFragmentFile maps to the kernel's core fragment path; every other UrlType gets the
		/// same placeholder URI.
		/// </summary>
		private class UrlIndexer : IUrlInformation
		{
			public Uri this[UrlType index]
			{
				get
				{
					if (index == UrlType.CoreFragmentFile) 
					{
						return new Uri(ServiceCloudKernel.FragmentFileCoreFullPath);
					}
					return new Uri("http://MockUri");
				}
			}
		}

		/// <summary>
		/// Only logs; SessionToken and the document are left unchanged.
		/// </summary>
		public void SetSSOToken(string token)
		{
			Log.Info("Mock_SetSSOToken()");
		}

		/// <summary>
		/// The diagnose dialog is shown modally with no owner, so parent is not used for it; other
		/// dialog types only show their arguments in a message box.
		/// </summary>
		public void ShowUI(IntPtr parent, string serviceId, DialogType dialogType)
		{
			if (dialogType == DialogType.ServiceCloudDiagnoseDialog)
			{
				var diagnoseForm = new ServiceCloudDiagnoseForm();
				diagnoseForm.ShowDialog();
			}
			else
			{
				MessageBoxes.ShowOkMessageBox(string.Format("Businessplatform_Mock: ShowUi({0}, {1}, {2})", parent, serviceId ?? "null", dialogType));
			}
		}

		/// <summary>
		/// For the diagnose dialog, modal has no effect: ShowDialog always blocks.
		/// </summary>
		public void ShowUI(IntPtr parent, string serviceId, DialogType dialogType, bool modal)
		{
			if (dialogType == DialogType.ServiceCloudDiagnoseDialog)
			{
				var diagnoseForm = new ServiceCloudDiagnoseForm();
				diagnoseForm.ShowDialog();
			}
			else
			{
				MessageBoxes.ShowOkMessageBox(string.Format("Businessplatform_Mock: ShowUi({0}{1}{2}{3})", parent, serviceId, dialogType, modal));
			}
		}

		/// <summary>
		/// Reports every exception as resolved.
		/// </summary>
		public bool TryResolveException(ServiceCloudException exception)
		{
			return true;
		}

		public string Version
		{
			get { return "1.0"; }
		}
		
		/// <summary>
		/// The passed exception is ignored.
		/// </summary>
		public ServiceCloudException ConvertToServiceCloudException(Exception exception)
		{
			return new ServiceCloudException("Mock_UserMessage", "Mock_DeveloperMessage");
		}

		/// <summary>
		/// A new stateless indexer is returned on each read.
		/// </summary>
		public IUrlInformation Url
		{
			get
			{
				return new BusinessPlatformMock.UrlIndexer();
			}
		}
		#endregion
	}
}
