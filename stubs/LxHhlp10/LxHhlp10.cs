// Stand-in for the product's COM help system "LxHhlp10" (compiled-HTML help of the Windows product):
// there is no help viewer here, so a help call is only written to the trace.
using System.Diagnostics;

namespace LxHhlp10
{
    public enum eProductLine
    {
        None = 0
    }

    public enum eProductVariant
    {
        None = 0
    }

    public interface ILXHelp2
    {
        void CallHelpEx(int parentWindow, string helpFile, int command, int helpIndex, eProductLine productLine, eProductVariant productVariant, int flags);
    }

    public class LXHelpClass : ILXHelp2
    {
        public void CallHelpEx(int parentWindow, string helpFile, int command, int helpIndex, eProductLine productLine, eProductVariant productVariant, int flags)
        {
            Trace.WriteLine(string.Format("LxHhlp10: help {0}, topic {1}", helpFile, helpIndex));
        }
    }
}
