/*
 * Holds three free texts for a statement of changes: tax balance, trade balance and their
 * difference, each tagged with a taxonomy id. Texts arrive either as Value elements whose TaxType
 * attribute names the id or as an id-to-text dictionary, and both paths set the property whose Id
 * attribute matches. GetValuesAsXml writes the non-null texts in the same Value and TaxType shape
 * that the XML SetValues reads.
 */
namespace EBalanceData.Model
{
    using EBalanceData.Common;
    using EBalanceData.Interfaces;
    using EBalanceData.Model.Enums;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Xml.Linq;

    [DataContract]
    [Id("de-gaap-ci_dim_taxTrans")]
    public class StatementOfChangesText : IStatement
    {
        [DataMember]
        [Id("de-gaap-ci_dim_taxBal")]
        public string TaxText { get; set; }

        [DataMember]
        [Id("de-gaap-ci_dim_comBal")]
        public string TradeText { get; set; }

        [DataMember]
        [Id("de-gaap-ci_dim_diffComToTaxBal")]
        public string DifferenceTradeToTaxText { get; set; }
        public void SetValues(XElement values)
        {
            if (values != null)
            {
                // Descendants finds Value elements at any depth, and each element's inner text
                // becomes the property value.
                IEnumerable<XElement> valueElements = values.Descendants("Value");
                foreach (var value in valueElements)
                {
                    var id = XmlHelper.GetAttributeValue(value, "TaxType");
                    var text = value.Value;
                    this.SetPropertyValueByIdAttribute(id, text);
                }
            }
        }

        /// <summary>
        /// Each dictionary key is treated as a taxonomy id, exactly like the TaxType attribute in
        /// the XML overload.
        /// </summary>
        public void SetValues(Dictionary<string, string> values)
        {
            if (values != null)
            {
                foreach (var value in values)
                {
                    var id = value.Key;
                    var text = value.Value;
                    this.SetPropertyValueByIdAttribute(id, text);
                }
            }
        }

        public XElement GetValuesAsXml()
        {
            // The overloads chain down to the three-argument version, which builds the XML.
            return this.GetValuesAsXml(AccountingType.None);
        }

        public XElement GetValuesAsXml(AccountingType accountingType)
        {
            return GetValuesAsXml(accountingType, false);
        }

        public XElement GetValuesAsXml(AccountingType accountingType, bool includeTaxValue)
        {
            XElement root = new XElement("Values");

            // Only texts that are not null are written, so an unset property produces no Value
            // element.
            var properties = this.GetPropertiesNotNull<string>();
            foreach (var property in properties)
            {
                XElement value = new XElement("Value");
                value.Value = this.GetPropertyValue<string>(property.Name).ToString(CultureInfo.InvariantCulture);
                value.Add(new XAttribute("TaxType", property.GetId()));
                root.Add(value);
            }

            return root;
        }

        /// <summary>
        /// Empty strings count as missing, so an object whose texts are all empty returns false.
        /// </summary>
        public bool HasValue()
        {
            return !string.IsNullOrEmpty(this.TaxText)
                    || !string.IsNullOrEmpty(this.TradeText)
                    || !string.IsNullOrEmpty(this.DifferenceTradeToTaxText);
        }
    }
}
