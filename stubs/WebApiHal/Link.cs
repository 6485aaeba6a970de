// Stand-in for WebApi.Hal (not served): a link relation with an href that may be a URI template
// ("http://host/companies/{id}").
using System.Linq;
using System.Reflection;

namespace WebApi.Hal
{
    public class Link
    {
        public Link()
        {
        }

        public Link(string rel, string href)
        {
            Rel = rel;
            Href = href;
        }

        public string Rel { get; set; }

        public string Href { get; set; }

        /// <summary>
        /// A link with the template's {name} parts replaced by the same-named properties of the
        /// given objects (e.g. new { id = 5 }).
        /// </summary>
        public Link CreateLink(params object[] parameters)
        {
            string href = Href;
            foreach (object parameter in parameters.Where(p => p != null))
            {
                foreach (PropertyInfo property in parameter.GetType().GetProperties())
                {
                    href = href.Replace("{" + property.Name + "}", System.Convert.ToString(property.GetValue(parameter, null)));
                }
            }
            return new Link(Rel, href);
        }
    }
}
