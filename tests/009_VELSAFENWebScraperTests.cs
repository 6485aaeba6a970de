using System;
using System.Reflection;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>The Commerzbank-style scraper (009) as its host creates it: its hidden strings stop it there (README).</summary>
    public class CommerzbankScraperTests
    {
        [Fact]
        public void ScraperIsFoundAndStopsAtItsHiddenStrings()
        {
            var e = Assert.Throws<TargetInvocationException>(() => BACScrapers.GetWebScraper("WebScraping.CommerzbankScraper"));
            var init = Assert.IsType<TypeInitializationException>(e.InnerException);
            Assert.Equal("VELSAFEN.Web.Scraper.CommerzbankScraper", init.TypeName);
            Assert.IsType<NotSupportedException>(init.InnerException);
        }
    }
}
