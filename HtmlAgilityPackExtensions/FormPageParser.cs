using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace HtmlAgilityPackExtensions
{
    /// <summary>Reads the named fields (inputs, text areas, selections) of a page that a site answers a form post with.</summary>
    public class FormPageParser
    {
        private readonly string rawData;
        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();

        public FormPageParser(byte[] content, StringBuilder traceBuffer)
        {
            rawData = Encoding.UTF8.GetString(content);
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(rawData);
            foreach (HtmlNode field in doc.DocumentNode.SelectNodes("//input[@name]|//textarea[@name]|//select[@name]") ?? new HtmlNodeCollection(null))
            {
                HtmlNode selected = field.Name == "select" ? field.SelectSingleNode(".//option[@selected]") ?? field.SelectSingleNode(".//option") : null;
                string value = field.Name == "textarea" ? field.InnerText : selected != null ? selected.GetAttributeValue("value", selected.InnerText) : field.GetAttributeValue("value", "");
                entries[field.GetAttributeValue("name", "")] = new Entry(HtmlEntity.DeEntitize(value));
            }
            if (traceBuffer != null)
                traceBuffer.Append("Form fields: ").Append(entries.Count).Append("\r\n");
        }

        public string GetRawData()
        {
            return rawData;
        }

        public Dictionary<string, Entry> GetEntries()
        {
            return entries;
        }

        /// <summary>The matches of <paramref name="regex"/> in the first field value (in page order) that has any, else in the
        /// page's text; null if there are none.</summary>
        public MatchCollection FindFirstMatches(Regex regex)
        {
            foreach (Entry entry in entries.Values)
            {
                MatchCollection matches = regex.Matches(entry.GetValue() ?? "");
                if (matches.Count > 0)
                    return matches;
            }
            MatchCollection inPage = regex.Matches(rawData);
            return inPage.Count > 0 ? inPage : null;
        }

        /// <summary>The value of one field.</summary>
        public class Entry
        {
            private readonly string value;

            public Entry(string value)
            {
                this.value = value;
            }

            public string GetValue()
            {
                return value;
            }
        }
    }
}
