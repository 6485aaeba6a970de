using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net;
using System.Text;
using System.Web;
using HtmlAgilityPack;
using VELSAFEN.Net;

namespace HtmlAgilityPackExtensions
{
    /// <summary>
    /// The base of the web scrapers: loads pages and posts forms in one session (cookies), keeps the current page
    /// and traces each request and answer to its ticket.
    /// </summary>
    public class HtmlWebScraper : HtmlWeb
    {
        /// <summary>The culture of the sites' numbers and dates.</summary>
        public static CultureInfo culture = CultureInfo.GetCultureInfo("de-DE");

        protected BACTicket m_aTicket;

        /// <summary>The scraper's current page (the scraper sets it).</summary>
        protected HtmlDocument currentDoc;

        /// <summary>The page loaded last, whose forms' fields a post of fields to their address takes along.</summary>
        private HtmlDocument lastDoc;

        /// <summary>A card number as the sites show it: four groups of four digits (the middle ones may be masked), with spaces or dashes.</summary>
        public static Regex creditCardNumberRegex = new Regex(@"[0-9]{4}[- ]?[0-9Xx*]{4}[- ]?[0-9Xx*]{4}[- ]?[0-9]{4}");

        /// <summary>The host name of the bank's site, for scrapers whose addresses are built from it.</summary>
        public string Host { get; set; }

        /// <summary>An address relative to the last answer's; before the first answer, one from the site's root is on <see cref="Host"/>.</summary>
        protected override Uri Resolve(string url)
        {
            if (LastResponseUri == null && Host != null && url.StartsWith("/"))
                return new Uri(new Uri("https://" + Host), url);
            return base.Resolve(url);
        }

        public BACTicket Ticket
        {
            get { return m_aTicket; }
            set { m_aTicket = value; }
        }

        /// <summary>Loads a page; a scraper that keeps it as its current page sets <see cref="currentDoc"/>.</summary>
        public new HtmlDocument Load(string url)
        {
            return lastDoc = base.Load(url);
        }

        /// <summary>Loads the address a node points to: a link's href, a form's action, a script's src, or a refresh meta tag's url.</summary>
        public HtmlDocument Load(HtmlNode node)
        {
            string url = node.GetAttributeValue("href", null) ?? node.GetAttributeValue("action", null) ?? node.GetAttributeValue("src", null);
            if (url == null)
            {
                string content = node.GetAttributeValue("content", "");
                int index = content.IndexOf("url=", StringComparison.OrdinalIgnoreCase);
                url = index < 0 ? content : content.Substring(index + 4).Trim('\'', '"', ' ');
            }
            return Load(HttpUtility.HtmlDecode(url));
        }

        /// <summary>Submits a form with the values of its fields (and the name of the pressed button).</summary>
        public HtmlDocument Post(HtmlNode form, HtmlNode submit)
        {
            FormFields fields = new UrlEncodedFormFields(Encoding.UTF8);
            AddFormFields(fields, form, submit);
            string action = HttpUtility.HtmlDecode(form.GetAttributeValue("action", form.GetAttributeValue("href", LastResponseUri == null ? "" : LastResponseUri.AbsoluteUri)));
            if (string.Equals(form.GetAttributeValue("method", "post"), "get", StringComparison.OrdinalIgnoreCase))
                return Load(action + (action.Contains("?") ? "&" : "?") + fields.GetText());
            return Post(fields, action);
        }

        /// <summary>
        /// Submits the form of <paramref name="node"/> (the node itself, a form inside it, or the form around it): to
        /// <paramref name="target"/> if that is an address, with the button that <paramref name="target"/> selects if it is
        /// an XPath ("/", "."), else to the form's action.
        /// </summary>
        public HtmlDocument Post(HtmlNode node, string target)
        {
            HtmlNode submit = null;
            if (!string.IsNullOrEmpty(target) && (target[0] == '/' || target[0] == '.'))
            {
                submit = node.SelectSingleNode(target);
                node = submit ?? node;
                target = null;
            }
            HtmlNode form = node.Name == "form" ? node : node.SelectSingleNode(".//form") ?? node.Ancestors("form").FirstOrDefault() ?? node;
            if (string.IsNullOrEmpty(target))
                return Post(form, submit);
            FormFields fields = new UrlEncodedFormFields(Encoding.UTF8);
            AddFormFields(fields, form, submit);
            return Post(fields, target);
        }

