using Valvavel.Core.Diagnostics.Logging;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Model
{
	/// <summary>
	/// Stellt Funktionalität zur Bereitstellung der Nutzdaten für "Prüfung der USt-IdNr." bereit.
	/// </summary>
	public class Repository		
	{
		/// <summary>
		/// Read and written under HKEY_CURRENT_USER, so each Windows user keeps separate settings.
		/// ReadRegistry and WriteRegistry both use this path, so changing it drops existing values.
		/// </summary>
		private const string TAX_ID_SUBKEY_PATH = @"Software\Tallatix\Services\DesktopIntergration\TaxIdNumber"; 
		private TaxIdNumberService _taxIdNumberService;

		/// <summary>
		/// Initializes a new instance of the <see cref="Repository"/> class.
		/// </summary>
		/// <param name="taxIdNumberService">The TaxIdNumber service instance.</param>
		public Repository(TaxIdNumberService taxIdNumberService)
		{
			// The service is held for the lifetime of this repository and every property below
			// reads through to it, so state is shared with any other user of the same service
			// instance.
			_taxIdNumberService = taxIdNumberService;

			// register events of the taxIdNumber service
			ServiceInstance.RequestCompleted += TaxIdRequestCompleted;
			ServiceInstance.RequestError += TaxIdRequestError;
		}

		/// <summary>
		/// Occurs when an asynchronous check of the tax id number has been started.
		/// </summary>
		public event EventHandler CheckTaxIdNumberStarted;


		/// <summary>
		/// Occurs when a check of the tax id number has been completed.
		/// </summary>
		public event EventHandler CheckTaxIdNumberCompleted;

		/// <summary>
		/// Called when [result completed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void OnCheckTaxIdNumberCompleted(object sender, EventArgs args)
		{
			// Copying the delegate first means an unsubscribe between the null test and the call
			// cannot leave a null handler to invoke.
			EventHandler handler = CheckTaxIdNumberCompleted;

			if (handler != null)
			{
				handler(sender, args);
			}
		}

		/// <summary>
		/// Occurs when a check of the tax id number has failed.
		/// </summary>
		public event EventHandler<ErrorEventArgs> CheckTaxIdNumberError;

		/// <summary>
		/// Called when [result error].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="ErrorEventArgs" /> instance containing the event data.</param>
		private void OnCheckTaxIdNumberError(object sender, ErrorEventArgs args)
		{
			// Same copy-then-test pattern as the completed event, for the same reason.
			EventHandler<ErrorEventArgs> handler = CheckTaxIdNumberError;

			if (handler != null)
			{
				handler(sender, args);
			}
		}

		/// <summary>
		/// Event is called when [request completed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void TaxIdRequestCompleted(object sender, EventArgs args)
		{
			OnCheckTaxIdNumberCompleted(sender, args);
		}

		/// <summary>
		/// Called when [result error].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="ErrorEventArgs" /> instance containing the event data.</param>
		private void TaxIdRequestError(object sender, ErrorEventArgs args)
		{
			OnCheckTaxIdNumberError(sender, args);
		}

		/// <summary>
		/// Gets the service instance.
		/// </summary>
		/// <value>The service instance.</value>
		private TaxIdNumberService ServiceInstance
		{
			get
			{
				return _taxIdNumberService;
			}
		}

		/// <summary>
		/// Gets the request data.
		/// </summary>
		/// <value>The request data.</value>
		public RequestData RequestData
		{
			get
			{
				return ServiceInstance.RequestData;
			}
		}

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <value>The result data.</value>
		public ResultData ResultData
		{
			get
			{
				return ServiceInstance.ResultData;
			}
		}

		/// <summary>
		/// Gets the state description.
		/// </summary>
		/// <value>The state description.</value>
		public Core.ILinkText StateDescription
		{
			get
			{
				return ServiceInstance.ServiceInfo.StateDescription;
			}
		}


		/// <summary> 
		/// Gets the useage mode of the ust-id no. check helper. Wizard or not.
		/// </summary>
		public TaxIdDialogMode WizardMode
		{
			get
			{
				return ServiceInstance.WizardMode;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a request is running.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is request running; otherwise, <c>false</c>.
		/// </value>
		public bool IsRequestRunning
		{
			get
			{
				return ServiceInstance.RequestIsRunning;
			}
		}

		/// <summary>
		/// Providing a test if result is not ok. Test can be used for the complete result or single result values
		/// </summary>
		public bool IsAnyResultError
		{
			get
			{
				ResultData resultData = ResultData;
								
				// Counts as clean only when all four address fields compare equal and the code is
				// Success or Unknown. Any other field state, including NotRequested or
				// NotDelivered, reports an error.
				if (TaxIdResultFieldState.Equals == resultData.ResultCompanyName &&
					TaxIdResultFieldState.Equals == resultData.ResultCity &&
					TaxIdResultFieldState.Equals == resultData.ResultStreet &&
					TaxIdResultFieldState.Equals == resultData.ResultZipCode &&
					(TaxIdResultCode.Success == resultData.ResultCode ||
					TaxIdResultCode.Unknown == resultData.ResultCode))
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Providing a state if error for own ust-id-no. has been occured.
		/// </summary>
		public bool IsOwnTaxIdNumberResultError
		{
			get
			{
				ResultData resultData = ResultData;

				// These codes concern the caller's own number, not the number being checked. A
				// code may fall into more than one of these error groups, so callers should test
				// them in a fixed order.
				if (TaxIdResultCode.InvalidTaxIdNumberLength == resultData.ResultCode ||
					TaxIdResultCode.InvalidStratTaxIdNumber == resultData.ResultCode ||
					TaxIdResultCode.AnErrorOfTaxIdCheckServiceOccured == resultData.ResultCode)
				{
					return true;
				}
				
				return false;
			}
		}

		/// <summary>
		/// Providing a state if error for ust-id-no. to check has been occured.
		/// </summary>
		public bool IsRequestTaxIdNumberResultError
		{
			get
			{
				ResultData resultData = ResultData;
	
				if (TaxIdResultCode.InvalidRequestTaxIdNumber == resultData.ResultCode ||
					TaxIdResultCode.RequestTaxIdNumberNotRegistered == resultData.ResultCode ||
					TaxIdResultCode.UnsufficientSupplyOfCompanyName == resultData.ResultCode ||
					TaxIdResultCode.InvalidTaxIdNumberEx == resultData.ResultCode ||
					TaxIdResultCode.AirlinerTaxIdNumberNotValid == resultData.ResultCode ||
					TaxIdResultCode.AirlinerTaxIdNumberNotValidByAuth == resultData.ResultCode ||
					TaxIdResultCode.NoValidTaxIdNumberByComConf == resultData.ResultCode ||
					TaxIdResultCode.NoValidTaxIdNumberByDirectMail == resultData.ResultCode ||
					TaxIdResultCode.RequestTaxIdNumberNotPossible == resultData.ResultCode)
				{
					return true;
				}

				return false;
			}
		}


		/// <summary>
		/// Providing a state if not enough request data has been set.
		/// </summary>
		public bool IsNotEnoughDataForRequest
		{
			get
			{
				ResultData resultData = ResultData;

				// True as soon as either tax id is null or empty, whatever the service returned,
				// so this can hold before any request has run.
				if (TaxIdResultCode.NotEnoughDataHasBeenSupplied == resultData.ResultCode ||
					string.IsNullOrEmpty(RequestData.RequestTaxId) ||
					string.IsNullOrEmpty(RequestData.OwnTaxId))
				{
					return true;
				}
				
				return false;
			}
		}

		/// <summary>
		/// Providing a state if an error for qualified checking has been occured.
		/// </summary>
		public bool IsQualifiedParticleResultError
		{
			get
			{
				ResultData resultData = ResultData;

				if (TaxIdResultCode.CompanyNameHasBeenDelivered == resultData.ResultCode ||
					TaxIdResultCode.CompanyNameDeliveredByClient == resultData.ResultCode ||
					TaxIdResultCode.CompanyNameDeliveredByClientNotOwn == resultData.ResultCode)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Providing a test if common result error has been occured.
		/// </summary>
		public bool IsCommonResultError
		{
			get
			{
				ResultData resultData = ResultData;

				if (TaxIdResultCode.NoHceeAccountIsAssigned == resultData.ResultCode ||
					TaxIdResultCode.CallServiceAtDifferentPlace == resultData.ResultCode ||
					TaxIdResultCode.PleaseProofThatAllDataHasBeenApprovedByClient == resultData.ResultCode ||
					TaxIdResultCode.PleaseConfirmThatAllDataHasBeenApprovedByClient == resultData.ResultCode ||
					TaxIdResultCode.UnknownError == resultData.ResultCode)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Gets the readonly files folder path.
		/// </summary>
		/// <value>The readonly files folder path.</value>
		public static string ReadOnlyFilesFolderPath
		{
			get
			{
				string result = string.Empty;
				string ownLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				// Prefers a RoF folder two levels above the assembly and falls back to one beside
				// it. If neither exists the result is an empty string, and paths built from it
				// become relative.
				DirectoryInfo roFpath = new DirectoryInfo(Path.Combine(ownLocation, @"..\..\RoF"));

				if (roFpath.Exists)
				{
					result = roFpath.FullName;
				}
				else
				{
					roFpath = new DirectoryInfo(Path.Combine(ownLocation, @"RoF"));

					if (roFpath.Exists)
					{
						result = roFpath.FullName;
					}
				}

				return result;
			}
		}
				
		/// <summary>
		/// Resets the request and result data.
		/// </summary>
		/// <param name="resetResultDataOnly">ResetResultdataOnly flag</param>
		public void ResetRequestAndResultDate(bool resetResultDataOnly)
		{
			// Fresh instances replace the old ones rather than clearing them, so objects handed
			// out earlier keep their old values.
			RequestData requestData = new RequestData();
			ResultData resultData = new ResultData();

			if (resetResultDataOnly)
			{
				ServiceInstance.ResultData = resultData;
			}
			else
			{
				ServiceInstance.RequestData = requestData;
				ServiceInstance.ResultData = resultData;
			}
		}

		/// <summary>
		/// Checks if the service is in a usable state.
		/// </summary>
		/// <returns><c>true</c> if the service is in a usable state; <c>false</c> otherwise</returns>
		public bool CheckServiceUsable()
		{
			return ServiceInstance.IsServiceUsable();
		}

		/// <summary>
		/// Creates an account or subscribes the service.
		/// </summary>
		public void MakeServiceUsable()
		{
            ServiceInstance.CreateAccountOrSubscribeService();
		}

		/// <summary>
		/// Checks the tax id number.
		/// </summary>
		/// <param name="requestData">The request data.</param>
		/// <returns>The result data of the check.</returns>
		public ResultData CheckTaxIdNumber(RequestData requestData)
		{
			ServiceInstance.RequestData = requestData;

			// Runs synchronously, so the caller blocks until the service has filled ResultData.
			ServiceInstance.QualifiedRequest();

			return ServiceInstance.ResultData;
		}

		/// <summary>
		/// Checks the tax id number async.
		/// </summary>
		/// <param name="requestData">The request data.</param>
		public void CheckTaxIdNumberAsync(RequestData requestData)
		{
			ServiceInstance.RequestData = requestData;

			ServiceInstance.QualifiedRequestAsync();

			// Started is raised only if the service still reports a running request after the call
			// returns, so a request that ends or fails at once raises no Started event.
			if (CheckTaxIdNumberStarted != null)
			{
                if (ServiceInstance.RequestIsRunning)
                {
                    CheckTaxIdNumberStarted(this, EventArgs.Empty);
                }
			}
		}

		/// <summary>
		/// Cancels The pending Request.
		/// </summary>
		public void CancelCheckTaxIdNumberAsync()
		{
			ServiceInstance.CancelQualifiedRequestAsync();
		}

		/// <summary>
		/// Informs the TaxIdNumber-Service to start its GUI
		/// </summary>
		/// <param name="parentHandle">the handle of the calling applications window handle</param>
		public void ShowServicePortalWindow(IntPtr parentHandle)
		{
			ServiceInstance.ShowServiceInfoPortal(parentHandle);
		}

		/// <summary>
		/// Provides the description of the result state.
		/// </summary>
		/// <param name="resultState">The result of the compare operation</param>
		/// <returns></returns>
		public static string StateInfoText(TaxIdResultFieldState resultState)
		{
			string toolTipText;

			switch (resultState)
			{
				// Unknown and any unlisted value both give an empty text, so callers can show the
				// result without a null check.
				case TaxIdResultFieldState.Unknown:
					toolTipText = string.Empty;
					break;
				case TaxIdResultFieldState.Equals:
					toolTipText = Properties.Resources.ResultState_Equal;
					break;
				case TaxIdResultFieldState.NotEquals:
					toolTipText = Properties.Resources.ResultState_NotEqual;
					break;
				case TaxIdResultFieldState.NotRequested:
					toolTipText = Properties.Resources.ResultState_NotRequested;
					break;
				case TaxIdResultFieldState.NotDelivered:
					toolTipText = Properties.Resources.ResultState_NotDelivered;
					break;

				default:
					toolTipText = string.Empty;
					break;
			}

			return toolTipText;
		}

		/// <summary>
		/// return a description for each WebService result code
		/// </summary>
		/// <param name="resultCode">The WebService result code</param>
		/// <returns></returns>
		public static string GetWebServiceResultErrorDescription(TaxIdResultCode resultCode)
		{
			string errorDescription = string.Empty;

			// Success and Unknown have no description and return an empty string. Any other code
			// looks up the resource key ErrorText_ResultCode_ followed by its integer value, for
			// example code 5 reads ErrorText_ResultCode_5. GetString returns null when that key is
			// missing.
			if (resultCode != TaxIdResultCode.Success &&
				resultCode != TaxIdResultCode.Unknown)
			{
				System.Resources.ResourceManager mgr = new System.Resources.ResourceManager("Valvavel.ServiceCloud.Services.TaxIdNumber.Properties.Resources", typeof(Valvavel.ServiceCloud.Services.TaxIdNumber.Properties.Resources).Assembly);
				// Invariant culture keeps the number in the key free of culture-specific
				// formatting.
				errorDescription = mgr.GetString(string.Format(CultureInfo.InvariantCulture, "ErrorText_ResultCode_{0}", (int)resultCode));
			}

			return errorDescription;
		}

		/// <summary>
		/// read the registry entry value for an registry key name
		/// </summary>
		/// <param name="regKeyName">registry key name</param>
		/// <returns></returns>
		public static string ReadRegistry(string regKeyName)
		{
			string regValue;
			Microsoft.Win32.RegistryKey regSubKey;

			regValue = string.Empty;
			// open registry
			regSubKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(TAX_ID_SUBKEY_PATH);
			if (regSubKey != null)
			{
				object regValueTmp = regSubKey.GetValue(regKeyName);
				if (regValueTmp != null)
				{
					// Values of any registry type are turned into text. A missing key or value
					// gives an empty string.
					regValue = regValueTmp.ToString();
				}
			}

			return regValue;
		}
		
		/// <summary>
		/// Writes a Registry Entry
		/// </summary>
		/// <param name="regKeyName"></param>
		/// <param name="regKeyValue"></param>
		public static void WriteRegistry(string regKeyName, string regKeyValue)
		{
			Microsoft.Win32.RegistryKey regSubKey;
			
			// CreateSubKey opens the key if it already exists and creates it otherwise.
			regSubKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(TAX_ID_SUBKEY_PATH);
			if (regSubKey != null)
			{
				regSubKey.SetValue(regKeyName, regKeyValue);
			}
		}
		
		/// <summary>
		/// Calls the LxHhlp10 help system for index topics
		/// </summary>
		/// <param name="helpIndex"></param>
		public static void CallHelp(int helpIndex)
		{
			string helpFileName;
			string executingPath;
			DirectoryInfo folder = null;

			try
			{
				LxHhlp10.ILXHelp2 hlp = new LxHhlp10.LXHelpClass();

				if (hlp != null)
				{
					StringBuilder applicationName = new StringBuilder();

					executingPath = Application.StartupPath;

					folder = new DirectoryInfo(executingPath + @"\Hilfe");

					if (folder.Exists)
					{
						// Avoids a doubled separator when the folder path already ends with a
						// backslash.
						if (folder.FullName.EndsWith(@"\", StringComparison.Ordinal))
						{
							applicationName.AppendFormat("{0}{1}", folder.FullName, "lx_ustid.chm");
						}
						else
						{
							applicationName.AppendFormat(@"{0}\{1}", folder.FullName, "lx_ustid.chm");
						}

						helpFileName = applicationName.ToString();

						hlp.CallHelpEx(0, helpFileName, 15 /* always 15*/, helpIndex, default(LxHhlp10.eProductLine), default(LxHhlp10.eProductVariant), 0);
					}

					// Released only on the success path. If CallHelpEx throws, the object is left
					// for the runtime to release.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(hlp);
				}
			}
			catch (System.Runtime.InteropServices.COMException cex)
			{
                // Help failures are logged and swallowed so that opening help never brings down
                // the host. Exception types not listed here still propagate.
                _log.Info(CultureInfo.InvariantCulture, "NET Debug: COMException in function CallHelp(...). Error: {0}", cex.Message);
			}
			catch (ArgumentNullException aex)
			{
                _log.Info(CultureInfo.InvariantCulture, "NET Debug: ArgumentNullException in function CallHelp(...). Error: {0}", aex.Message);
			}
			catch (System.Security.SecurityException sex)
			{
                _log.Info(CultureInfo.InvariantCulture, "NET Debug: SecurityException in function CallHelp(...). Error: {0}", sex.Message);
			}
			catch (ArgumentException aex)
			{
                _log.Info(CultureInfo.InvariantCulture, "NET Debug: ArgumentException in function CallHelp(...). Error: {0}", aex.Message);
			}
			catch (PathTooLongException ptex)
			{
                _log.Info(CultureInfo.InvariantCulture, "NET Debug: PathTooLongException in function CallHelp(...). Error: {0}", ptex.Message);
			}
		}

		private static readonly Logger _log = LogManager.GetCurrentClassLogger();
	}
}
