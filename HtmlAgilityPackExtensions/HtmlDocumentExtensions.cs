using System.IO;
using System.Text;
using HtmlAgilityPack;

namespace HtmlAgilityPackExtensions
{
    /// <summary>Page helpers that SolleBex (015) uses on its WebForms answers.</summary>
    public static class HtmlDocumentExtensions
    {
        /// <summary>The node's "value" attribute (null if it has none).</summary>
        public static string GetValueAttribute(this HtmlNode node)
        {
            return node.GetAttributeValue("value", null);
        }

        /// <summary>Replaces the document with the text read from <paramref name="reader"/> and traces that text.</summary>
        public static void LoadWithTrace(this HtmlDocument doc, TextReader reader, string contentType, StringBuilder traceBuffer)
        {
            string content = reader.ReadToEnd();
            doc.LoadHtml(content);
            CryptoTrace.AppendNameValueCrLf(traceBuffer, "ContentType", contentType, false);
            CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content", content, true);
        }
    }
}
