/*
 * Exposes online backup administration to COM clients through IComAdministration, on top of the
 * credentials held by ComCredentials. The business platform is fetched lazily from the service
 * kernel and cached, and the online backup service is then looked up from that platform and cached
 * in turn; every operation starts from the OnlineBackupService property. Most methods check that
 * service and its sub-objects for null, catch any exception, log its message and return a neutral
 * value (false, an empty string, 0 or an empty store info) instead of throwing across COM. Several
 * methods open modal Windows Forms message boxes or the platform's service-editing UI and then
 * retry their check once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using Galralia.Tallatix;
using LxContextHelpManagerLib;
using Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper.Properties;
using Lannetra.Components.AVVApprovement;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    /// <summary>
    /// ClassInterfaceType.None gives the class no generated class interface, so COM clients reach
    /// these members only through IComAdministration under the fixed class GUID.
    /// </summary>
    [ComVisible(true)]
    [Guid("56B4573B-4B13-4dd1-B79D-3A65D39ADA35")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComAdministration : ComCredentials, IComAdministration
    {
        /// <summary>
        /// Shared by all instances; each public call logs its entry.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Used only by ShowHip to check its window-handle precondition.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;
        /// <summary>
        /// Null until the BusinessPlatform getter succeeds or the setter is called, then reused.
        /// </summary>
        private IBusinessPlatform _businessPlatform;
        /// <summary>
        /// Stays null while the lookup fails or yields an object that is not an
        /// IOnlineBackupService, so each later access to OnlineBackupService tries again.
        /// </summary>
        private IOnlineBackupService _onlineBackupService;

        /// <summary>
        /// Only writes a log entry; the cached platform and service are kept.
        /// </summary>
        public void Dispose()
        {
            Logger.Info("Run ComAdministration.Dispose() method.");
        }

        public IBusinessPlatform BusinessPlatform
        {
            get
            {
                if (_businessPlatform != null)
                {
                    return _businessPlatform;
                }

                try
                {
                    // A null result leaves the field null, so the kernel is asked again on the
                    // next access.
                    _businessPlatform = ServiceCloudKernel.GetService<IBusinessPlatform>();
                }
                catch (Exception ex)
                {
                    Logger.Error("Error instantiating BusinessPlatform through: ServiceCloudKernel.GetService<IBusinessPlatform>()");
                    // Type and stack trace are logged because the exception is rethrown. The
                    // OnlineBackupService getter catches it, so for most methods a failed kernel
                    // lookup ends up as a null service.
                    Logger.Error(string.Format("Message: {0}\r\nType: {1}\r\nStackTrace: {2}", ex.Message, ex.GetType(), ex.StackTrace));
                    throw;
                }

                return _businessPlatform;
            }

            set
            {
                // Lets a caller supply the platform directly, bypassing the kernel lookup;
                // assigning null makes the next get look it up again.
                _businessPlatform = value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public IOnlineBackupService OnlineBackupService
        {
            get
            {
                // Logged on every access, and most methods read this property several times, so
                // one IsOnline call while online logs this line three times.
                Logger.Info("get OnlineBackupService");

                if (_onlineBackupService == null)
                {
                    try
                    {
                        // The 'as' cast turns a service of another type into null instead of
                        // throwing; the ShowUI calls below pass the same service id.
                        _onlineBackupService = BusinessPlatform.GetService("SIDN0025") as IOnlineBackupService;
                    }
                    catch (Exception ex)
                    {
                        // Swallows the failure, including a rethrow from BusinessPlatform, and
                        // returns null, which callers treat as service unavailable.
                        Logger.Error(ex.Message);
                    }
                }

                return _onlineBackupService;
            }
            set
            {
                Logger.Info("set OnlineBackupService");

                _onlineBackupService = value;
            }
        }

        [SuppressMessage("Microsoft.Design","CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase)
        {
            Logger.Info("Run ComAdministration.ChangeEncryptionPassphrase() method.");

            try
            {
                // Short-circuit: with no service the passphrase call is skipped and false is
                // returned; an exception from the service also ends as false.
                return OnlineBackupService != null
                        && OnlineBackupService.ChangeEncryptionPassphrase(newPassphrase, currentPassphrase);
            }
            catch(Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessageAttribute("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public ComBackupFileInfo[] GetListOfCompletedBackups()
        {
            Logger.Info("Run ComAdministration.GetListOfCompletedBackups() method.");

            // Created outside the try so the caller gets an array, never null, even after a
            // failure.
            List<ComBackupFileInfo> list = new List<ComBackupFileInfo>();

            try
            {
                if (OnlineBackupService != null && OnlineBackupService.CurrentGalraliaApi != null)
                {
                    IList<BackupFileInfo> fileInfo = OnlineBackupService.CurrentGalraliaApi.GetListOfCompletedBackups();
                    // If an exception occurs partway through, the catch falls through and the
                    // entries wrapped so far are returned; a null list from the API throws here
                    // and yields an empty array.
                    foreach (BackupFileInfo info in fileInfo)
                    {
                        list.Add(new ComBackupFileInfo(info));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return list.ToArray();
        }

        [SuppressMessage("Microsoft.Design","CA1031:DoNotCatchGeneralExceptionTypes")]
        public ComStoreInfo GetStoreInfo()
        {
            Logger.Info("Run ComAdministration.GetStoreInfo() method.");

            try
            {
                // A null result from the API makes the ComStoreInfo constructor throw
                // ArgumentNullException, which the catch also turns into an empty store info.
                return OnlineBackupService != null
                        && OnlineBackupService.CurrentGalraliaApi != null
                            ? new ComStoreInfo(OnlineBackupService.CurrentGalraliaApi.GetStoreInfo())
                            : new ComStoreInfo();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return new ComStoreInfo();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool ResetAccount(string newPassphrase)
        {
            Logger.Info("Run ComAdministration.ResetAccount() method.");

            try
            {
                // False without contacting the service when it is unavailable, and false if the
                // reset throws.
                return OnlineBackupService != null
                        && OnlineBackupService.ResetCurrentAccount(newPassphrase);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void StartTransferManager()
        {
            Logger.Info("Run ComAdministration.StartTransferManager() method.");

            try
            {
                // Passes the fixed argument "/force"; failures are only logged, so
                // UploadBackupFile goes ahead with its upload even when this step fails.
                Core.Administration.StartTransferManager("/force");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        public void TestConnection()
        {
        
        }

        /// <summary>
        /// Returns true only when the platform reports Online, consent is granted and a platform
        /// login succeeds, either at once or after the user agrees to edit the service settings.
        /// Offline returns false without any prompt, and the short-circuit means GetAVVApproval is
        /// asked only when online. Example: online, consent given, first login fails, user answers
        /// No: the result is false.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsUserSignedIn()
        {
            Logger.Info("IsUserSignedIn method.");

            try
            {
                if (OnlineBackupService == null)
                {
                    return false;
                }

                if(OnlineBackupService.BusinessPlatform == null)
                {
                    return false;
                }

                if(OnlineBackupService.BusinessPlatform.OnlineState == OnlineState.Online && GetAVVApproval())
                {
                    if(!OnlineBackupService.DoBizPlatformLogin())
                    {
                        // Modal prompt on the calling thread; only a Yes answer leads to the
                        // settings dialog and a second login attempt.
                        if(MessageBox.Show(
                            Resources.NotSignedInString,
                            Resources.TallatixServicesTitleString,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes
                        )
                        {
                            // Uses this object's own BusinessPlatform property, not
                            // OnlineBackupService.BusinessPlatform, and passes IntPtr.Zero as the
                            // owner window.
                            BusinessPlatform.ShowUI(
                                IntPtr.Zero,
                                "SIDN0025",
                                DialogType.EditService,
                                true
                            );

                            // The outcome of this single retry is the result; the user is not
                            // asked again.
                            return OnlineBackupService.DoBizPlatformLogin();
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Asks for data-processing consent. If the consent component throws, this counts as
        /// refusal.
        /// </summary>
        static bool GetAVVApproval()
        {
            try
            {
                // A new approval component is constructed on every call.
                return new AVVApprovement(
                    "http://download.example/pub/service/dsgvo/DatensicherungOnline.html"
                ).RequestApproval();
            }
            catch
            {
                return false;
            }
        }

        public string SignedInUserName()
        {
            Logger.Info("SignedInUserName method.");

            // There is no try/catch here, so an exception from OnlineUser reaches the COM caller;
            // only a missing service gives an empty string.
            return OnlineBackupService != null ? OnlineBackupService.OnlineUser : String.Empty;
        }

        /// <summary>
        /// Checks run in order: service present, a signed-in user name, a non-empty key, then
        /// verification through IsLocalEncryptionKeyOK. The key is stored only when all of them
        /// pass. Example: with a signed-in user and an empty key, false is returned without
        /// contacting the service.
        /// </summary>
        [SuppressMessageAttribute("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool SetEncryptionKeyForUser(string localEncryptionKey)
        {
            Logger.Info("SetEncryptionKeyForUser method.");

            try
            {
                if (OnlineBackupService == null)
                {
                    return false;
                }

                if (String.IsNullOrEmpty(OnlineBackupService.OnlineUser))
                {
                    return false;
                }

                if (String.IsNullOrEmpty(localEncryptionKey))
                {
                    return false;
                }

                if (!IsLocalEncryptionKeyOK(localEncryptionKey))
                {
                    return false;
                }

                // Reached only after verification, so a key that fails the check is not stored.
                OnlineBackupService.OnlineEncryptionPassword = localEncryptionKey;

                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsLocalEncryptionKeyOK(string localEncryptionKey)
        {
            Logger.Info("IsLocalEncryptionKeyOK method.");

            try
            {
                // Needs a session token; without one the password check is not attempted and false
                // is returned.
                return OnlineBackupService != null
                        && OnlineBackupService.LexSessionToken != null
                            && OnlineBackupService.CheckGalraliaPassword(
                                localEncryptionKey,
                                OnlineBackupService.LexSessionToken
                        );
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns true without consulting the service and logs at error level on each call.
        /// </summary>
        public bool IsPrimaryEncryptionKeyAvaliable()
        {
            Logger.Error("Run mock ComAdministration.IsPrimaryEncryptionKeyAvaliable() method.");
            return true;
        }

        [SuppressMessage("Microsoft.Design","CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsFeatureAvaliable()
        {
            Logger.Info("Run ComAdministration.IsFeatureAvaliable() method. Returns hardcoded true. (It always did that and never checked an availability)");
            return true;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsFeatureUsedBefore()
        {
            Logger.Info("Run ComAdministration.IsFeatureUsedBefore() method.");

            try
            {
                return OnlineBackupService != null && OnlineBackupService.IsFeatureUsedBefore();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool CanUseOnlineBackupService()
        {
            Logger.Info("CanUseOnlineBackupService method.");

            try
            {
                if (OnlineBackupService == null)
                {
                    return false;
                }
                
                if (OnlineBackupService.BusinessPlatform == null)
                {
                    return false;
                }

                // If the service reports it cannot be used, the settings dialog is opened. The
                // result of one re-check after ShowUI returns becomes the answer.
                if (OnlineBackupService.CanUseOnlineBackup())
                {
                    return true;
                }

                BusinessPlatform.ShowUI(
                    IntPtr.Zero,
                    "SIDN0025",
                    DialogType.EditService,
                    true
                );

                return OnlineBackupService.CanUseOnlineBackup();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsOnline()
        {
            Logger.Info("IsOnline method.");

            try
            {
                if (OnlineBackupService == null)
                {
                    return false;
                }

                if (OnlineBackupService.BusinessPlatform == null)
                {
                    return false;
                }

                if (OnlineBackupService.BusinessPlatform.OnlineState == OnlineState.Online)
                {
                    return true;
                }

                // Only the offline case shows this informational box; a missing service or
                // platform returns false silently.
                MessageBox.Show(
                    Resources.OfflineMessageString,
                    Resources.OfflineTitleString,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public int GetFeatureExpirationPhaseNumber()
        {
            Logger.Info("Run ComAdministration.GetFeatureExpirationPhaseNumber() method.");

            try
            {
                if (OnlineBackupService == null)
                {
                    return 0;
                }

                // The period comes from Core.Administration, not from the service; the service
                // check only decides whether a phase is reported at all.
                var usagePeriod = Core.Administration.GetUsagePeriod();

                // Maps Days0 to 1, Days30 to 2, Days90 to 3 and Days180 to 4. Any other period, a
                // missing service or an exception gives 0. Example: Days90 returns 3.
                switch (usagePeriod)
                {
                    case UsagePeriod.Days0:
                        return 1;
                    case UsagePeriod.Days30:
                        return 2;
                    case UsagePeriod.Days90:
                        return 3;
                    case UsagePeriod.Days180:
                        return 4;
                    default:
                        break;
                }
            }
            catch(Exception ex)
            {
                Logger.Error(ex.Message);
            }
            
            return 0;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool DownloadBackupFile(string fileName, string destinationPath)
        {
            Logger.Info("Run ComAdministration.DownloadBackupFile() method.");

            try
            {
                // Requires CurrentGalraliaApi to exist even though the download is requested from
                // the service itself.
                return OnlineBackupService != null
                        && OnlineBackupService.CurrentGalraliaApi != null
                            && OnlineBackupService.DownloadBackupFile(fileName, destinationPath);
            }
            catch (Exception ex)
            {
                Logger.Error("ComAdministration.DownloadBackupFile() method generates exception: " + ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool UploadBackupFile(string fullFilePath, ComBackupFileInfo fileInfo)
        {
            Logger.Info("Run ComAdministration.UploadBackupFile() method.");

            try
            {
                if (OnlineBackupService == null)
                {
                    return false;
                }

                if (OnlineBackupService.CurrentGalraliaApi == null)
                {
                    return false;
                }

                // Started before the upload. Because StartTransferManager swallows its own errors,
                // the upload is attempted even when this start fails.
                StartTransferManager();

                return OnlineBackupService.UploadBackupFile(fullFilePath, fileInfo);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void ShowOnlineBackupPortal(IntPtr parent, bool showNotSignedMsg)
        {
            Logger.Info("Run ComAdministration.ShowOnlineBackupPortal() method.");

            try
            {
                // Forwards the parent handle and flag unchanged; errors are only logged.
                Core.Administration.ShowOnlineBackupPortal(parent, showNotSignedMsg);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string GetParam(string inputKey)
        {	
			Logger.Info("GetParam");

            try
            {
                if (OnlineBackupService == null)
                {
                    return string.Empty;
                }

                if (OnlineBackupService.CurrentGalraliaApi == null)
                {
                    return string.Empty;
                }

                // Keys are matched exactly and case-sensitively. A null key compares unequal
                // without throwing, so it falls through to the empty string like any unknown key.
                // Example: "currentonbuser" returns an empty string.
                if (String.Compare(inputKey, "CurrentOnBPass", StringComparison.Ordinal) == 0)
                {
	                return OnlineBackupService.OnlineEncryptionPassword;
                }

                if (String.Compare(inputKey, "CurrentOnBUser", StringComparison.Ordinal) == 0)
                {
	                return OnlineBackupService.OnlineUser;
                }
            }
            catch(Exception ex)
            {
                Logger.Error(ex.Message);
            }

	        return string.Empty;
        }

        public void ShowHip(int hWnd)
		{
			Logger.Info("ShowHip");

            // Declares a non-zero window handle as precondition before any COM object is created.
            ErrorDetector.Requires(hWnd != 0);

			ILXContextHelpManager iLXContextHelpManager = null;

            // There is no catch here: exceptions from the help manager reach the caller, while the
            // finally still releases the COM object.
            try
            {
                iLXContextHelpManager = new LXContextHelpManagerClass();
                // The dialog is registered under the same reference string before help and news
                // are shown for it.
                iLXContextHelpManager.RegisterDialog(hWnd, Resources.HipOnlineBackupReferenceString);
                iLXContextHelpManager.ShowHelpAndNews(hWnd, Resources.HipOnlineBackupReferenceString);
            }
            finally
            {
                if(iLXContextHelpManager != null)
                {
                    // Releases the runtime callable wrapper at once instead of leaving the COM
                    // object to the garbage collector.
                    Marshal.ReleaseComObject(iLXContextHelpManager);
				}
			}
		}

        [SuppressMessageAttribute("Microsoft.Design","CA1031:DoNotCatchGeneralExceptionTypes")]
		public bool RestartGalraliaConnection()
        {
            Logger.Info("RestartGalraliaConnection");

            try
            {
                // False when the service is missing or the restart throws.
                return OnlineBackupService != null && OnlineBackupService.RestartGalralia();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return false;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool HasUserChanged()
        {
            Logger.Info("HasUserChanged");

            try
            {
                return OnlineBackupService != null && OnlineBackupService.HasUserChanged();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            // Unlike the other checks, an exception reports true here, while a missing service
            // reports false through the short-circuit above.
            return true;
        }
    }
}
