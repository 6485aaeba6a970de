namespace Tallatix.InternetUpdate.BL.Properties
{
    /// <summary>
    /// Texts of the update manager.
    /// </summary>
    internal static class Resources
    {
        internal static string MessageServerOverloaded
        {
            get { return "Der Update-Server ist zurzeit ausgelastet. Bitte versuchen Sie es später erneut."; }
        }

        internal static string MessageFormNoInternet
        {
            get { return "Es konnte keine Verbindung zum Internet hergestellt werden."; }
        }

        internal static string UpdateComponents
        {
            get { return "Quadro.Components;PrintCenter"; }
        }
    }

    /// <summary>
    /// Names and paths of the update manager: registry keys, files, the status address.
    /// </summary>
    internal static class ResourcesEx
    {
        internal const string CompanyName = "Tallatix";

        internal const string ProgramTitle = "Tallatix Info Service";

        /// <summary>
        /// Registry keys (';'-separated) whose sub-keys name the products' LDC files.
        /// </summary>
        internal const string RegBaseEx = @"HKLM\Software\Tallatix\Gemeinsame Dateien\Update Manager\LDC";

        internal const string RegFeedDir = @"HKLM\Software\Tallatix\Gemeinsame Dateien\Update Manager\Feeds";

        internal const string ConfigFileSubPath = @"Tallatix/Update Manager/UpdateManager.xml";

        internal const string RssConfigSubPath = @"Tallatix/Update Manager/Rss";

        internal const string LogFile = @"Tallatix/Update Manager/UpdateManager.log";

        internal const string SetupMutexName = "Tallatix.Setup.Running";

        /// <summary>
        /// The update server's status page ("1" = downloads allowed); the appSettings key
        /// InternetUpdate.StatusUrl points it elsewhere.
        /// </summary>
        internal static string StatusUrl
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["InternetUpdate.StatusUrl"] ?? "https://update.tallatix.example/status.txt"; }
        }
    }
}
