using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper.CreditCard
{
    /// <summary>The segment types of the credit-card answers.</summary>
    public static class SegCodes
    {
        public const string HKKTU = "HKKTU";
        public const string HIKAZ = "HIKAZ";
        public const string HIKKU = "HIKKU";
    }

    /// <summary>The acknowledgement of a credit-card order: its segment and the warning code.</summary>
    public static class RetCodes
    {
        public const string OK = Tools.HIRMS;
        public const string Warnung = "3010";
    }
}
