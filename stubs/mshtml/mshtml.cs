// Stand-in for the HTML document object model of Internet Explorer (mshtml) as far as 088 names it: a document and
// a div element with the inline style that sizes the registration wizard. There is no Internet Explorer here.
namespace mshtml
{
    public interface HTMLDocument
    {
        string title { get; }
    }

    public interface IHTMLStyle
    {
        string width { get; }

        string height { get; }
    }

    public interface HTMLDivElement
    {
        string id { get; }

        IHTMLStyle style { get; }
    }
}
