using System.Linq;
using System.Text;
using System.Xml;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    public partial class CommerzbankScraper : BACWebScraper
    {
        /// <summary>
        /// Works the forms of one page as a user does: presses a button, fills a text box, sets a field, opens a menu
        /// entry. Each step posts the form with the page's view state (the scraper's PeriodSelector) and the source of
        /// the step, sent with the referrer given; the answer is the next page. With <c>partial</c> the site answers
        /// with a partial page update (XML), which <see cref="ResponseXml"/> holds.
        /// </summary>
        private class FormNavigator
        {
            private const string ViewStateField = "javax.faces.ViewState";
            private const string SourceField = "javax.faces.source";

            private readonly CommerzbankScraper scraper;
            private readonly string referrer;
            private readonly bool partial;
            private HtmlDocument document;

            public FormNavigator(CommerzbankScraper scraper, HtmlDocument document, string referrer, bool partial)
            {
                this.scraper = scraper;
                this.document = document;
                this.referrer = referrer;
                this.partial = partial;
            }

            /// <summary>The last answer as XML (empty if it was none).</summary>
            public XmlDocument ResponseXml { get; private set; }

            /// <summary>Presses the button <paramref name="id"/> (caption <paramref name="label"/>).</summary>
            public HtmlDocument ButtonClick(string id, string label)
            {
                HtmlNode button = document.SafeGetElementById(id);
                HtmlWebScraper.FormFields fields = Fields();
                fields[button.GetAttributeValue("name", id)] = label;
                fields[SourceField] = id;
                return Send(fields, FormOf(button));
            }

            /// <summary>Fills the text box <paramref name="id"/> of the form <paramref name="formId"/> and sends it.</summary>
            public HtmlDocument SelectTextbox(string id, string formId, string viewState, string technicalId, string value)
            {
                HtmlWebScraper.FormFields fields = Fields();
                fields[id] = value;
                fields[ViewStateField] = viewState;
                fields[SourceField] = technicalId ?? id;
                return Send(fields, document.SafeGetElementById(formId));
            }

            /// <summary>Sets the field <paramref name="name"/> of the form <paramref name="formId"/> and sends it from <paramref name="source"/>.</summary>
            public HtmlDocument Post(string formId, string source, string viewState, string name, string value)
            {
                HtmlWebScraper.FormFields fields = Fields();
                fields[name] = value;
                fields[ViewStateField] = viewState;
                fields[SourceField] = source;
                HtmlNode form = document.DocumentNode.SelectSingleNode("//form[@id='" + formId + "' or @name='" + formId + "']");
                return Send(fields, form ?? document.DocumentNode.SafeSelectSingleNode("//form"));
            }

            /// <summary>Opens the entry <paramref name="label"/> of the menu <paramref name="menuId"/>: its link, else the menu's form.</summary>
            public HtmlDocument Navigate(string menuId, string label)
            {
                HtmlNode menu = document.GetElementbyId(menuId) ?? document.DocumentNode.SafeSelectSingleNode("//*[contains(text(),'" + menuId + "')]");
                HtmlNode link = menu.SelectSingleNode(".//a[contains(.,'" + label + "')]") ?? menu.SelectSingleNode("ancestor-or-self::a");
                if (link != null && link.GetAttributeValue("href", "#") != "#")
                {
                    scraper.PreRequest += SetReferrer;
                    try
                    {
                        return Answer(scraper.Load(link));
                    }
                    finally
                    {
                        scraper.PreRequest -= SetReferrer;
                    }
                }
                HtmlWebScraper.FormFields fields = Fields();
                fields[SourceField] = menuId;
                fields[ViewStateField] = scraper.PeriodSelector;
                return Send(fields, FormOf(menu));
            }

            private HtmlWebScraper.FormFields Fields()
            {
                return new HtmlWebScraper.UrlEncodedFormFields(document.Encoding ?? Encoding.UTF8);
            }

            private HtmlNode FormOf(HtmlNode node)
            {
                return node.Ancestors("form").FirstOrDefault() ?? document.DocumentNode.SafeSelectSingleNode("//form");
            }

            private bool SetReferrer(BACHttpWebRequest request)
            {
                if (referrer != null)
                    request.SetReferer(referrer);
                return true;
            }

            private HtmlDocument Send(HtmlWebScraper.FormFields fields, HtmlNode form)
            {
                scraper.PreRequest += SetReferrer;
                try
                {
                    return Answer(scraper.Post(fields, form));
                }
                finally
                {
                    scraper.PreRequest -= SetReferrer;
                }
            }

            private HtmlDocument Answer(HtmlDocument answer)
            {
                ResponseXml = new XmlDocument(new XmlNames.SharedNameTable());
                if (partial)
                {
                    try
                    {
                        ResponseXml.LoadXml(answer.Text);
                    }
                    catch (XmlException)
                    {
                        // A whole page instead of an update: no partial answer.
                    }
                }
                return document = answer;
            }
        }
    }
}
