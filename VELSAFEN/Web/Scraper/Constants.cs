namespace VELSAFEN.Web.Scraper
{
	/// <summary>
	/// The texts of BHWScraper: its log-in address, its error text and the order types it enters into the
	/// accounts' user parameter data.
	/// </summary>
	internal static class Constants
	{
		public const string S_HTTPS_BHW_IIBSERVAL_NET_WEBBANKING_LOGIN = "https://bhw.iibserval.net/webbanking/login";
		public const string S_BANK_USER_ERROR = "Bank user error";
		public const string S_JOURNAL_TYPE_HIUPD = "HIUPD";
		public const string S_JOURNAL_TYPE_HIKAZ = "HIKAZ";
		public const string S_JOURNAL_TYPE_HKKAZ = "HKKAZ";
		public const string S_JOURNAL_TYPE_HKVVB = "HKVVB";
	}
}
