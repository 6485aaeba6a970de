using HtmlAgilityPack;

namespace VELSAFEN.Web.Scraper
{
    public partial class GardeZa
    {
        /// <summary>
        /// True when the bank answered the sign-on with one of its challenge questions (a form named
        /// "challenge") instead of the account overview; its accounts are then not listed.
        /// </summary>
        private bool IsChallengeQuestion()
        {
            return cachedDoc.DocumentNode.SelectSingleNode("//form[@name='challenge']") != null;
        }
    }
}
