using System;
using System.Windows.Forms;
using Tallatix.InternetUpdate.BL.INet;

namespace Tallatix.InternetUpdate.BL.Configuration
{
    /// <summary>
    /// The update manager's settings (see <see cref="ConfigManager"/>).
    /// </summary>
    public interface IConfigManager
    {
        bool OptionsFormClosedWithOk { get; set; }
        bool Initialized { get; }
        bool IsAutoStart { get; set; }
        bool BrandLess { get; set; }
        bool ProductUpdateMode { get; set; }
        bool IsTestMode { get; }
        string LastVersion { get; set; }
        bool ForceRelease { get; set; }
        WebAccess WebAccess { get; }
        IInternetAccess InternetAccess { get; }
        IInstallationManager InstallationManager { get; }
        IDownloadManager DownloadManager { get; }
        bool DiagnosticsMode { get; set; }
        string LISA { get; }
        bool IsTallatixSetupRunning { get; }
        int MutexTimeout { get; }
        int WaitForExitSeconds { get; }
        bool IsAutoInstall { get; }
        bool IsAutoDownload { get; }
        bool IsAlwaysShowProgressNotification { get; set; }
        UpdateMode UpdateMode { get; set; }
        DateTime LastSuccessfulNewsUpdateDate { get; set; }
        DateTime LastPopupDate { get; set; }
        bool LoggingEnabled { get; }
        string CurrentVersion { get; }
        string FullConfigFileName { get; }
        void ShowWebConfig(Form parent);
        void ReleaseWebProxy();
        string GetUpdateComponents();
        DateTime GetLastSuccessfulCheckDate();
        void SetLastSuccessfulCheckDate(DateTime lastSuccessfulCheckDate);
        bool GetUseRandomValues();
        int GetCheckAfterTime();
        int GetConnectIntervall();
        void CloseXml();
        void WriteXML();
        void OpenConfigFile();
        void CreateWebAccess();
    }
}
