using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// The scraper's resources. The address of the bank's web site is a setting (option "CommerzbankUrl" of the
    /// program's .config or BACConfig.SetOption), so that a run can point the scraper at a stand-in.
    /// </summary>
    internal static class Resources
    {
        internal static string CommerzbankUrl
        {
            get { return BACConfig.GetOption("CommerzbankUrl") ?? "https://www.commerzbank.de"; }
        }
    }
}
