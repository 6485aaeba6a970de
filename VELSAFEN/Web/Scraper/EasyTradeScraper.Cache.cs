namespace VELSAFEN.Web.Scraper
{
  public partial class EasyTradeScraper
  {
    /// <summary>
    /// True when the contact already holds its user parameter data (accounts) from an earlier dialog, so
    /// the dialog start need not read the accounts from the site again.
    /// </summary>
    private bool IsCached()
    {
      return contact.Accounts.Count > 0;
    }
  }
}
