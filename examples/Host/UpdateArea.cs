using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Tallatix.InternetUpdate.BL;
using Tallatix.InternetUpdate.BL.Configuration;
using Tallatix.InternetUpdate.Core;
using Valvavel.Core.Diagnostics.Logging;

namespace Host
{
    /// <summary>
    /// The update manager's window and the native update assistant are the host of the update logic (127):
    /// update list &lt;product&gt;: searches the updates of a product registered under
    /// HKLM\Software\Tallatix\Gemeinsame Dateien\Update Manager\LDC\&lt;product&gt; (its feed from RedirURL) and lists them;
    /// update download &lt;product&gt; &lt;update&gt;: downloads and unpacks the update (LDC section), progress and result printed;
    /// update install &lt;product&gt; &lt;update&gt;: installs a downloaded update through the installation service.
    /// The installation service (stubs/InstallationService) runs in this process and keeps its state in
    /// ~/.local/share/Tallatix/InstallationService. update server &lt;folder&gt; [port]: serves a folder of LDC files and
    /// packages (stubs/UpdateServer) on 127.0.0.1 and prints the feedback it is sent, until standard input ends.
    /// The update manager's log (errors) goes to standard error.
    /// </summary>
    public static class UpdateArea
    {
        public static int Run(string[] args)
        {
            if (args.Length > 1 && args[0] == "server")
            {
                using (var server = new Stubs.UpdateServer.UpdateServer(args[1], args.Length > 2 ? int.Parse(args[2]) : 0))
                {
                    server.FeedbackReceived += feedback => Console.WriteLine("feedback: " + feedback);
                    Console.WriteLine("update server on " + server.BaseAddress);
                    while (Console.In.ReadLine() != null)
                    {
                    }
                }
                return 0;
            }
            if (args.Length < 2 || !(args[0] == "list" || (args.Length > 2 && (args[0] == "download" || args[0] == "install"))))
            {
                Console.Error.WriteLine("usage: update list <product> | update download|install <product> <update> | update server <folder> [port]");
                return 2;
            }

            // The update manager's log on standard error: its errors, or the level VALVAVEL_LOGLEVEL names.
            if (Environment.GetEnvironmentVariable("VALVAVEL_LOGLEVEL") == null)
            {
                LogManager.MinLevel = LogLevel.Error;
            }
            Trace.Listeners.Add(new ConsoleTraceListener(true));
            Trace.AutoFlush = true;
            Stubs.InstallationService.InstallationService.Start(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tallatix", "InstallationService"));
            var config = (ConfigManager)ConfigManager.Instance;
            config.OpenConfigFile();
            config.CreateWebAccess();
            var mode = new ContextMode(null);
            var manager = new DownloadManager();
            manager.CheckForUpdates(args[1], mode, new Dictionary<ServerSource, bool> { { ServerSource.Legacy, true }, { ServerSource.Cloud, true } });
            if (args[0] == "list")
            {
                foreach (IDownloadItem listed in manager.GetDownloadItems())
                {
                    Console.WriteLine(listed.Section + " | " + listed.Name + " | " + listed.Version + " | " + listed.State + " | " + listed.Url);
                }
                return 0;
            }

            IDownloadItem item = manager.FindDownloadItemBySectionName(args[2]);
            if (item == null)
            {
                Console.WriteLine("no update " + args[2] + " for " + args[1]);
                return 1;
            }
            var done = new ManualResetEventSlim();
            if (args[0] == "download")
            {
                manager.DownloadModified += (s, e) => Console.WriteLine("progress " + e.PercentTransferred + "%");
                manager.DownloadAndUnzipCompleted += (s, e) => done.Set();
                manager.DownloadError += (s, e) => done.Set();
                if (manager.Download(new[] { item }, mode))
                {
                    done.Wait();
                }
            }
            else
            {
                manager.InstallationManager.InstallationFinished += (s, e) => Console.WriteLine(
                    "installation " + (e.Succeeded ? "succeeded" : "failed") + (string.IsNullOrEmpty(e.ErrorMessage) ? "" : ": " + e.ErrorMessage + " " + e.ErrorMessageDetail));
                manager.InstallationManager.InstallUpdates(new[] { item }, false);
                // The installation thread sends the feedback after the finished event.
                while (manager.InstallationManager.IsInstallationInProgress())
                {
                    Thread.Sleep(100);
                }
            }
            Console.WriteLine(item.Section + ": " + item.State + (string.IsNullOrEmpty(item.ErrorText) ? "" : " (" + item.ErrorText + ")"));
            return item.State == DOWNLOAD_ITEM_STATE.STATE_DOWNLOADED || item.State == DOWNLOAD_ITEM_STATE.STATE_INSTALLED ? 0 : 1;
        }
    }
}
