/*
 * Turns a footnote's HTML into an XML element limited to a fixed set of tags, attributes and style
 * properties. ConvertHtmlToXElement runs the steps in order: parse via XmlHelper, add a title
 * under head, rename tags, strip disallowed attributes and style properties, then serialize. It
 * then cuts the markup of disallowed tags out of that text and parses the result again. Renaming
 * runs before the tag filter, so h1–h6, strong and em survive as p, b and i.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace EBalanceData.Common
{
    /// <summary>
    /// Used to convert html content to ebalance xml content
    /// </summary>
    public class Footnote
    {
        /// <summary>
        /// Source tag name to output tag name; matched on the local name only.
        /// </summary>
        private readonly Dictionary<string, string> _renameHtmlTags;
        /// <summary>
        /// For each tag, the only attributes it keeps; tags missing from this map lose every
        /// attribute.
        /// </summary>
        private readonly Dictionary<string, IList<string>> _allowHtmlTagsWithAttributes;
        /// <summary>
        /// For each attribute, the only style properties kept inside its value.
        /// </summary>
        private readonly Dictionary<string, IList<string>> _allowAttributesProperties;
        /// <summary>
        /// Tag names kept in the output; elements with any other name lose their own tags but keep
        /// their text and children.
        /// </summary>
        private readonly IList<string> _allowHtmlTags;

        public Footnote()
        {
            _renameHtmlTags = new Dictionary<string, string>();
            _renameHtmlTags["strong"] = "b";
            _renameHtmlTags["em"] = "i";
            //EBalance doesn't accept h1-h6
            _renameHtmlTags["h1"] = "p";
            _renameHtmlTags["h2"] = "p";
            _renameHtmlTags["h3"] = "p";
            _renameHtmlTags["h4"] = "p";
            _renameHtmlTags["h5"] = "p";
            _renameHtmlTags["h6"] = "p";

            //Add some allowed attributes for some HTML tags.
            _allowHtmlTagsWithAttributes = new Dictionary<string, IList<string>>();
            _allowHtmlTagsWithAttributes["p"] = new List<string> {"style"};
            _allowHtmlTagsWithAttributes["ul"] = new List<string> {"style"};
            _allowHtmlTagsWithAttributes["li"] = new List<string> {"style"};
            _allowHtmlTagsWithAttributes["ol"] = new List<string> {"style"};
            _allowHtmlTagsWithAttributes["td"] = new List<string> {"colspan", "rowspan"};

            _allowAttributesProperties = new Dictionary<string, IList<string>>();
            _allowAttributesProperties["style"] = new List<string> {"text-align", "list-style-type", "font-style"};
            //All other tags will be eliminated.
            _allowHtmlTags = new List<string>
            {
                "html",
                "head",
                "title",
                "body",
                "p",
                "b",
                "i",
                "u",
                "ul",
                "ol",
                "li",
                "table",
                "caption",
                "th",
                "tr",
                "td"
            };
        }

        public XElement ConvertHtmlToXElement(string htmlContent)
        {
            XElement footnoteElement = CreateXElement(htmlContent);
            SetTitleToFooter(footnoteElement);
            RenameHtmlTags(footnoteElement);
            RemoveAttributesFromHtmlTags(footnoteElement);
            // RemoveAttributesFromHtmlTags must run before this step, because the textual removal
            // matches only start tags that carry no attributes. Every disallowed tag is absent
            // from the per-tag attribute map, so it has been stripped to that form.
            return CreateXElement(RemoveNotAllowHtmlTags(footnoteElement));
        }

        private static XElement CreateXElement(string htmlContent)
        {
            return XmlHelper.HtmlToXml(htmlContent).Root;
        }

        private static void SetTitleToFooter(XElement footnoteElement)
        {
            XElement headElement = XmlHelper.GetElement(footnoteElement, "head");
            // The title is added only when GetElement returns an element; title is on the allowed
            // list, so it survives the later filter.
            if (headElement != null)
            {
                headElement.Add(new XElement("title", "Sonder-/Ergänzungsbilanzen Fussnote"));
            }
        }

        private void RenameHtmlTags(XElement element)
        {
            if (element != null)
            {
                foreach (XElement descendant in element.Descendants())
                {
                    if (_renameHtmlTags.ContainsKey(descendant.Name.LocalName))
                    {
                        // Assigning a string gives the element a name with no namespace; for
                        // example strong becomes b and h2 becomes p.
                        descendant.Name = _renameHtmlTags[descendant.Name.LocalName];
                    }
                }
            }
        }

        /// <summary>
        /// Remove attributes from HTML tags that are not allowed of the EBalance specification
        /// </summary>
        /// <param name="element"> footnote </param>
        private void RemoveAttributesFromHtmlTags(XElement element)
        {
            if (element != null)
            {
                foreach (XElement descendant in element.Descendants())
                {
                    // For example a td keeps colspan and rowspan, and a p keeps only style.
                    if (_allowHtmlTagsWithAttributes.ContainsKey(descendant.Name.LocalName))
                    {
                        RemoveNotAllowAttribute(descendant);
                        continue;
                    }

                    /* Remove attributes from all other tags that are not part of the "_allowHtmlTagsWithAttributes" list */
                    descendant.RemoveAttributes();
                }
            }
        }

        private void RemoveNotAllowAttribute(XElement descendant)
        {
            IList<string> allowedAttributes = _allowHtmlTagsWithAttributes[descendant.Name.LocalName];
            IList<XAttribute> attributesToRemove = new List<XAttribute>();
            // ToList takes a snapshot, and removals are collected and done after the loop, so the
            // attribute sequence is not changed while it is being read.
            foreach (XAttribute attribute in descendant.Attributes().ToList())
            {
                if (allowedAttributes.Contains(attribute.Name.LocalName))
                {
                    // A kept attribute is then filtered property by property; style "text-align:
                    // center; color: red" becomes "text-align : center; ".
                    RemoveNotAllowAttributesProperties(attribute);
                }
                else
                {
                    attributesToRemove.Add(attribute);
                }
            }

            foreach (XAttribute attribute in attributesToRemove)
            {
                attribute.Remove();
            }
        }

        private void RemoveNotAllowAttributesProperties(XAttribute attribute)
        {
            Dictionary<string, string> propertiesKeyValue = GetAttributePropertyKeyValue(attribute.Value);
            IList<string> propertiesToRemove = GetAttributePropertiesToRemove(attribute, propertiesKeyValue);
            // The value is rewritten only when some property was dropped, so an attribute holding
            // only allowed properties keeps its original text.
            if (propertiesToRemove.Count > 0)
            {
                foreach (string propertyName in propertiesToRemove)
                {
                    propertiesKeyValue.Remove(propertyName);
                }
                SetAttributeValues(attribute, propertiesKeyValue);
            }
        }

        private static Dictionary<string, string> GetAttributePropertyKeyValue(string attributValue)
        {
            var propertiesKeyValue = new Dictionary<string, string>();
            // Parts with other than exactly one colon are skipped, such as the empty segment after
            // a trailing semicolon or a value containing a colon, and they are lost if the
            // attribute is rewritten. A later duplicate name overwrites an earlier one.
            foreach (string part in attributValue.Split(';'))
            {
                string[] pair = part.Split(':');
                if (pair.Length == 2)
                {
                    propertiesKeyValue[pair[0].Trim()] = pair[1].Trim();
                }
            }
            return propertiesKeyValue;
        }

        private IList<string> GetAttributePropertiesToRemove(XAttribute attribute, Dictionary<string, string> propertiesKeyValue)
        {
            IList<string> propertiesToRemove = new List<string>();
            foreach (KeyValuePair<string, string> keyValue in propertiesKeyValue)
            {
                // An attribute with no entry in the property map, such as colspan, loses no
                // properties.
                if (_allowAttributesProperties.ContainsKey(attribute.Name.LocalName) &&
                    !_allowAttributesProperties[attribute.Name.LocalName].Contains(keyValue.Key))
                {
                    propertiesToRemove.Add(keyValue.Key);
                }
            }
            return propertiesToRemove;
        }

        private static void SetAttributeValues(XAttribute attribute, Dictionary<string, string> propertiesKeyValue)
        {
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, string> keyValue in propertiesKeyValue)
            {
                // Each remaining pair is written as "key : value; " in dictionary order.
                sb.Append(string.Format(CultureInfo.CurrentCulture, "{0} : {1}; ", keyValue.Key, keyValue.Value));
            }
            // If every property was dropped, the whole attribute is removed rather than left
            // empty.
            if (string.IsNullOrEmpty(sb.ToString()))
            {
                attribute.Remove();
            }
            else
            {
                attribute.SetValue(sb.ToString());
            }
        }

        /// <summary>
        /// Remove not allowed HTML tags of the EBalance specification from the footnote. Attributes become not removed.
        /// Htmlparser cannot remove HTML-header-tags (h1-h6). These tags remains disturbing with correct XML
        /// convertion; therefore they become removed manually
        /// </summary>
        /// <param name="rootElement">footnote</param>
        /// <returns>footnote without not EBalance conform HTML tags</returns>
        private string RemoveNotAllowHtmlTags(XElement rootElement)
        {
            // Names come from all descendants, may repeat, and never include the root element
            // itself.
            IList<string> notAllowHtmlTags = GetNotAllowHtmlTags(rootElement);
            string htmlResult = rootElement.ToString();
            foreach (string notAllowedTag in notAllowHtmlTags)
            {
                // Only the exact forms "<name>", "</name>" and "<name />" are removed, so an
                // element's content stays in place; "<span>text</span>" becomes "text".
                htmlResult = htmlResult.Replace("<" + notAllowedTag + ">", "").Replace("</" + notAllowedTag + ">", "").Replace("<" + notAllowedTag + " />", "");
            }
            return htmlResult;
        }

        private IList<string> GetNotAllowHtmlTags(XElement element)
        {
            var removedTags = new List<string>();
            if (element != null)
            {
                removedTags = element.Descendants().Where(e => !_allowHtmlTags.Contains(e.Name.LocalName)).Select(
                    e =>
                        e.Name.LocalName).ToList();
            }
            return removedTags;
        }
    }
}
