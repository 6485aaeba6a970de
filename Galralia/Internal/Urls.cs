/*
 * Builds service addresses from one base URL, taken from the GalraliaBaseUrl app setting or else
 * the default. Every setter goes through SetUrl, which also rebuilds the TallatixSvc and
 * AzCommitSvc proxies so they use the new address.
 */
namespace Galralia.Internal
{
    class Urls
    {
        public const string DefaultBaseUrl = "https://backup.example";
        public const string StageBaseUrl = "https://stage.example";
        public const string FakeNoInternetBaseUrl = "https://offline-stage.example:555";

        public static string BaseUrl = System.Configuration.ConfigurationManager.AppSettings["GalraliaBaseUrl"] ?? DefaultBaseUrl;

        public static void SetUrl(string url)
        {
            BaseUrl = url;
            TallatixSvc.UpdateSvcUrl();
            AzCommitSvc.UpdateSvcUrl();
        }

        public static void SetUrlLocalDebug(int port)
        {
            Urls.SetUrl("https://localhost:" + port);
        }

        public static void SetCuston(bool http, string server, int port)
        {
            string burl = (http ? "http" : "https") + "://" + server + ":" + port;
            Urls.SetUrl(burl);
        }

        public static void SetUrlStage(bool stage)
        {
            SetUrl(stage ? StageBaseUrl : DefaultBaseUrl);
        }

        public static void SetFakeNoInternet(bool fake)
        {
            // The flag chooses between the offline URL and the default one.
            SetUrl(fake ? FakeNoInternetBaseUrl : DefaultBaseUrl);
        }

        public static string Tallatix {
            // Computed on every read, so it always follows the current BaseUrl.
            get { return BaseUrl + "/tallatix2.asmx"; }
        }

        public static string Files(FolderInfo fi)
        {
            return BaseUrl + "/files/";
        }

        public static string AzCommit {
            get { return BaseUrl + "/azcommit.asmx"; }
        }
    }
}