        public HtmlDocument Post(HtmlDocument doc, string target)
        {
            return Post(doc.DocumentNode, target);
        }

        /// <summary>Posts fields to the action of a form, with the form's own fields.</summary>
        public HtmlDocument Post(FormFields fields, HtmlNode form)
        {
            AddFormFields(fields, form, null);
            return Post(fields, HttpUtility.HtmlDecode(form.GetAttributeValue("action", LastResponseUri == null ? "" : LastResponseUri.AbsoluteUri)));
        }

        /// <summary>Loads the address a node points to, as a link of <paramref name="page"/>.</summary>
        public HtmlDocument Load(HtmlNode node, HtmlDocument page)
        {
            return Load(node);
        }

        /// <summary>Loads the address of a node, or of <paramref name="page"/> (e.g. the link around a button) if the node has none.</summary>
        public HtmlDocument Load(HtmlNode node, HtmlNode page)
        {
            bool hasAddress = node != null && (node.Attributes.Contains("href") || node.Attributes.Contains("action") || node.Attributes.Contains("src"));
            return Load(hasAddress ? node : page);
        }

        /// <summary>Loads the last page again.</summary>
        public HtmlDocument Refresh()
        {
            return Load(LastResponseUri.AbsoluteUri);
        }

        /// <summary>Submits the page's (first) form to its action, with the fields of the whole page (those outside the form
        /// too, which the page's scripts send along).</summary>
        public HtmlDocument Post(HtmlDocument doc)
        {
            HtmlNode form = doc.DocumentNode.SelectSingleNode("//form");
            if (form == null)
                return Post(doc.DocumentNode, (string)null);
            FormFields fields = new UrlEncodedFormFields(Encoding.UTF8);
            AddFormFields(fields, doc.DocumentNode, null);
            return Post(fields, form);
        }

        /// <summary>The address a form posts to (its action, relative to the page).</summary>
        protected Uri extractFormAction(HtmlNode form)
        {
            return Resolve(HttpUtility.HtmlDecode(form.GetAttributeValue("action", LastResponseUri == null ? "" : LastResponseUri.AbsoluteUri)));
        }

        /// <summary>Marks an input as holding a TAN or password: posting its form does not trace its value.</summary>
        public static HtmlNode MarkTanInputField(HtmlNode input)
        {
            if (input != null)
                input.SetAttributeValue(SecretMark, "1");
            return input;
        }

        private const string SecretMark = "data-scraper-secret";

        /// <summary>Posts fields to an address; the fields of the last loaded page's form for that address are sent with them.</summary>
        public HtmlDocument Post(FormFields fields, string url)
        {
            Uri target = MapAddress(Resolve(url));
            if (lastDoc != null)
                foreach (HtmlNode form in lastDoc.DocumentNode.SelectNodes("//form") ?? new HtmlNodeCollection(null))
                    if (form.GetAttributeValue("action", null) != null &&
                        MapAddress(Resolve(HttpUtility.HtmlDecode(form.GetAttributeValue("action", "")))) == target)
                        AddFormFields(fields, form, null);
            if (m_aTicket != null)
                m_aTicket.Trace(BACMonitorTraceLevel.High, "POST " + url + ": " + fields.GetTraceText());
            return lastDoc = Request(url, "POST", fields.ContentType, fields.GetBody());
        }

        /// <summary>Adds the named fields of a form that <paramref name="fields"/> does not hold yet (checked boxes, the pressed button only).</summary>
        private static void AddFormFields(FormFields fields, HtmlNode form, HtmlNode submit)
        {
            foreach (HtmlNode input in form.SelectNodes(".//input|.//select|.//textarea|.//button") ?? new HtmlNodeCollection(form))
            {
                string name = input.GetAttributeValue("name", null);
                string type = input.GetAttributeValue("type", input.Name == "button" ? "submit" : "text").ToLowerInvariant();
                if (name == null || fields.Exists(f => f.Name == name) ||
                    ((type == "submit" || type == "button" || type == "image") && input != submit) ||
                    ((type == "checkbox" || type == "radio") && !input.Attributes.Contains("checked")))
                    continue;
                string value = input.GetAttributeValue("value", "");
                if (input.Name == "select")
                {
                    HtmlNode selected = input.SelectSingleNode(".//option[@selected]") ?? input.SelectSingleNode(".//option");
                    value = selected == null ? "" : selected.GetAttributeValue("value", selected.InnerText);
                }
                else if (input.Name == "textarea")
                    value = input.InnerText;
                value = HttpUtility.HtmlDecode(value);
                fields.Add(type == "password" || input.Attributes.Contains(SecretMark) ? new SecretFormField(name, value) : new FormField(name, value));
            }
        }

