using HtmlAgilityPack;

namespace VELSAFEN.Web.Scraper
{
	/// <summary>
	/// One account line of the BHW account list: its IBAN, its balance text and the links that
	/// lead to its balance and transaction pages.
	/// </summary>
	internal class ScrapedEntry
	{
		public string Iban;
		public string Balance;
		public HtmlNode BalanceUrl;
		public HtmlNode TransactionsUrl;
		public HtmlNode LoadTransactionsUrl;
	}
}
