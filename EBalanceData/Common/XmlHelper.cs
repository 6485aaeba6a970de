/*
 * Extension helpers over LINQ to XML that find elements, read attributes and element text as typed
 * values, and convert between text and XDocument. Lookups search Descendants at any depth and
 * return null or an empty list for a null container instead of throwing. Attribute readers all
 * start from GetAttributeValue's trimmed string, which is empty when the element or attribute is
 * missing, then parse under InvariantCulture and fall back to false, 0 or null. HtmlToXml escapes
 * four XML entities, HTML-decodes the rest and parses the result, turning XmlException into
 * CriticalException.
 */
namespace EBalanceData.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Xml;
    using System.Xml.Linq;

    public static class XmlHelper
    {
        #region Xml

        /// <summary>
        /// Returns the first descendant in document order with this name whose attribute equals
        /// attributeValue exactly: ordinal, case-sensitive and untrimmed, unlike GetAttributeValue.
        /// Gives null on no match or a null document.
        /// </summary>
        public static XElement GetElement(this XDocument document, string elementName, string attributeName, string attributeValue)
        {
            if (document != null)
            {
                return document.Descendants(elementName).FirstOrDefault(e =>
                                                                        {
                                                                            var attr = e.Attribute(attributeName);
                                                                            return attr != null && attr.Value == attributeValue;
                                                                        });
            }

            return null;
        }

        /// <summary>
        /// The element name is qualified by elementNamespace but the attribute name is not, so an
        /// attribute in a namespace is never matched.
        /// </summary>
        public static XElement GetElement(this XDocument document, XNamespace elementNamespace, string elementName, string attributeName, string attributeValue)
        {
            if (document != null)
            {
                return document.Descendants(elementNamespace + elementName).FirstOrDefault(e =>
                                                                                           {
                                                                                               var attr = e.Attribute(attributeName);
                                                                                               return attr != null && attr.Value == attributeValue;
                                                                                           });
            }

            return null;
        }

        /// <summary>
        /// Descendants excludes the container itself, so an XElement passed here is never returned
        /// even if it matches.
        /// </summary>
        public static XElement GetElement(this XContainer container, string elementName, string attributeName, string attributeValue)
        {
            if (container != null)
            {
                return container.Descendants(elementName).FirstOrDefault(e =>
                                                                         {
                                                                             var attr = e.Attribute(attributeName);
                                                                             return attr != null && attr.Value == attributeValue;
                                                                         });
            }

            return null;
        }

        /// <summary>
        /// Returns a materialized list, or a new empty one for a null container, never null, so
        /// callers can iterate without a check.
        /// </summary>
        public static IList<XElement> GetElements(this XContainer container, string elementName)
        {
            if (container != null)
            {
                return container.Descendants(elementName).ToList();
            }

            return new List<XElement>();
        }

        public static IList<XElement> GetElements(this XContainer container, string elementName, string attributeName, string attributeValue)
        {
            if (container != null)
            {
                return container.Descendants(elementName).Where(e =>
                                                                {
                                                                    var attr = e.Attribute(attributeName);
                                                                    return attr != null && attr.Value == attributeValue;
                                                                }).ToList();
            }

            return new List<XElement>();
        }

        public static XElement GetElement(this XContainer container, string elementName)
        {
            if (container != null)
            {
                return container.Descendants(elementName).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// A missing element or attribute yields an empty string, so an absent attribute cannot be
        /// told from an empty or all-blank one.
        /// </summary>
        public static string GetAttributeValue(this XElement element, XNamespace elementNamespace, string attributeName)
        {
            var result = string.Empty;

            if (element != null)
            {
                var attr = element.Attribute(elementNamespace + attributeName);
                if (attr != null)
                {
                    result = attr.Value;
                }
            }

            // Wird in allen Aufrufen getrimmt
            return result.Trim();
        }

        public static string GetAttributeValue(this XElement element, string attributeName)
        {
            var result = string.Empty;

            if (element != null)
            {
                var attr = element.Attribute(attributeName);
                if (attr != null)
                {
                    result = attr.Value;
                }
            }

            // Wird in allen Aufrufen getrimmt
            return result.Trim();
        }

        /// <summary>
        /// True only for bool.TrueString ignoring case: " true " and "TRUE" give true, while "1",
        /// "yes", blank or missing give false.
        /// </summary>
        public static bool GetAttributeValueAsBool(this XElement element, string attributeName)
        {
            return bool.TrueString.Equals(GetAttributeValue(element, attributeName), StringComparison.OrdinalIgnoreCase);
        }

        public static bool GetAttributeValueAsBool(this XElement element, XNamespace elementNamespace, string attributeName)
        {
            return bool.TrueString.Equals(GetAttributeValue(element, elementNamespace, attributeName), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Missing or blank gives null, "true" in any case gives true, and any other text such as
        /// "1" gives false.
        /// </summary>
        public static bool? GetAttributeValueAsNullableBool(this XElement element, string attributeName)
        {
            var attributeValue = GetAttributeValue(element, attributeName);
            if (string.IsNullOrEmpty(attributeValue))
            {
                return null;
            }

            return bool.TrueString.Equals(attributeValue, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// NumberStyles.Integer allows a sign and surrounding whitespace but no separators.
        /// "1,000", "12.5" and "3000000000" (past Int32 range) give 0, as does a missing attribute.
        /// </summary>
        public static int GetAttributeValueAsInt(this XElement element, string attributeName)
        {
            if (!int.TryParse(GetAttributeValue(element, attributeName), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Gibt den Wert des Attributs als decimal zurück.
        /// Die Standard-Einstellungen erlauben Dezimalpunkt und Exponenten.
        /// </summary>
        public static decimal GetAttributeValueAsDecimal(this XElement element, string attributeName)
        {
            // With InvariantCulture the dot is the decimal separator: "1.5E2" gives 150, while
            // "1,5" gives 0 because NumberStyles.Float accepts no thousands separator.
            if (!decimal.TryParse(GetAttributeValue(element, attributeName), NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Failure gives null rather than 0, so a missing, blank or unparsable attribute stays
        /// distinct from a stored zero.
        /// </summary>
        public static decimal? GetAttributeValueAsNullableDecimal(this XElement element, string attributeName)
        {
            if (element == null)
            {
                return null;
            }

            if (!decimal.TryParse(GetAttributeValue(element, attributeName), NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                return null;
            }

            return result;
        }

        public static int GetElementValueAsInt(this XElement element)
        {
            if (element == null)
            {
                return 0;
            }

            // element.Value joins the text of all descendants, so <a><b>1</b><c>2</c></a> reads as
            // 12. Anything unparsable, or a null element, gives 0.
            if (!int.TryParse(element.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
            {
                return 0;
            }

            return result;
        }

        public static decimal? GetElementValueAsNullableDecimal(this XElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (!decimal.TryParse(element.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// A missing or blank attribute gives null without parsing. Otherwise DateTime.Parse uses a
        /// culture-independent format info with only the caller's short date pattern and separator
        /// set.
        /// </summary>
        public static DateTime? GetAttributeValueAsDateTime(this XElement element, string attributeName, string shortDatePattern, string dateSeparator)
        {
            DateTime? result = null;

            var valueStr = GetAttributeValue(element, attributeName);
            if (!string.IsNullOrEmpty(valueStr))
            {
                try
                {
                    result = DateTime.Parse(valueStr, new DateTimeFormatInfo { ShortDatePattern = shortDatePattern, DateSeparator = dateSeparator });
                }
                catch (FormatException)
                {
                    // Only FormatException maps to null; other exceptions from Parse or from the
                    // format setup reach the caller.
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// T is unconstrained and the result is typed Enum, so callers cast it. An absent attribute
        /// passes an empty string to the lookup.
        /// </summary>
        public static Enum GetAttributeValueAsEnum<T>(this XElement element, string attributeName)
        {
            return EnumHelper.GetEnumFromDescription<T>(GetAttributeValue(element, attributeName));
        }

        public static Enum GetEnumFromElementName<T>(this XElement element)
        {
            // LocalName ignores the element's namespace; a null element passes an empty string.
            return EnumHelper.GetEnumFromDescription<T>(element?.Name.LocalName ?? "");
        }

        public static Enum GetEnumFromId<T>(this XElement element, string attributeName)
        {
            return EnumHelper.GetEnumFromId<T>(GetAttributeValue(element, attributeName));
        }

        /// <summary>
        /// Null or empty input gives null. Otherwise the decoded text must be a well-formed XML
        /// document with one root, or XDocument.Load throws.
        /// </summary>
        public static XDocument HtmlToXml(string htmlContent)
        {
            XDocument result = null;

            if (!string.IsNullOrEmpty(htmlContent))
            {

                try
                {
                    // Escaping must happen before HtmlDecode. It keeps the entities for &, <, > and "
                    // as entities after decoding, so they stay text and do not turn into markup.
                    ReplaceXmlSpecialChar(ref htmlContent);
                    // DtdProcessing.Parse reads a DOCTYPE instead of rejecting it. The null
                    // XmlResolver fetches no external DTD or entity. IgnoreWhitespace drops
                    // whitespace-only text, and entity expansion past 10,000,000 characters throws
                    // XmlException.
                    var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, IgnoreWhitespace = true, MaxCharactersFromEntities = 10000000 };
                    // HtmlDecode turns named HTML entities such as "&auml;" into characters like
                    // "ä", which the XML parser could not resolve as entities.
                    using (var reader = XmlReader.Create(new StringReader(WebUtility.HtmlDecode(htmlContent)), settings))
                    {
                        result = XDocument.Load(reader);
                    }
                }
                catch (XmlException e)
                {
                    // The error is rethrown as CriticalException, carrying the XmlException's
                    // message and its inner exception.
                    throw new CriticalException(e.Message, e.InnerException);
                }
            }

            return result;
        }
        private static void ReplaceXmlSpecialChar(ref string htmlContent)
        {
            // Each "&amp;" becomes "&amp;amp;", which HtmlDecode turns back into "&amp;". "&amp;"
            // must be replaced first, or the output of the following replacements would be escaped
            // a second time.
            htmlContent = htmlContent.Replace("&amp;", "&amp;amp;");
            // Trace: "a &lt; b" becomes "a &amp;lt; b", decodes to "a &lt; b", and parses as the
            // text "a < b" rather than as the start of a tag.
            htmlContent = htmlContent.Replace("&lt;", "&amp;lt;");
            htmlContent = htmlContent.Replace("&gt;", "&amp;gt;");
            htmlContent = htmlContent.Replace("&quot;", "&amp;quot;");
        }

        /// <summary>
        /// XDocument.ToString indents and omits the XML declaration. No HTML conversion happens,
        /// and a null document gives an empty string.
        /// </summary>
        public static string XmlToHtml(this XDocument document)
        {
            var result = string.Empty;
            if (document != null)
            {
                try
                {
                    result = document.ToString();
                }
                catch (XmlException e)
                {
                    throw new CriticalException(e.Message, e.InnerException);
                }
            }

            return result;
        }

        /// <summary>
        /// Renames the element and, recursing through Elements(), every descendant element to ns
        /// plus its local name; attributes are untouched. Passing XNamespace.None strips
        /// namespaces, and a null element or ns does nothing.
        /// </summary>
        public static void SetNamespaceToElements(this XElement element, XNamespace ns)
        {
            if (element == null || ns == null)
            {
                return;
            }

            element.Name = ns + element.Name.LocalName;

            foreach (var el in element.Elements())
            {
                SetNamespaceToElements(el, ns);
            }
        }
        #endregion
    }
}