        /// <summary>Ends the session: cookies, current page and address are dropped.</summary>
        public virtual void Reset()
        {
            Cookies = new CookieContainer();
            currentDoc = lastDoc = null;
            LastResponseUri = null;
        }

        protected override void OnResponse(BACHttpWebResponse response, StringBuilder traceBuffer)
        {
            if (m_aTicket != null)
                m_aTicket.Trace(BACMonitorTraceLevel.High, traceBuffer.ToString().TrimEnd(), "HTTP");
        }

        public static HtmlNode SafeSelectSingleNode(HtmlDocument doc, string xpath)
        {
            return doc.SafeSelectSingleNode(xpath);
        }

        public static HtmlNode SafeSelectSingleNode(HtmlNode node, string xpath)
        {
            return node.SafeSelectSingleNode(xpath);
        }

        public static HtmlNodeCollection SafeSelectNodes(HtmlDocument doc, string xpath)
        {
            return doc.SafeSelectNodes(xpath);
        }

        public static HtmlNodeCollection SafeSelectNodes(HtmlNode node, string xpath)
        {
            return node.SafeSelectNodes(xpath);
        }

        public static HtmlNode SafeGetElementById(HtmlDocument doc, string id)
        {
            return doc.SafeGetElementById(id);
        }

        /// <summary>Follows the XPaths one within the other; null as soon as one finds nothing.</summary>
        public static HtmlNode SafeSelectSingleNode(HtmlNode node, params string[] xpaths)
        {
            foreach (string xpath in xpaths)
                node = node.SafeSelectSingleNode(xpath);
            return node;
        }

        /// <summary>A field of a form.</summary>
        public class FormField
        {
            public FormField(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }

            public string Value { get; set; }

            public virtual string TraceValue
            {
                get { return Value; }
            }
        }

        /// <summary>A field whose value is not traced (passwords, tokens).</summary>
        public class SecretFormField : FormField
        {
            public SecretFormField(string name, string value)
                : base(name, value)
            {
            }

            public override string TraceValue
            {
                get { return new string('*', (Value ?? "").Length); }
            }
        }

        /// <summary>The fields of a form; the indexer sets a field's value (adding it if missing).</summary>
        public abstract class FormFields : List<FormField>
        {
            protected FormFields(Encoding encoding)
            {
                Encoding = encoding ?? Encoding.UTF8;
            }

            public Encoding Encoding { get; private set; }

            public string this[string name]
            {
                get
                {
                    FormField field = Find(f => f.Name == name);
                    return field == null ? null : field.Value;
                }
                set
                {
                    FormField field = Find(f => f.Name == name);
                    if (field == null)
                        Add(new FormField(name, value));
                    else
                        field.Value = value;
                }
            }

            public void Add(string name, string value)
            {
                Add(new FormField(name, value));
            }

            public abstract string ContentType { get; }

            public abstract byte[] GetBody();

            public string GetText()
            {
                return string.Join("&", ConvertAll(f => HttpUtility.UrlEncode(f.Name, Encoding) + "=" + HttpUtility.UrlEncode(f.Value ?? "", Encoding)));
            }

            public string GetTraceText()
            {
                return string.Join("&", ConvertAll(f => f.Name + "=" + f.TraceValue));
            }
        }

        /// <summary>Form fields sent as application/x-www-form-urlencoded.</summary>
        public class UrlEncodedFormFields : FormFields
        {
            public UrlEncodedFormFields(Encoding encoding)
                : base(encoding)
            {
            }

            public override string ContentType
            {
                get { return "application/x-www-form-urlencoded"; }
            }

            public override byte[] GetBody()
            {
                return Encoding.ASCII.GetBytes(GetText());
            }
        }

        /// <summary>Form fields sent as multipart/form-data.</summary>
        public class MultiPartFormFields : FormFields
        {
            private readonly string boundary = "----FormBoundary" + Guid.NewGuid().ToString("N");

            public MultiPartFormFields(Encoding encoding)
                : base(encoding)
            {
            }

            public override string ContentType
            {
                get { return "multipart/form-data; boundary=" + boundary; }
            }

