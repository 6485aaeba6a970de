// Stand-in for the host's COM server "LxContextHelpManager" (type library LxContextHelpManagerLib):
// the product's context help, dialog ids by window, application values, online state and URL table. Application values
// live for the process (SetApplicationValue writes them); their first values, the URL table and the
// options come from the program's appSettings: "LxContextHelp.<name>", "LxContextHelp.Url.<id>",
// "LxContextHelp.Option.<name>"; the host may point single URLs elsewhere (SetUrl). The online check
// asks the discovery URL (id 26) over HTTP.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace LxContextHelpManagerLib
{
    /// <summary>
    /// The application values of the installation that the context help keeps (their first values come from the
    /// program's appSettings "LxContextHelp.&lt;name&gt;").
    /// </summary>
    public enum enApplicationValue
    {
        MaterialNr,
        FullProductCode,
        VersionNr,
        Components,
        ApplicationNr,
        LicenseKey,
        SerialNumber,
        UpdateGuaranteeModel
    }

    public interface ILXContextHelpManager
    {
        string GetApplicationValue(string name);

        void SetApplicationValue(string name, string value);

        int IsOnline();

        void RefreshOnlineState();

        int OpenInternetConnection();

        void OpenBusinessPortal(string url);

        void OpenBusinessPortalEx(int parentHandle, string url, int modal);

        void OpenBusinessPortalPostData(int parentHandle, string url, string postData, int modal);

        string GetUrl(int id);

        int GetOption(string name);

        string GetWebContent(string url, ref int responseCode);

        void RegisterDialog(int hWnd, string dialogId);

        void ShowBusinessPortal();

        int IsDebug();

        string GetPortalInfoXml();

        void SetPortalInfoXml(string xml);

        string GetHelpFile();

        void ReadHelpFile(string file);

        int ApplicationWindow { get; set; }

        string HtmlPath { get; set; }

        void ReadHelpFileEx(string application, string version, string path, string file, int flags);

        int HasHelpItem(string id);

        string GetHelpItemXml(string id, int flags);

        int IsMarkedAsReadById(string id);

        int IsHelpItemDisplayed(string id);

        void ShowHelpAndNews(int parentHandle, string id);

        void OpenPortalWindowHelpcode(string helpCode);

        void CleanUp();

        int EvaluateVersionCondition(object item);

        int CheckNewsInterval { get; }
    }

    public class LXContextHelpManagerClass : ILXContextHelpManager
    {
        // Values of the host's OnlineState: NotChecked, Offline, Online.
        private const int NotChecked = 1;
        private const int Offline = 3;
        private const int Online = 4;
        private const int DiscoveryUrlId = 26;

        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static int _onlineState = NotChecked;
        private static readonly Dictionary<int, string> Urls = new Dictionary<int, string>();

        /// <summary>
        /// Points the URL <paramref name="id"/> of the table elsewhere for this process.
        /// </summary>
        public static void SetUrl(int id, string url)
        {
            lock (Urls)
            {
                Urls[id] = url;
            }
        }
        private static readonly Dictionary<int, string> _dialogs = new Dictionary<int, string>();

        /// <summary>
        /// The dialog ids by window handle, shared as the one COM server of the process would share them.
        /// </summary>
        public static IDictionary<int, string> Dialogs { get { return _dialogs; } }

        public void RegisterDialog(int hWnd, string dialogId)
        {
            lock (_dialogs)
            {
                _dialogs[hWnd] = dialogId;
            }
        }

        // The program's appSettings, read from its configuration file once: on Mono the web-service
        // classes replace the configuration system, after which ConfigurationManager sees none.
        private static readonly Dictionary<string, string> AppSettings = ReadAppSettings();

        private static Dictionary<string, string> ReadAppSettings()
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (File.Exists(file))
            {
                foreach (XElement add in XDocument.Load(file).Descendants("appSettings").Elements("add"))
                {
                    settings[(string)add.Attribute("key")] = (string)add.Attribute("value");
                }
            }
            return settings;
        }

        private static string Setting(string key)
        {
            string value;
            return AppSettings.TryGetValue(key, out value) ? value : null;
        }

        public string GetApplicationValue(string name)
        {
            lock (Values)
            {
                string value;
                return Values.TryGetValue(name, out value) ? value : Setting("LxContextHelp." + name);
            }
        }

        public void SetApplicationValue(string name, string value)
        {
            lock (Values)
            {
                Values[name] = value;
            }
        }

        /// <summary>
        /// Non-zero where the option "debug" is set: exceptions are then shown to the developer.
        /// </summary>
        public int IsDebug()
        {
            return GetOption("debug");
        }

        /// <summary>
        /// The portal settings (XML) of the portal window's settings dialog, an application value.
        /// </summary>
        public string GetPortalInfoXml()
        {
            return GetApplicationValue("PortalInfoXml") ?? "<PortalInfo />";
        }

        public void SetPortalInfoXml(string xml)
        {
            SetApplicationValue("PortalInfoXml", xml);
        }

        /// <summary>
        /// The file of the help's settings (lines "name=value"): the setting "LxContextHelp.HelpFile", else
        /// LxContextHelp.ini beside the program.
        /// </summary>
        public string GetHelpFile()
        {
            return Setting("LxContextHelp.HelpFile") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LxContextHelp.ini");
        }

        /// <summary>
        /// Reads the lines "name=value" of the file into the application values.
        /// </summary>
        public void ReadHelpFile(string file)
        {
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    SetApplicationValue(line.Substring(0, index).Trim(), line.Substring(index + 1).Trim());
                }
            }
        }

        // The help and news items of the help context file (019's HelpNews): <HelpItems><HelpItem id=".." important="1">
        // text</HelpItem></HelpItems>; which were shown and read lives for the process.
        private static readonly Dictionary<string, XElement> HelpItems = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> HelpItemsShown = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public int ApplicationWindow { get; set; }

        public string HtmlPath { get; set; }

        public void ReadHelpFileEx(string application, string version, string path, string file, int flags)
        {
            string fileName = Path.Combine(path, file);
            if (!File.Exists(fileName))
            {
                return;
            }
            lock (HelpItems)
            {
                foreach (XElement item in XDocument.Load(fileName).Descendants("HelpItem"))
                {
                    HelpItems[(string)item.Attribute("id")] = item;
                }
            }
        }

        public int HasHelpItem(string id)
        {
            lock (HelpItems)
            {
                return HelpItems.ContainsKey(id ?? string.Empty) ? 1 : 0;
            }
        }

        public string GetHelpItemXml(string id, int flags)
        {
            lock (HelpItems)
            {
                XElement item;
                return HelpItems.TryGetValue(id ?? string.Empty, out item) ? item.ToString() : "<HelpItem />";
            }
        }

        public int IsMarkedAsReadById(string id)
        {
            lock (HelpItems)
            {
                return HelpItemsShown.Contains(id ?? string.Empty) ? 1 : 0;
            }
        }

        public int IsHelpItemDisplayed(string id)
        {
            return IsMarkedAsReadById(id);
        }

        /// <summary>
        /// Shows the item (its text goes to the trace) and marks it read.
        /// </summary>
        public void ShowHelpAndNews(int parentHandle, string id)
        {
            lock (HelpItems)
            {
                XElement item;
                if (HelpItems.TryGetValue(id ?? string.Empty, out item))
                {
                    HelpItemsShown.Add(id);
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "LxContextHelp: help and news {0} (parent {1}): {2}", id, parentHandle, item.Value));
                }
            }
        }

        public void OpenPortalWindowHelpcode(string helpCode)
        {
            Trace.WriteLine("LxContextHelp: open portal window with help code " + helpCode);
        }

        public void CleanUp()
        {
        }

        /// <summary>
        /// Whether a news item applies to this installation. The version conditions of the native help are not
        /// known here, so every item applies.
        /// </summary>
        public int EvaluateVersionCondition(object item)
        {
            return 1;
        }

        /// <summary>
        /// Minutes between two downloads of the news (option "CheckNewsInterval").
        /// </summary>
        public int CheckNewsInterval
        {
            get { return GetOption("CheckNewsInterval"); }
        }

        public int IsOnline()
        {
            return _onlineState;
        }

        public void RefreshOnlineState()
        {
            int responseCode = 0;
            string url = GetUrl(DiscoveryUrlId);
            _onlineState = !string.IsNullOrEmpty(url) && GetWebContent(url, ref responseCode) != null ? Online : Offline;
        }

        public int OpenInternetConnection()
        {
            RefreshOnlineState();
            return _onlineState;
        }

        /// <summary>
        /// Opens the business portal at its start page (the URL table's id 20).
        /// </summary>
        public void ShowBusinessPortal()
        {
            OpenBusinessPortal(GetUrl(20));
        }

        public void OpenBusinessPortal(string url)
        {
            Trace.WriteLine("LxContextHelp: open business portal " + url);
        }

        public void OpenBusinessPortalEx(int parentHandle, string url, int modal)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "LxContextHelp: open business portal {0} (parent {1}, modal {2})", url, parentHandle, modal));
        }

        public void OpenBusinessPortalPostData(int parentHandle, string url, string postData, int modal)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "LxContextHelp: post to business portal {0}: {1}", url, postData));
        }

        public string GetUrl(int id)
        {
            lock (Urls)
            {
                string url;
                if (Urls.TryGetValue(id, out url))
                {
                    return url;
                }
            }
            return Setting("LxContextHelp.Url." + id.ToString(CultureInfo.InvariantCulture)) ?? string.Empty;
        }

        public int GetOption(string name)
        {
            int value;
            return int.TryParse(Setting("LxContextHelp.Option." + name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// The body of a GET of the URL, or null when it can't be had; the HTTP status goes to
        /// <paramref name="responseCode"/>.
        /// </summary>
        public string GetWebContent(string url, ref int responseCode)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = null;
                request.Timeout = 10000;
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    responseCode = (int)response.StatusCode;
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                responseCode = response == null ? 0 : (int)response.StatusCode;
                return null;
            }
        }
    }
}
