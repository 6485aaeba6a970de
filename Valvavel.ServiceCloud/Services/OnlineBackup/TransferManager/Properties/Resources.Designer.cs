// Own code: the transfer manager's texts and status images (Resources.resx beside it), written from their callers.
namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AbortingString
        {
            get { return ResourceManager.GetString("AbortingString", resourceCulture); }
        }

        internal static string ActionAbortedString
        {
            get { return ResourceManager.GetString("ActionAbortedString", resourceCulture); }
        }

        internal static string ApplicationHiddenString
        {
            get { return ResourceManager.GetString("ApplicationHiddenString", resourceCulture); }
        }

        internal static string ApplicationTitleString
        {
            get { return ResourceManager.GetString("ApplicationTitleString", resourceCulture); }
        }

        internal static string BreakString
        {
            get { return ResourceManager.GetString("BreakString", resourceCulture); }
        }

        internal static string ClosingString
        {
            get { return ResourceManager.GetString("ClosingString", resourceCulture); }
        }

        internal static string ConnectNowString
        {
            get { return ResourceManager.GetString("ConnectNowString", resourceCulture); }
        }

        internal static string ConnectingString
        {
            get { return ResourceManager.GetString("ConnectingString", resourceCulture); }
        }

        internal static string ContinueString
        {
            get { return ResourceManager.GetString("ContinueString", resourceCulture); }
        }

        internal static string DownloadInProgressAdditionalString
        {
            get { return ResourceManager.GetString("DownloadInProgressAdditionalString", resourceCulture); }
        }

        internal static string DownloadInProgressString
        {
            get { return ResourceManager.GetString("DownloadInProgressString", resourceCulture); }
        }

        internal static string EllipsisString
        {
            get { return ResourceManager.GetString("EllipsisString", resourceCulture); }
        }

        internal static string ExecutingString
        {
            get { return ResourceManager.GetString("ExecutingString", resourceCulture); }
        }

        internal static string FileBackupCancelDescriptionString
        {
            get { return ResourceManager.GetString("FileBackupCancelDescriptionString", resourceCulture); }
        }

        internal static string FileDownloadCancelDescriptionString
        {
            get { return ResourceManager.GetString("FileDownloadCancelDescriptionString", resourceCulture); }
        }

        internal static string FileRestoreCancelDescriptionString
        {
            get { return ResourceManager.GetString("FileRestoreCancelDescriptionString", resourceCulture); }
        }

        internal static string FileTransferCanceledDescriptionString
        {
            get { return ResourceManager.GetString("FileTransferCanceledDescriptionString", resourceCulture); }
        }

        internal static string FileTransferCanceledString
        {
            get { return ResourceManager.GetString("FileTransferCanceledString", resourceCulture); }
        }

        internal static string FileTransferFailedString
        {
            get { return ResourceManager.GetString("FileTransferFailedString", resourceCulture); }
        }

        internal static string FileTransferPausedString
        {
            get { return ResourceManager.GetString("FileTransferPausedString", resourceCulture); }
        }

        internal static string FileTransferSuccessfulString
        {
            get { return ResourceManager.GetString("FileTransferSuccessfulString", resourceCulture); }
        }

        internal static string FileUploadAdditional1String
        {
            get { return ResourceManager.GetString("FileUploadAdditional1String", resourceCulture); }
        }

        internal static string FileUploadAdditional2String
        {
            get { return ResourceManager.GetString("FileUploadAdditional2String", resourceCulture); }
        }

        internal static string FileUploadAdditional3String
        {
            get { return ResourceManager.GetString("FileUploadAdditional3String", resourceCulture); }
        }

        internal static string FileUploadString
        {
            get { return ResourceManager.GetString("FileUploadString", resourceCulture); }
        }

        internal static string HideFileListString
        {
            get { return ResourceManager.GetString("HideFileListString", resourceCulture); }
        }

        internal static string MoreInfoString
        {
            get { return ResourceManager.GetString("MoreInfoString", resourceCulture); }
        }

        internal static string NotConnectedString
        {
            get { return ResourceManager.GetString("NotConnectedString", resourceCulture); }
        }

        internal static string ProblemCrcErrorString
        {
            get { return ResourceManager.GetString("ProblemCrcErrorString", resourceCulture); }
        }

        internal static string ProblemDescription1String
        {
            get { return ResourceManager.GetString("ProblemDescription1String", resourceCulture); }
        }

        internal static string ProblemDescription2String
        {
            get { return ResourceManager.GetString("ProblemDescription2String", resourceCulture); }
        }

        internal static string ProblemDescription3String
        {
            get { return ResourceManager.GetString("ProblemDescription3String", resourceCulture); }
        }

        internal static string ProblemDescription4String
        {
            get { return ResourceManager.GetString("ProblemDescription4String", resourceCulture); }
        }

        internal static string ProblemDescription5String
        {
            get { return ResourceManager.GetString("ProblemDescription5String", resourceCulture); }
        }

        internal static string ProblemExistsString
        {
            get { return ResourceManager.GetString("ProblemExistsString", resourceCulture); }
        }

        internal static string ProblemNoConnectionToBackupServerString
        {
            get { return ResourceManager.GetString("ProblemNoConnectionToBackupServerString", resourceCulture); }
        }

        internal static string ProblemNoConnectionToInternetString
        {
            get { return ResourceManager.GetString("ProblemNoConnectionToInternetString", resourceCulture); }
        }

        internal static string ProblemNoMoreStorageSpaceString
        {
            get { return ResourceManager.GetString("ProblemNoMoreStorageSpaceString", resourceCulture); }
        }

        internal static string ProblemWhileSavingFileString
        {
            get { return ResourceManager.GetString("ProblemWhileSavingFileString", resourceCulture); }
        }

        internal static string RegistryCurrentUserBasePath
        {
            get { return ResourceManager.GetString("RegistryCurrentUserBasePath", resourceCulture); }
        }

        internal static string RegistryGuiSubDir
        {
            get { return ResourceManager.GetString("RegistryGuiSubDir", resourceCulture); }
        }

        internal static string RegistryPosMainWindowX
        {
            get { return ResourceManager.GetString("RegistryPosMainWindowX", resourceCulture); }
        }

        internal static string RegistryPosMainWindowY
        {
            get { return ResourceManager.GetString("RegistryPosMainWindowY", resourceCulture); }
        }

        internal static string RetryingLastString
        {
            get { return ResourceManager.GetString("RetryingLastString", resourceCulture); }
        }

        internal static string ShouldCancelFileTransferString
        {
            get { return ResourceManager.GetString("ShouldCancelFileTransferString", resourceCulture); }
        }

        internal static string ShouldCloseAppWhileTransferDescriptionString
        {
            get { return ResourceManager.GetString("ShouldCloseAppWhileTransferDescriptionString", resourceCulture); }
        }

        internal static string ShowFileListString
        {
            get { return ResourceManager.GetString("ShowFileListString", resourceCulture); }
        }

        internal static string UnknownErrorConnectionClosedString
        {
            get { return ResourceManager.GetString("UnknownErrorConnectionClosedString", resourceCulture); }
        }

        internal static string UnknownErrorDescriptionString
        {
            get { return ResourceManager.GetString("UnknownErrorDescriptionString", resourceCulture); }
        }

        internal static string UnknownErrorString
        {
            get { return ResourceManager.GetString("UnknownErrorString", resourceCulture); }
        }

        internal static string WaitingForOrdersString
        {
            get { return ResourceManager.GetString("WaitingForOrdersString", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap GreenLight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GreenLight", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap GreyLight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GreyLight", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap RedLight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RedLight", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap YellowLight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("YellowLight", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon GreenIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("GreenIcon", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon GreyIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("GreyIcon", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon RedIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("RedIcon", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon YellowIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("YellowIcon", resourceCulture))); }
        }
    }
}