            public override byte[] GetBody()
            {
                StringBuilder body = new StringBuilder();
                foreach (FormField field in this)
                    body.Append("--").Append(boundary).Append("\r\nContent-Disposition: form-data; name=\"").Append(field.Name)
                        .Append("\"\r\n\r\n").Append(field.Value).Append("\r\n");
                body.Append("--").Append(boundary).Append("--\r\n");
                return Encoding.GetBytes(body.ToString());
            }
        }
    }

    /// <summary>Node look-ups that return null where the node to search in or the result is missing.</summary>
    public static class HtmlNodeExtensions
    {
        public static HtmlNode SafeSelectSingleNode(this HtmlDocument doc, string xpath)
        {
            return doc == null ? null : doc.DocumentNode.SafeSelectSingleNode(xpath);
        }

        /// <summary>Follows the XPaths one within the other from the document; null as soon as one finds nothing.</summary>
        public static HtmlNode SafeSelectSingleNode(this HtmlDocument doc, params string[] xpaths)
        {
            return HtmlWebScraper.SafeSelectSingleNode(doc == null ? null : doc.DocumentNode, xpaths);
        }

        /// <summary>A path that ends in an attribute ("//div[@id='menu']/@data-id") gives the attribute as a node that holds
        /// its value under its own name and as "value" (the parser keeps attribute names in lower case).</summary>
        public static HtmlNode SafeSelectSingleNode(this HtmlNode node, string xpath)
        {
            Match attribute = Regex.Match(xpath, @"^(.+)/@([\w-]+)$");
            if (node == null || !attribute.Success)
                return node == null ? null : node.SelectSingleNode(ClassSelector(xpath));
            string name = attribute.Groups[2].Value.ToLowerInvariant();
            HtmlNode owner = node.SelectSingleNode(attribute.Groups[1].Value + "[@" + name + "]");
            if (owner == null)
                return null;
            HtmlNode result = owner.OwnerDocument.CreateElement("attribute");
            result.SetAttributeValue(name, owner.GetAttributeValue(name, null));
            result.SetAttributeValue("value", owner.GetAttributeValue(name, null));
            return result;
        }

        /// <summary>A selector "tag.class1.class2" as the XPath of the first element below with those classes; any other path as it is.</summary>
        private static string ClassSelector(string xpath)
        {
            if (!Regex.IsMatch(xpath, @"^[a-z]+(\.[\w-]+)+$"))
                return xpath;
            string[] parts = xpath.Split('.');
            StringBuilder path = new StringBuilder(".//" + parts[0]);
            for (int i = 1; i < parts.Length; i++)
                path.Append("[contains(concat(' ', normalize-space(@class), ' '), ' " + parts[i] + " ')]");
            return path.ToString();
        }

        public static HtmlNodeCollection SafeSelectNodes(this HtmlDocument doc, string xpath)
        {
            return doc == null ? null : doc.DocumentNode.SafeSelectNodes(xpath);
        }

        public static HtmlNodeCollection SafeSelectNodes(this HtmlNode node, string xpath)
        {
            return node == null ? null : node.SelectNodes(xpath);
        }

        public static HtmlNode SafeGetElementById(this HtmlDocument doc, string id)
        {
            return doc == null ? null : doc.GetElementbyId(id);
        }
    }

    /// <summary>Writes name/value lines to a request's trace buffer.</summary>
    public static class CryptoTrace
    {
        /// <summary>Appends "name: value"; <paramref name="isContent"/> puts the value (text or bytes) on lines of its own.</summary>
        public static void AppendNameValueCrLf(StringBuilder buffer, string name, object value, bool isContent)
        {
            string text = value is byte[] ? Encoding.UTF8.GetString((byte[])value) : Convert.ToString(value, CultureInfo.InvariantCulture);
            buffer.Append(name).Append(':').Append(isContent ? "\r\n" : " ").Append(text).Append("\r\n");
        }

        /// <summary>Writes a line of site content (which may hold personal data) to the ticket's trace.</summary>
        public static void WriteEncryptedLine(BACTicket ticket, string line)
        {
            Write(ticket, line, BACMonitorTraceLevel.High);
        }

        public static void Write(BACTicket ticket, object log, BACMonitorTraceLevel level)
        {
            if (ticket != null)
                ticket.Trace(level, Convert.ToString(log, CultureInfo.InvariantCulture), "HTTP");
        }
    }
}
