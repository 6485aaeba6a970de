// Stand-in for the parts of the Internet Explorer type library (SHDocVw) that 088's own interop interfaces build on:
// the browser's base interface and the command ids of ExecWB. There is no Internet Explorer here.
namespace SHDocVw
{
    public interface IWebBrowser
    {
    }

    public enum OLECMDID
    {
        OLECMDID_OPEN = 1,
        OLECMDID_SAVEAS = 4,
        OLECMDID_PRINT = 6,
        OLECMDID_PRINTPREVIEW = 7
    }
}
