// Stand-in for the HTML document object model of Internet Explorer (mshtml) as far as 088 names it: the document of a
// loaded page, its elements by id (a div element with the inline style that sizes the registration wizard) and the
// click of an element, over HtmlAgilityPack's parse of the page. There is no Internet Explorer and no script engine here:
// a click follows a link's href or posts the form of a submit button (its fields' values, which setAttribute sets as
// typing would), nothing else.
using System;
using System.Linq;
using HtmlAgilityPack;

namespace mshtml
{
    public interface HTMLDocument
    {
        string title { get; }

        IHTMLElement getElementById(string v);
    }

    public interface IHTMLStyle
    {
        string width { get; }

        string height { get; }
    }

    public interface IHTMLElement
    {
        string id { get; }

        IHTMLStyle style { get; }

        void click();

        void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1);
    }

    public interface HTMLDivElement : IHTMLElement
    {
    }

    /// <summary>
    /// The document of a page loaded from <c>url</c>; a followed link goes to <c>navigate</c>.
    /// </summary>
    public class HTMLDocumentClass : HTMLDocument
    {
        private readonly HtmlDocument _document = new HtmlDocument();
        private readonly string _url;
        private readonly Action<string> _navigate;
        private readonly Action<string, byte[]> _post;

        public HTMLDocumentClass(string html, string url, Action<string> navigate, Action<string, byte[]> post = null)
        {
            _document.LoadHtml(html);
            _url = url;
            _navigate = navigate;
            _post = post;
        }

        public string title
        {
            get
            {
                HtmlNode title = _document.DocumentNode.SelectSingleNode("//title");
                return title == null ? string.Empty : HtmlEntity.DeEntitize(title.InnerText).Trim();
            }
        }

        public IHTMLElement getElementById(string v)
        {
            HtmlNode node = _document.DocumentNode.Descendants().FirstOrDefault(n => n.Id == v);
            if (node == null)
            {
                return null;
            }
            return node.Name == "div" ? new HTMLDivElementClass(this, node) : new HTMLElementClass(this, node);
        }

        internal void Follow(string href)
        {
            _navigate(new Uri(new Uri(_url), href).ToString());
        }

        internal void Submit(HtmlNode form)
        {
            string data = string.Join("&", form.Descendants().Where(n => (n.Name == "input" || n.Name == "textarea") && n.GetAttributeValue("name", null) != null
                    && n.GetAttributeValue("type", "text") != "submit" && (n.GetAttributeValue("type", "text") != "checkbox" || n.Attributes["checked"] != null))
                .Select(n => Uri.EscapeDataString(n.GetAttributeValue("name", "")) + "=" + Uri.EscapeDataString(HtmlEntity.DeEntitize(n.GetAttributeValue("value", "")))));
            string action = new Uri(new Uri(_url), HtmlEntity.DeEntitize(form.GetAttributeValue("action", _url))).ToString();
            if (form.GetAttributeValue("method", "get").Equals("post", StringComparison.OrdinalIgnoreCase) && _post != null)
                _post(action, System.Text.Encoding.UTF8.GetBytes(data));
            else
                _navigate(action.Split('?')[0] + "?" + data);
        }
    }

    public class HTMLElementClass : IHTMLElement, IHTMLStyle
    {
        private readonly HTMLDocumentClass _document;
        private readonly HtmlNode _node;

        internal HTMLElementClass(HTMLDocumentClass document, HtmlNode node)
        {
            _document = document;
            _node = node;
        }

        public string id { get { return _node.Id; } }

        public IHTMLStyle style { get { return this; } }

        string IHTMLStyle.width { get { return Style("width"); } }

        string IHTMLStyle.height { get { return Style("height"); } }

        /// <summary>
        /// Clicks the element: a link is followed, a submit button sends its form.
        /// </summary>
        public void click()
        {
            string href = _node.GetAttributeValue("href", null);
            if (_node.Name == "a" && href != null)
            {
                _document.Follow(HtmlEntity.DeEntitize(href));
            }
            HtmlNode form = _node.Ancestors("form").FirstOrDefault();
            if (form != null && (_node.Name == "button" || _node.GetAttributeValue("type", "") == "submit"))
            {
                _document.Submit(form);
            }
        }

        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1)
        {
            _node.SetAttributeValue(strAttributeName, Convert.ToString(AttributeValue));
        }

        /// <summary>
        /// A property of the inline style ("width:600px;height:400px"), or null.
        /// </summary>
        private string Style(string name)
        {
            return _node.GetAttributeValue("style", string.Empty).Split(';').Select(p => p.Split(new[] { ':' }, 2))
                .Where(p => p.Length == 2 && p[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
                .Select(p => p[1].Trim()).LastOrDefault();
        }
    }

    public class HTMLDivElementClass : HTMLElementClass, HTMLDivElement
    {
        internal HTMLDivElementClass(HTMLDocumentClass document, HtmlNode node) : base(document, node)
        {
        }
    }
}
