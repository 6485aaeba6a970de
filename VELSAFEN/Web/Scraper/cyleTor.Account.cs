namespace VELSAFEN.Web.Scraper
{
    public partial class cyleTor
    {
        /// <summary>
        /// The keys of one account of the web site, cached by ProcessHKVVB and matched by getAccountKey.
        /// </summary>
        private class Account
        {
            public string accountKey;
            public string accountNumber;
            public string accountCashNumber;
            public string accountIBAN;
        }
    }
}
