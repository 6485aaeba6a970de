/*
 * Builds a printable HTML report from the supplement-balance footnote and passes it to HtmlHelper
 * for printing or print preview. CreateHtmlReport parses the footnote into XML, then adds a table
 * border style plus title and subtitle blocks to its head element. It then converts the result
 * back to HTML.
 */
namespace EBalanceWriter.Html
{
    using System.Windows.Forms;
    using System.Xml.Linq;

    using EBalanceData;
    using EBalanceData.Common;
    using EBalanceData.Repositories;

    public static class HtmlSupplementBalance
    {
        public static void PrintFootnote()
        {
            HtmlHelper.Print(CreateHtmlReport());
        }

        public static void PrintPreviewFootnote(Control mainForm)
        {
            HtmlHelper.PrintPreview(CreateHtmlReport(), mainForm);
        }

        private static string CreateHtmlReport()
        {
            var document = XmlHelper.HtmlToXml(SupplementBalanceRepository.Instance.GetSupplementBalance().Footnote);

            var head = XmlHelper.GetElement(document, "head");
            // Without a head element the footnote is returned with only the HTML-XML round trip
            // applied.
            if (head != null)
            {
                var style = new XElement("style", "table, th, td { border: 1px solid black;border-collapse: collapse;}");
                head.Add(style);

                var divTitle = new XElement("div", "Sonder-/Ergänzungsbilanz");
                divTitle.SetAttributeValue(
                    "style", 
                    "font-family:'Calibri'; font-size:19px; font-weight:bold;padding: 10px 0px 5px 0px;");
                head.Add(divTitle);

                var divSubtitle = new XElement("div", BasicData.ReportSubtitle);
                divSubtitle.SetAttributeValue(
                    "style", 
                    "font-family:'Calibri'; font-size:15px; font-style:italic;padding: 0px 0px 15px 0px;");
                head.Add(divSubtitle);
            }

            return XmlHelper.XmlToHtml(document);
        }
    }
}
