using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace VELSAFEN.Net
{
    /// <summary>
    /// Runs loyalty targets out of process in the LoyaltyConsole program: each request is one Base64 line of XML on its
    /// standard input, each answer one Base64 line of a &lt;Response&gt; document on its standard output.
    /// </summary>
    public class BACRemoteDialog
    {
        public BACTicket Ticket { get; set; }

        /// <summary>Whether this process is the LoyaltyConsole program.</summary>
        public static bool IsRunningInConsole()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry != null && entry.GetName().Name == "LoyaltyConsole";
        }

        /// <summary>The console program: option "LoyaltyConsolePath", else LoyaltyConsole.exe beside this program.</summary>
        public static string ConsolePath
        {
            get { return BACConfig.GetOption("LoyaltyConsolePath") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoyaltyConsole.exe"); }
        }

        /// <summary>
        /// Runs the target named in <paramref name="document"/> (root / target, or a server path ending in
        /// "&lt;Namespace&gt;.&lt;Target&gt;.aspx" / transaction / Parameters) in the console and returns its reply XML.
        /// </summary>
        public string ExecuteTarget(XmlDocument document)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml("<LoyaltyTransaction/>");
            XmlNode target = document.DocumentElement.FirstChild;
            string name = XmlConvert.DecodeName(target.Name);
            if (name.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(0, name.Length - 5);
            name = name.Substring(name.LastIndexOfAny(new[] { '/', '.' }) + 1);
            XmlElement targetElement = request.CreateElement(name);
            request.DocumentElement.AppendChild(targetElement);
            foreach (XmlNode child in target.ChildNodes)
                targetElement.AppendChild(request.ImportNode(child, true));
            if (Ticket != null)
                Tools.SetNodeString(request.DocumentElement, "Ticket", Ticket.IsExtendedTraceOn ? "2" : "1");

            XmlDocument response = Exchange(request);
            string trace = Tools.GetNodeString(response.DocumentElement, "Ticket");
            if (Ticket != null && !string.IsNullOrEmpty(trace))
                Ticket.Trace(BACMonitorTraceLevel.Information, Encoding.UTF8.GetString(Convert.FromBase64String(trace)), "LoyaltyConsole");
            string error = Tools.GetNodeString(response.DocumentElement, "ErrorMessage");
            if (!string.IsNullOrEmpty(error))
                throw new BACException(Ticket, Encoding.UTF8.GetString(Convert.FromBase64String(error)), null);
            string result = Tools.GetNodeString(response.DocumentElement, "Response");
            return result == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(result));
        }

        private static XmlDocument Exchange(XmlDocument request)
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : ConsolePath, mono ? "\"" + ConsolePath + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
                StandardOutputEncoding = Encoding.Default
            };
            using (Process process = Process.Start(start))
            {
                MemoryStream stream = new MemoryStream();
                request.Save(stream);
                process.StandardInput.WriteLine(Convert.ToBase64String(stream.ToArray()));
                process.StandardInput.WriteLine();
                process.StandardInput.Flush();
                string line = process.StandardOutput.ReadLine();
                process.StandardInput.Close();
                process.WaitForExit();
                if (string.IsNullOrEmpty(line))
                    throw new BACException(BACException.Types.Communication, "LoyaltyConsole ended without an answer (exit code " + process.ExitCode + ").");
                XmlDocument response = new XmlDocument();
                response.XmlResolver = null;
                response.Load(new MemoryStream(Convert.FromBase64String(line)));
                return response;
            }
        }
    }
}
