// Stand-in for the LxHhlp10 COM help server (the product's CHM help launcher, a host program that
// is not here): the help is opened through WinForms' Help, which shows nothing where no CHM viewer
// is installed.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LxHhlp10
{
    public enum eProductLine
    {
        plNone = 0
    }

    public enum eProductVariant
    {
        pvNone = 0
    }

    public interface ILXHelp2
    {
        void CallHelp(int hWndCaller, string helpFile, int command, int data);
        void CallHelpEx(int hWndCaller, string helpFile, int command, int data, eProductLine productLine, eProductVariant productVariant, int demoVersion);
    }

    public class LXHelpClass : ILXHelp2
    {
        public void CallHelp(int hWndCaller, string helpFile, int command, int data)
        {
            try
            {
                Help.ShowHelp(null, helpFile, HelpNavigator.TopicId, data.ToString(CultureInfo.InvariantCulture));
            }
            catch (NotImplementedException)
            {
            }
        }

        public void CallHelpEx(int hWndCaller, string helpFile, int command, int data, eProductLine productLine, eProductVariant productVariant, int demoVersion)
        {
            CallHelp(hWndCaller, helpFile, command, data);
        }
    }
}
