using System;
using System.IO;
using Lannetra.Components.UpdateGuaranteeController;
using LxContextHelpManagerLib;
using LXFAIRUSELib;
using Stubs.NewsServer;

namespace Host
{
    /// <summary>
    /// Host.exe updateguarantee &lt;htmlPath&gt; &lt;newsFolder&gt; [port]: the native product's part for the update guarantee's
    /// COM classes (091). The news server's stand-in serves the news files of the folder on the port given (18744), the
    /// context help's URL 23 names its news.xml; the product's start downloads the news (InfoCenterNewsProvider, into
    /// its cache file), then the controller is made (singleton), handed the licence module (which knows no serial
    /// number: it grants nothing) and asked its state, its online state is updated with the start page's folder
    /// (&lt;htmlPath&gt;/Startpage with the offline news Welcome.xml), and the state and the merged news are printed.
    /// </summary>
    public static class UpdateGuaranteeArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2 || args.Length > 3)
            {
                Console.Error.WriteLine("usage: Host.exe updateguarantee <htmlPath> <newsFolder> [port]");
                return 2;
            }

            using (var server = new NewsServer(args[1], args.Length > 2 ? int.Parse(args[2]) : 18744))
            using (var provider = new InfoCenterNewsProvider())
            {
                LXContextHelpManagerClass.SetUrl(23, server.BaseAddress + "news.xml");
                provider.Initialize();
                // The installation makes the cache's folder.
                Directory.CreateDirectory(Path.GetDirectoryName(provider.OnlineNewsCacheFile));
                provider.DownloadNewsAsync(true, () => Console.WriteLine("news downloaded: " + provider.OnlineNewsCacheFile));

                var controller = new UpdateGuaranteeController();
                controller.CreateSingleton();
                try
                {
                    controller.SetFairUseInterface(new FairUseClass());
                    controller.DetermineInitialState();
                    controller.HtmlPath = args[0];
                    controller.UpdateOnlineState();
                    Console.WriteLine("contract: {0}, products: {1}, days since installation: {2}, days after guarantee end: {3}",
                        controller.ContractType, string.Join(",", controller.ProductCodes), controller.DaysSinceInstallation,
                        controller.DaysAfterGuaranteeEndDate == int.MinValue ? "-" : controller.DaysAfterGuaranteeEndDate.ToString());
                    Console.WriteLine("updates available: {0}, installed: {1}, first start: {2}, registered: {3}",
                        controller.UpdatesAvailableCount, controller.UpdatesInstalled, controller.FirstStart, controller.HasUserRegistered);
                    Console.WriteLine("info centre at start: {0}, news: {1}", controller.ShowInfoCenterAtStart, controller.InfoCenterNewsId);

                    string guid;
                    var news = (MSXML2.DOMDocumentClass)provider.GetOfflineAndOnlineNewsDocument(new LXContextHelpManagerClass(), Path.Combine(args[0], "Startpage"), out guid);
                    // The MSXML document's own items (its interfaces are embedded in the library only, hence dynamic).
                    foreach (dynamic item in ((dynamic)news).selectNodes("//item"))
                        Console.WriteLine("news {0} [{1}] {2}", Text(item.selectSingleNode("guid")), Text(item.selectSingleNode("@category")), Text(item.selectSingleNode("title")));
                }
                finally
                {
                    controller.DestroySingleton();
                }
            }
            return 0;
        }

        private static string Text(dynamic node)
        {
            return node == null ? string.Empty : (string)node.text;
        }
    }
}
