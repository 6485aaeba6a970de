#region Usings

using System;
using System.Linq;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.GalraliaFacadeService;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Properties;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using Galralia.Tallatix;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core
{
	/// <summary>
	/// Provides the service object for the "Tallatix Online Backup" service.
	/// </summary>
    public class OnlineBackupService : GalraliaOnlineBackupApiBase, IOnlineBackupService
    {
        /// <summary>
        /// The service ID.
        /// </summary>
        private string _serviceId = "SIDN0025";

        /// <summary>
        /// The business platform.
        /// </summary>
        private IBusinessPlatform _businessPlatform;

        /// <summary>
        /// The service info.
        /// </summary>
        private IServiceInfo _onlineBackupServiceInfo;

		/// <summary>
		/// True if file download has been aborted by the user.
		/// </summary>
    	private bool _downloadAborted;

    	/// <summary>
    	/// Lex session token.
    	/// </summary>
    	private SessionToken _lexSessionToken;

    	/// <summary>
    	/// Galralia facilitator API.
    	/// </summary>
    	private IGalraliaOnlineBackupApi _galraliaApi;

		/// <summary>
		/// The synchronous download worker.
		/// </summary>
        private readonly SyncronousDownloadWorker _downloadWorker = new SyncronousDownloadWorker();

		/// <summary>
		/// Contains the user's online encryption password.
		/// </summary>
    	private string _onlineEncryptionPassword;

    	/// <summary>
    	/// Contains the user's online name.
    	/// </summary>
    	private string _onlineUser;

    	/// <summary>
    	/// Contains the user's online password.
    	/// </summary>
    	private string _onlineUserPassword;

    	/// <summary>
		/// Define error detector for design by contract
		/// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;

    	/// <summary>
    	/// Define loggger
    	/// </summary>
    	private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Initializes a new instance of the OnlineBackupService class.
		/// </summary>
        public OnlineBackupService()
		{
    		Logger.Info("OnlineBackupService Constructor");
		}

        /// <summary>
        /// Gets the online user's password.
        /// </summary>
        protected string OnlineUserPassword
        {
            get { return _onlineUserPassword; }
            set { _onlineUserPassword = value; }
        }

    	#region IService

        /// <summary>
        /// Gets the business platform of the service.
        /// </summary>
        /// <value>The business platform.</value>
        public IBusinessPlatform BusinessPlatform
        {
            get
            {
                if (null != _businessPlatform)
                {
                    return _businessPlatform;
                }
				// Resolved once on first use and cached; a null result is not cached and is looked
				// up again on the next call.
				_businessPlatform = ServiceCloudKernel.GetService<IBusinessPlatform>();
                return _businessPlatform;
            }
			set { _businessPlatform = value; }
        }

        /// <summary>
        /// Gets the service ID.
        /// </summary>
        /// <value>The id.</value>
        public string Id
        {
            get { return _serviceId; }
            set { _serviceId = value; }
        }

        /// <summary>
        /// Gets the some service data information (name, description, icon, available actions, 
        /// when the service was ordered and when it will expire.
        /// </summary>
        /// <value>The service data.</value>
        public IServiceInfo ServiceInfo
        {
            get
            {
				// Cached after the first lookup; if no service with this ID is available the null
				// result is not cached and the lookup is repeated.
				if (null == _onlineBackupServiceInfo)
				{
					var serviceInfoEnumerator = BusinessPlatform.GetAvailableServices(true);
					// The ID is fixed here and does not follow the Id property.
					var info = serviceInfoEnumerator.Where(s => s.Id == "SIDN0025");
					_onlineBackupServiceInfo = info.FirstOrDefault();
				}
				return _onlineBackupServiceInfo;
            }
        }

        /// <summary>
        /// Gets the status text (text and link).
        /// </summary>
        /// <value>The status text.</value>
    	public ILinkText StatusText
        {
    		get
    		{
    			// ServiceInfo verwenden, wenn BinPlat auf Online steht.
    			// sonst
    			if (BusinessPlatform.OnlineState == OnlineState.Online)
    			{
    				// When online but no service info exists, an empty link text is returned
    				// instead of null.
    				return null != ServiceInfo ? ServiceInfo.StateDescription : new LinkText();
    			}
    			// When not online, the platform's own status text is shown instead of the service
    			// state.
    			return BusinessPlatform.OnlineStateText;
    		}
    	}

    	#endregion

		/// <summary>
		/// Starts the tallatix galralia session, so that the Galralia object can work.
		/// </summary>
		/// <param name="userName">The user name.</param>
		/// <param name="currentPassphrase">The current passphrase.</param>
		/// <param name="token">The session token.</param>
		/// <returns>True if succeeded.</returns>
		public bool StartGalralia(string userName, string currentPassphrase, SessionToken token)
		{
			Logger.Info("Start Galralia connection.");

			if (null == token)
			{
				// The token is checked here because its value is read below before any other
				// check.
				throw new ArgumentNullException("token");
			}

			var tallatixAccountToken = new TallatixAccountToken(token.Value);
			// A new token is built from the value, so later changes to the caller's token object
			// do not affect this instance.
			_lexSessionToken = new SessionToken(token.Value);
            OnlineUser = userName;
            OnlineEncryptionPassword = currentPassphrase;
			// StartSession returns null on a backup service error, so the result of this method
			// reports that failure instead of an exception.
			_galraliaApi = StartSession(currentPassphrase, tallatixAccountToken);
			
			return (null != _galraliaApi);
		}

		/// <summary>
		/// Gets the current Galralia API.
		/// </summary>
		/// <value>The current Galralia API.</value>
        public IGalraliaOnlineBackupApi CurrentGalraliaApi
		{
			get
			{
				Logger.Info("CurrentGalraliaApi get");

				// All four preconditions are checked before a lazy restart, because StartGalralia
				// needs the user, passphrase and token.
				ErrorDetector.Requires(false == string.IsNullOrEmpty(OnlineUser));
				ErrorDetector.Requires(false == string.IsNullOrEmpty(OnlineEncryptionPassword));
				ErrorDetector.Requires(null != LexSessionToken);
				ErrorDetector.Requires(false == string.IsNullOrEmpty(LexSessionToken.Value));

				if (null == _galraliaApi)
				{
					// A failed restart leaves the field null, so callers can still get null back.
					StartGalralia(OnlineUser, OnlineEncryptionPassword, LexSessionToken);
				}

				return _galraliaApi;
			}
		}

		/// <summary>
		/// Gets the Galralia Api Base object.
		/// </summary>
		/// <value>The current Galralia base.</value>
        public GalraliaOnlineBackupApiBase CurrentGalraliaBase { get { return this; } }

		/// <summary>
		/// Connects to the BusinessPlatform.
		/// </summary>
		/// <param name="certificateOnlyLogin">True to do a login using certificate (Lexzertifikat) only, 
		/// false to also use e-mail address and password.</param>
		/// <returns>True if succeeded.</returns>
        public bool ConnectBizPlatform(bool certificateOnlyLogin)
        {
            var credentials = new Credentials();

            // Certificate mode sends no e-mail or password; password mode asks the user for them in
            // the log-in dialog (OnlineUser's getter requires a non-empty value).
            if (certificateOnlyLogin)
            {
                Logger.Info("ConnectBizPlatform - anonymously");
                credentials.Mode = Credentials.LogonMode.Certificate;
            }
            else
            {
                Logger.Info("ConnectBizPlatform - email and password");
                using (var loginForm = new OnlineLoginForm { OnlineUser = _onlineUser, OnlineCredentials = OnlineUserPassword })
                {
                    if (loginForm.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    OnlineUser = loginForm.OnlineUser;
                    OnlineUserPassword = loginForm.OnlineCredentials;
                }
                credentials.Mode = Credentials.LogonMode.Password;
                credentials.EMail = OnlineUser;
                credentials.Password = OnlineUserPassword;
            }

            try
            {
				_lexSessionToken = BusinessPlatform.LogOn(credentials);
            }
            catch (ServiceCloudException servEx)
            {
				Logger.Error(servEx.Message);				
				// The token is cleared on failure so that later precondition checks on
				// LexSessionToken fail.
				_lexSessionToken = null;
				return false;
            }
            return true;
        }

		/// <summary>
		/// Does the biz platform login.
		/// </summary>
		/// <returns>True if succeeded.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool DoBizPlatformLogin()
        {
            Logger.Info("DoBizPlatformLogin() Method");

			ErrorDetector.Requires(null != BusinessPlatform);

			// The certificate login always runs first; it sets the session token that the steps
			// below read.
			if (false == ConnectBizPlatform(true))
			{
				return false;
			}

			// Only personalized accounts go on to the account lookup; others succeed in anonymous
			// debug mode, or go on once the user has logged on with e-mail and password.
			if (false == (AccountState.Personalized == (BusinessPlatform.AccountState & AccountState.Personalized)))
			{
			    if (IsAnonymousDebugMode)
			    {
			        Logger.Info("DoBizPlatformLogin(): Anonymous debug logging.");
                    // Test credentials are filled in only when both the user and the passphrase
                    // are empty, so values set earlier are kept.
                    if (String.IsNullOrEmpty(_onlineUser) && String.IsNullOrEmpty(_onlineEncryptionPassword))
                    {
                        OnlineUser = "ServicecloudTest_" + System.Environment.UserName;
                        OnlineEncryptionPassword = "Test";
                    }
			        // 1024 is passed as the storage size in MB for the debug token.
			        _lexSessionToken = new SessionToken(new GalraliaOnlineBackupApiFactory().CreateDebugToken(OnlineUser, 1024));
                    return true;
			    }
				if (false == ConnectBizPlatform(false))
				{
					return false;
				}
			}

			Logger.Info("Personalized login (AccountState is Personalized)");
			// This token came from the LogOn call above, which can return an empty value even
			// after a successful certificate login.
			if (string.IsNullOrEmpty(_lexSessionToken.Value))
			{
				Logger.Error("Session Token after LogOn is null");
				return false;
			}

			try
			{
				var basicCommandUrl = BusinessPlatform.BasicCommandUrl;
                using (var galraliaFacadeService = new GalraliaFacadeService.GalraliaFacadeService())
                {
                    // The relative path is resolved against the platform's base URL, so the base
                    // URL needs a trailing slash to keep its last segment.
                    var galraliaFacadeServiceUrl = new Uri(basicCommandUrl, "GalraliaFacadeService/GalraliaFacade?WSDL");
                    galraliaFacadeService.Url = galraliaFacadeServiceUrl.AbsoluteUri;

				    galraliaInfo accountInfo = galraliaFacadeService.getAccountInfo(LexSessionToken.Value);

				    if (null == accountInfo)
				    {
					    Logger.Error("accountInfo from GalraliaFacade is null");
					    return false;
				    }

				    if (string.IsNullOrEmpty(accountInfo.account))
				    {
					    Logger.Error("accountInfo.account from GalraliaFacade is null");
					    return false;
				    }

				    OnlineUser = accountInfo.account;
                }
				return true;
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message);
				// The user is cleared on any failure, so a later OnlineUser get fails its
				// precondition instead of returning a previous account.
				OnlineUser = string.Empty;
			}
			return false;
		}

		/// <summary>
		/// Downloads a backup file of the Galralia store.
		/// </summary>
		/// <param name="fileName">The file name to restore..</param>
		/// <param name="destinationPath">The destination path for restored file.</param>
		/// <returns>True if succeeded.</returns>
		public bool DownloadBackupFile(string fileName, string destinationPath)
		{
			Logger.Info("DownloadBackupFile() Method");

			ErrorDetector.Requires(null != CurrentGalraliaApi);
			// The destination must already exist; this method never creates it.
			ErrorDetector.Requires(Directory.Exists(destinationPath));
			ErrorDetector.Requires(false == string.IsNullOrEmpty(fileName));

			using (var downladFileForm = new DownloadFileProgressForm(_downloadWorker))
			{
				var actionInfo = new ActionInfo(FileActionType.Download, destinationPath, fileName, new BackupMetaData());

				_downloadWorker.GalraliaOnlineBackupApi = CurrentGalraliaApi;
				_downloadWorker.ActionInfo = actionInfo;
				// The worker is reset before each dialog so that state left from a previous
				// download does not carry over.
				_downloadWorker.CurrentOperationCommand = OperationCommand.None;
				downladFileForm.ProgressValue = 0;

				// Any dialog result other than OK counts as an abort, including closing the
				// window.
				_downloadAborted = downladFileForm.ShowDialog() != DialogResult.OK;
			}

			// Worker failure is checked before the abort flag, so a failed download shows the
			// error message even if the user cancelled.
			if (false == _downloadWorker.IsSuccessfull)
			{
				MessageBox.Show(Resources.DownloadBackupFileNotSuccessfullString,
					Resources.DownloadBackupFileNotSuccessfullTitleString);
				return false;
			}

			if (true == _downloadAborted)
			{
				// The flag is cleared so that the next download starts unaborted.
				_downloadAborted = false;			
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uploads the backup file.
		/// </summary>
		/// <param name="fullFilePath">Full path and filename of the file to upload.</param>
		/// <param name="fileInfo">The file info.</param>
		/// <returns>True if succeeded.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "validated by ErrorDetector.Requires(fileInfo != null)")]
		public bool UploadBackupFile(string fullFilePath, BackupFileInfo fileInfo)
		{
			Logger.Info("ShowBizPlatformLogin() Method");

			ErrorDetector.Requires(false == string.IsNullOrEmpty(fullFilePath));
			ErrorDetector.Requires(null != fileInfo);

			try
			{
				var fileName = System.IO.Path.GetFileName(fullFilePath);
				var fileDirectoryName = System.IO.Path.GetDirectoryName(fullFilePath);
				// Missing metadata is replaced by an empty instance because the queued action
				// needs one.
				BackupMetaData backupMetaData = null == fileInfo.BackupMetaData ? new BackupMetaData() : fileInfo.BackupMetaData;
			    // This only queues the upload; true means the action was queued, not that the file
			    // was transferred.
			    CurrentGalraliaApi.Queue(new ActionInfo(FileActionType.Upload, fileDirectoryName, fileName, backupMetaData));
                return true;
			}
			catch (ArgumentException argEx)
			{
				Logger.Error("OnlineBackupService.UploadBackupFile() method generates exception: " + argEx.Message);
			}
			catch (NullReferenceException nullEx)
			{
				Logger.Error("OnlineBackupService.UploadBackupFile() method generates exception: " + nullEx.Message);
			}

			return false;
		}

		/// <summary>
		/// Resets the current account. 
		/// Warning: All backed up files are lost..
		/// </summary>
		/// <param name="newPassphrase">The new passphrase.</param>
		/// <returns>True if succeeded, else otherwise.</returns>
		public bool ResetCurrentAccount(string newPassphrase)
		{
			Logger.Info("ResetCurrentAccount() Method");

			ErrorDetector.Requires(false == string.IsNullOrEmpty(newPassphrase));
			ErrorDetector.Requires(null != LexSessionToken);
			ErrorDetector.Requires(false == string.IsNullOrEmpty(LexSessionToken.Value));

			if (false == BusinessPlatform.IsConnected)
			{
				return false;
			}

			// The reset is not started while the transfer tool is still running; if it does not
			// close, the reset is skipped.
			if (false == CloseRunningTransferManager())
			{
				return false;
			}

			// Connection is checked again inside ResetAccount, so it can return without resetting
			// even after true is returned here.
			ResetAccount(newPassphrase, new TallatixAccountToken(LexSessionToken.Value));
			return true;
		}

		/// <summary>
		/// Closes the running transfer manager.
		/// </summary>
		/// <returns>True if transfer manager closed.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private static bool CloseRunningTransferManager()
		{
			Logger.Info("CloseRunningTransferManager() Method");
			try
			{
				// The loop returns on the first matching process, so only one running instance is
				// waited for.
				Process[] transferManagerProcesses = Process.GetProcessesByName(Resources.TallatixTransferManagerNameString);
				foreach (var process in transferManagerProcesses)
				{
					// The tool is asked to end itself through its own "/end" switch instead of
					// being killed.
					Administration.StartTransferManager("/end");
					// Ten checks 2 seconds apart give the process about 20 seconds to exit before
					// false is returned.
					for (var seconds = 0; seconds < 10; seconds++)
					{
						if (false == process.HasExited)
						{
							process.Refresh();							// re-read properties
							Thread.Sleep(2000);							// Wait 2 seconds
						}
						else
						{
							return true;								// Process has exited
						}
					}
					return false;										// Process is still busy
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "CloseRunningTransferManager() Method");
				return false;
			}
			// Reached only when no transfer tool process is running.
			return true;
		}

		/// <summary>
		/// Changes the encryption passphrase.
		/// </summary>
		/// <param name="newPassphrase">The new passphrase.</param>
		/// <param name="currentPassphrase">The current passphrase.</param>
		/// <returns>True if succeeded.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase)
		{
			Logger.Info("ChangeEncryptionPassphrase() method.");
			try
			{	
				// The session is restarted with the new passphrase before it is stored, so the
				// stored value changes only if both the change and the restart succeed.
				if((null != CurrentGalraliaApi) 
					&& CurrentGalraliaApi.ChangeEncryptionPassphrase(newPassphrase, currentPassphrase)
					&& StartGalralia(OnlineUser, newPassphrase, LexSessionToken))
				{
					OnlineEncryptionPassword = newPassphrase;
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Checks the current encryption passphrase related with the galralia account.
		/// </summary>
		/// <param name="currentPassphrase">The current passphrase.</param>
		/// <param name="token">The token.</param>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Validated by ErrorDetector.Requires(token != null && !string.IsNullOrEmpty(token.Value))")]
		public bool CheckGalraliaPassword(string currentPassphrase, SessionToken token)
		{
			Logger.Info("CheckGalraliaPassword() Method");

			ErrorDetector.Requires(null != token && false == string.IsNullOrEmpty(token.Value));

            var factory = new GalraliaOnlineBackupApiFactory();
			try
			{
				// A session is opened only to test the passphrase; the returned API object is
				// discarded.
				factory.StartSession(currentPassphrase, new TallatixAccountToken(token.Value));
			}
			catch (GalraliaOnlineBackupException ex)
			{
				Logger.Error(ex.Message);
				return false;
			}

			return true;
		}

    	/// <summary>
    	/// Determines whether this instance can use Online Backup.
    	/// </summary>
    	/// <returns>True if can be used..</returns>
    	public bool CanUseOnlineBackup()
    	{
			Logger.Info("CanUseOnlineBackup() Method");

			var serviceInfo = ServiceInfo;
			// The service info can be null when the service is not in the available list, so this
			// check fails first.
			ErrorDetector.Requires(null != serviceInfo);

			return serviceInfo.CanUse;
    	}

		/// <summary>
		/// Determines whether the online user has changed.
		/// </summary>
		/// <returns>True if user has changed.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public bool HasUserChanged()
		{
			Logger.Info("HasUserChanged");

			ErrorDetector.Requires(null != BusinessPlatform);
			ErrorDetector.Requires(false == string.IsNullOrEmpty(OnlineUser));

			try
			{
				var basicCommandUrl = BusinessPlatform.BasicCommandUrl;
				using (var galraliaFacadeService = new GalraliaFacadeService.GalraliaFacadeService())
				{
					var galraliaFacadeServiceUrl = new Uri(basicCommandUrl, "GalraliaFacadeService/GalraliaFacade?WSDL");
					galraliaFacadeService.Url = galraliaFacadeServiceUrl.AbsoluteUri;
					galraliaInfo accountInfo = galraliaFacadeService.getAccountInfo(LexSessionToken.Value);

					// In anonymous debug mode the account is not compared, so the user counts as
					// unchanged whenever the lookup succeeds.
					if (false == IsAnonymousDebugMode)
					{
						if (null == accountInfo)
						{
							return true;
						}

						if (string.IsNullOrEmpty(accountInfo.account))
						{
							return true;
						}

						// Ordinal comparison, so accounts differing only in case count as a
						// change.
						if (0 != string.Compare(OnlineUser, accountInfo.account, StringComparison.Ordinal))
						{
							return true;
						}
					}
				}
				return false;
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message);
			}
			// Any failure during the lookup counts as a user change, so callers treat the state as
			// unknown and log in again.
			return true;
		}

		/// <summary>
		/// Restarts the Galralia service.
		/// </summary>
		/// <returns>True if succeeded.</returns>
		public bool RestartGalralia()
		{
			Logger.Info("OnlineUser get");

			ErrorDetector.Requires(null != LexSessionToken);
			ErrorDetector.Requires(false == string.IsNullOrEmpty(OnlineEncryptionPassword));
			ErrorDetector.Requires(false == string.IsNullOrEmpty(OnlineUser));	

			// The old session is disposed before a new one is opened, so two sessions are never
			// held by this instance.
			if(null != _galraliaApi)
			{
				_galraliaApi.Dispose();
				_galraliaApi = null;
			}

			return StartGalralia(OnlineUser, OnlineEncryptionPassword, LexSessionToken);
		}

    	/// <summary>
    	/// Determines whether this feature was used before.
    	/// </summary>
    	/// <returns>True if was already used.</returns>
    	public bool IsFeatureUsedBefore()
    	{
			Logger.Info("OnlineUser get");

			ErrorDetector.Requires(null != LexSessionToken);
			ErrorDetector.Requires(false == string.IsNullOrEmpty(LexSessionToken.Value));

			return IsAccountCreated(new TallatixAccountToken(LexSessionToken.Value));
    	}

		/// <summary>
		/// Gets the online user name.
		/// </summary>
		/// <value>The online user name.</value>
        public string OnlineUser
        {
            get
            {
				Logger.Info("OnlineUser get");
				// The getter requires a non-empty value, so reading it before a user is set fails
				// the contract check.
				ErrorDetector.Requires(false == string.IsNullOrEmpty(_onlineUser));		
				
				return _onlineUser;
            }
            set { _onlineUser = value;}
        }

		/// <summary>
		/// Gets the online encryption password.
		/// </summary>
		/// <value>The online encryption password.</value>
        public string OnlineEncryptionPassword
		{
			get
			{
				Logger.Info("OnlineEncryptionPassword get");
				// Like OnlineUser, this getter fails its contract check when the passphrase is not
				// set.
				ErrorDetector.Requires(false == string.IsNullOrEmpty(_onlineEncryptionPassword));

				return _onlineEncryptionPassword;
			}
			set { _onlineEncryptionPassword = value; }
		}

		/// <summary>
		/// Gets the lex session token.
		/// </summary>
		/// <value>The lex session token.</value>
		public SessionToken LexSessionToken 
		{
			get
			{
				Logger.Info("LexSessionToken get");
				return _lexSessionToken;
			}
		}

		#region Implementation of GalraliaOnlineBackupApiBase

		/// <summary>
		/// Determines whether the account is created.
		/// </summary>
		/// <param name="tallatixAccountToken">The tallatix account token.</param>
		/// <returns>
		/// 	<c>true</c> if the specified  is created; otherwise, <c>false</c>.
		/// </returns>
        public override bool IsAccountCreated(TallatixAccountToken tallatixAccountToken)
		{
			Logger.Info("IsAccountCreated() method");

			ErrorDetector.Requires(null != tallatixAccountToken && false == string.IsNullOrEmpty(tallatixAccountToken.GetAccountToken()));
			
			var factory = new GalraliaOnlineBackupApiFactory();
			return factory.IsAccountCreated(tallatixAccountToken);
		}

		/// <summary>
		/// Starts the Galralia session.
		/// </summary>
		/// <param name="currentPassphrase">The passphrase.</param>
		/// <param name="tallatixAccountToken">The tallatix account token.</param>
		/// <returns>The Galralia Api object.</returns>
        public override IGalraliaOnlineBackupApi StartSession(string currentPassphrase, TallatixAccountToken tallatixAccountToken)
		{
			Logger.Info("StartSession() method");

			ErrorDetector.Requires(false == string.IsNullOrEmpty(currentPassphrase));
			ErrorDetector.Requires(null != tallatixAccountToken && false == string.IsNullOrEmpty(tallatixAccountToken.GetAccountToken()));
			// The passphrase is stored before the session is tried, so it stays stored even when
			// opening the session fails.
			OnlineEncryptionPassword = currentPassphrase;
			
			var factory = new GalraliaOnlineBackupApiFactory();
			try
			{	
				// A backup service error is logged and turned into a null result; other exception
				// types reach the caller.
				return factory.StartSession(currentPassphrase, tallatixAccountToken);
			}
			catch(GalraliaOnlineBackupException exc)
			{
				Logger.Error(exc.Message);
			}
			return null;
		}

        /// <summary>
        /// Resets the account and restarts the session with the new passphrase.
        /// </summary>
        public override void ResetAccount(string newPassphrase, TallatixAccountToken tallatixAccountToken)
        {
            // When the platform is offline, the method returns without resetting and without
            // telling the caller.
            if (!BusinessPlatform.IsConnected)
            {
                return;
            }

            var factory = new GalraliaOnlineBackupApiFactory();
            factory.ResetAccount(newPassphrase, tallatixAccountToken);

            // The session is reopened with the new passphrase; only on success is it stored as the
            // current one.
            if (StartGalralia(OnlineUser, newPassphrase, LexSessionToken))
            {
                OnlineEncryptionPassword = newPassphrase;
            }
        }

        /// <summary>
        /// Creates the debug token.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="storageMB">The storage MB.</param>
        /// <returns>The creaged Debug token</returns>
        public override string CreateDebugToken(string userName, float storageMB)
        {
            if (!BusinessPlatform.IsConnected)
            {
                // An empty token is returned when offline, which DoBizPlatformLogin wraps in a
                // session token unchecked.
                return string.Empty;
            }
            var factory = new GalraliaOnlineBackupApiFactory();
            return factory.CreateDebugToken(userName, storageMB);
        }

        /// <summary>
        /// Runs the queued actions.
        /// </summary>
        /// <param name="progressDelegate">The progress delegate.</param>
        public override void RunQueue(Progress progressDelegate)
        {
            if (!BusinessPlatform.IsConnected)
            {
                return;
            }
            var factory = new GalraliaOnlineBackupApiFactory();
            factory.RunQueue(progressDelegate);
        }

        /// <summary>
        /// Gets the number of queued actions.
        /// </summary>
        /// <returns>number of queued actions</returns>
        public override int GetNumberOfQueuedActions()
        {
            Logger.Info("GetNumberOfQueuedActions() method");
            var factory = new GalraliaOnlineBackupApiFactory();
            return factory.GetNumberOfQueuedActions();
        }

        /// <summary>
        /// Clears the queue.
        /// </summary>
        public override void ClearQueue()
        {
            Logger.Info("ClearQueue() method");
            var factory = new GalraliaOnlineBackupApiFactory();
            factory.ClearQueue();
        }

        /// <summary>
        /// Gets the list of events.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.ObjectModel.ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents()
        {
            if (!BusinessPlatform.IsConnected)
            {
                // When offline, an empty list is returned instead of calling the backup service.
                return new System.Collections.ObjectModel.ReadOnlyCollection<OnlineBackupEvent>(
                    new System.Collections.Generic.List<OnlineBackupEvent>());
            }
            var factory = new GalraliaOnlineBackupApiFactory();
            return factory.GetListOfEvents();
        }

        /// <summary>
        /// sets the proxy user credentials
        /// </summary>
        /// <param name="userName">name of user</param>
        /// <param name="password">password of user</param>
        public override void SetProxyCredentials(string userName, string password)
        {
            if (!BusinessPlatform.IsConnected)
            {
                return;
            }
            var factory = new GalraliaOnlineBackupApiFactory();
            factory.SetProxyCredentials(userName, password);
        }

        /// <summary>
        /// Determines whether the instance is anonymous debug mode.
        /// </summary>
        internal bool IsAnonymousDebugMode 
        {
            get
            {
				// Debug mode needs all three: a certificate account, an attached debugger, and the
				// registry value set to DWORD 1.
				if (AccountState.TallatixCertificate == (BusinessPlatform.AccountState & AccountState.TallatixCertificate))
				{
					if (Debugger.IsAttached) // Debugger attached?
					{
						var key = Registry.CurrentUser;
						key = key.OpenSubKey(@"Software\Tallatix\OnlineBackup");

						if (null != key)
						{
							var anonymousDebugMode = key.GetValue("AnonymousDebugMode");
							// Only an integer value of 1 counts; a string "1" or any other number
							// does not enable the mode.
							if (anonymousDebugMode is int && (int)anonymousDebugMode == 1)
							{
								return true;
							}
						}
					}
				}
                return false;
            }
        }

    	/// <summary>
    	///Updates the account status.
    	/// </summary>
    	/// <param name="tallatixAccountToken">The tallatix account token.</param>
		public override void UpdateAccountStatus(TallatixAccountToken tallatixAccountToken)
		{
			if (!BusinessPlatform.IsConnected)
			{
				return;
			}
			var factory = new GalraliaOnlineBackupApiFactory();
			factory.UpdateAccountStatus(tallatixAccountToken);
		}

		#endregion
	}
}
