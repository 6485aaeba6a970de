// Stand-in for the native product's help server (COM server LxHhlp10): no help viewer runs here, so opening a
// help file at a topic is written to the trace and kept in the list of requests.
using System.Collections.Generic;
using System.Diagnostics;

namespace LxHhlp10
{
    public enum eProductLine
    {
        eProductLineNone = 0
    }

    public enum eProductVariant
    {
        eProductVariantNone = 0
    }

    public interface ILXHelp2
    {
        void CallHelp(int hWndCaller, string bstrFile, int lCommand, int lData);

        void CallHelpEx(int hWndCaller, string bstrFile, int lCommand, int lData, eProductLine productLine, eProductVariant productVariant, int demoVersion);
    }

    public class HelpRequest
    {
        public string File { get; set; }

        public int Command { get; set; }

        public int Topic { get; set; }
    }

    public class LXHelpClass : ILXHelp2
    {
        private static readonly List<HelpRequest> _requests = new List<HelpRequest>();

        /// <summary>
        /// The help opened in this process, oldest first.
        /// </summary>
        public static IList<HelpRequest> Requests { get { return _requests; } }

        public void CallHelp(int hWndCaller, string bstrFile, int lCommand, int lData)
        {
            Trace.WriteLine("Help: " + bstrFile + " command " + lCommand + " topic " + lData);
            lock (_requests)
            {
                _requests.Add(new HelpRequest { File = bstrFile, Command = lCommand, Topic = lData });
            }
        }

        public void CallHelpEx(int hWndCaller, string bstrFile, int lCommand, int lData, eProductLine productLine, eProductVariant productVariant, int demoVersion)
        {
            CallHelp(hWndCaller, bstrFile, lCommand, lData);
        }
    }
}
