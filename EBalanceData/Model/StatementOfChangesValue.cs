/*
 * Holds one statement-of-changes amount as three nullable decimals (tax, trade, and the
 * trade-to-tax difference), each tagged with a taxonomy id through an Id attribute. Values come in
 * through SetValues, either from XML "Value" elements or from a dictionary, and both are keyed by
 * those ids. Values go out through GetValuesAsXml, where the AccountingType picks the properties
 * to write. The operators build new instances field by field and treat a null operand as absent.
 * CompareTo orders instances by their combined total, while Equals and GetHashCode compare each
 * field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Interfaces;
using EBalanceData.Model.Enums;

namespace EBalanceData.Model
{
    /// <summary>
    /// Under DataContract only the three DataMember properties are serialized. The Id strings on
    /// the properties are the keys that SetValues reads and GetValuesAsXml writes.
    /// </summary>
    [DataContractAttribute]
    [Id("de-gaap-ci_dim_taxTrans")]
    public class StatementOfChangesValue : IStatement, IComparable<StatementOfChangesValue>
    {
        /// <summary>
        /// This id string is also hard-coded in GetReportProperties and in the includeTaxValue
        /// branch, so changing it here means changing it there too. The same holds for the other
        /// two ids.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_dim_taxBal")]
        public decimal? TaxValue { get; set; }

        [DataMember]
        [Id("de-gaap-ci_dim_comBal")]
        public decimal? TradeValue { get; set; }

        [DataMember]
        [Id("de-gaap-ci_dim_diffComToTaxBal")]
        public decimal? DifferenceTradeToTaxValue { get; set; }

        /// <summary>
        /// Descendants matches "Value" elements at any depth, not only direct children. Each
        /// element's TaxType attribute selects the property, so a later element with the same
        /// TaxType is applied after an earlier one. A null element does nothing. The input shape is
        /// the one GetValuesAsXml writes.
        /// </summary>
        public void SetValues(XElement values)
        {
            if (values != null)
            {
                foreach (var valueElement in values.Descendants("Value"))
                {
                    var taxType = valueElement.GetAttributeValue("TaxType");
                    var taxValue = valueElement.GetElementValueAsNullableDecimal();
                    this.SetPropertyValueByIdAttribute(taxType, taxValue);
                }
            }
        }

        /// <summary>
        /// Keys must be the Id strings, not property names. Null values are passed on as they are,
        /// and a null dictionary is ignored.
        /// </summary>
        public void SetValues(Dictionary<string, decimal?> values)
        {
            if(values != null)
            {
                foreach (var value in values)
                {
                    this.SetPropertyValueByIdAttribute(value.Key, value.Value);
                }
            }
        }

        /// <summary>
        /// AccountingType.None sends GetReportProperties into its fallback branch.
        /// </summary>
        public XElement GetValuesAsXml()
        {
            return GetValuesAsXml(AccountingType.None);
        }

        /// <summary>
        /// Only non-null values become elements, so an unset field leaves no trace. For example,
        /// Trade with TradeValue 100 and a null difference yields one element: TaxType
        /// de-gaap-ci_dim_comBal with text "100". The invariant culture keeps "." as the decimal
        /// separator whatever the thread culture is.
        /// </summary>
        public XElement GetValuesAsXml(AccountingType accountingType)
        {
            var values = new XElement("Values");
            foreach (PropertyInfo prop in GetReportProperties(accountingType))
            {
                var value = new XElement("Value");
                var taxValue = this.GetPropertyValue<decimal?>(prop.Name);
                if (taxValue != null)
                {
                    value.Value = taxValue.Value.ToString(CultureInfo.InvariantCulture);
                    value.Add(new XAttribute("TaxType", prop.GetId()));
                    values.Add(value);
                }
            }

            return values;
        }

        /// <summary>
        /// Unlike the overload above, this writes an element for every selected property even when
        /// it is null, with empty text. The extra element is added only for Trade, so
        /// includeTaxValue has no effect for Tax or None.
        /// </summary>
        public XElement GetValuesAsXml(AccountingType accountingType, bool includeTaxValue)
        {
            var values = new XElement("Values");
            foreach (PropertyInfo prop in GetReportProperties(accountingType))
            {
                var value = new XElement("Value");
                var taxValue = this.GetPropertyValue<decimal?>(prop.Name);
                value.Value = taxValue != null ? taxValue.Value.ToString(CultureInfo.InvariantCulture) : "";
                value.Add(new XAttribute("TaxType", prop.GetId()));
                values.Add(value);
            }

            // when calculating difference between tax and trade there is a Recalculation of tax
            // the according ebilanz mapping includes the taxValue as addendum of private/reinvest statement of changes 
            if (accountingType == AccountingType.Trade)
            {
                if (includeTaxValue)
                {
                    // The added taxBal element holds TradeValue combined with
                    // DifferenceTradeToTaxValue via Add, not the stored TaxValue.
                    var incTaxValue = TradeValue.Add(DifferenceTradeToTaxValue);
                    var value = new XElement("Value");
                    value.Value = incTaxValue != null ? incTaxValue.Value.ToString(CultureInfo.InvariantCulture) : "";
                    value.Add(new XAttribute("TaxType", "de-gaap-ci_dim_taxBal"));
                    values.Add(value);
                }
            }
            
            return values;
        }

        /// <summary>
        /// Tax selects only the tax property. Trade selects the trade property and then the
        /// difference, and that order fixes the element order in the XML. Any other type falls back
        /// to GetPropertiesNotNull&lt;decimal?&gt;.
        /// </summary>
        private IList<PropertyInfo> GetReportProperties(AccountingType accountingType)
        {
            IList<PropertyInfo> props = new List<PropertyInfo>();
            if (accountingType == AccountingType.Tax)
            {
                props.Add(this.GetPropertyByIdAttribute("de-gaap-ci_dim_taxBal"));
            }
            else if (accountingType == AccountingType.Trade)
            {
                props.Add(this.GetPropertyByIdAttribute("de-gaap-ci_dim_comBal"));
                props.Add(this.GetPropertyByIdAttribute("de-gaap-ci_dim_diffComToTaxBal"));
            }
            else
            {
                props = this.GetPropertiesNotNull<decimal?>().ToList();
            }

            return props;
        }
        
        /// <summary>
        /// Zero counts as a value; only null fields are treated as missing.
        /// </summary>
        public bool HasValue()
        {
            return TaxValue != null || TradeValue != null || DifferenceTradeToTaxValue != null;
        }

        /// <summary>
        /// When both operands exist, each field is combined with Add. When only one exists, the
        /// result is a copy of it, and two nulls give null. A non-null result is always a new
        /// instance, so changing it never changes an operand.
        /// </summary>
        public static StatementOfChangesValue operator +(StatementOfChangesValue operand1, StatementOfChangesValue operand2)
        {
            if (operand1 != null && operand2 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand1.TaxValue.Add(operand2.TaxValue),
                    TradeValue = operand1.TradeValue.Add(operand2.TradeValue),
                    DifferenceTradeToTaxValue = operand1.DifferenceTradeToTaxValue.Add(operand2.DifferenceTradeToTaxValue),
                };
            }

            if (operand1 == null && operand2 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand2.TaxValue,
                    TradeValue = operand2.TradeValue,
                    DifferenceTradeToTaxValue = operand2.DifferenceTradeToTaxValue,
                };
            }

            if (operand1 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand1.TaxValue,
                    TradeValue = operand1.TradeValue,
                    DifferenceTradeToTaxValue = operand1.DifferenceTradeToTaxValue,
                };
            }

            return null;
        }

        public static StatementOfChangesValue operator -(StatementOfChangesValue operand1, StatementOfChangesValue operand2)
        {
            if (operand1 != null && operand2 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand1.TaxValue.Subtract(operand2.TaxValue),
                    TradeValue = operand1.TradeValue.Subtract(operand2.TradeValue),
                    DifferenceTradeToTaxValue = operand1.DifferenceTradeToTaxValue.Subtract(operand2.DifferenceTradeToTaxValue),
                };
            }

            // Each non-null field of operand2 is negated and nulls stay null. For example, null
            // minus {Tax 5, Trade null} gives {Tax -5, Trade null}.
            if (operand1 == null && operand2 != null)
            {
                var result = new StatementOfChangesValue();

                // Since the operand 1 is not there, the second operand becomes subtracted from nothing:
                result.TaxValue = operand2.TaxValue == null ? null as decimal? : -operand2.TaxValue.GetValueOrDefault();
                result.TradeValue = operand2.TradeValue == null ? null as decimal? : -operand2.TradeValue.GetValueOrDefault();
                result.DifferenceTradeToTaxValue = operand2.DifferenceTradeToTaxValue == null ? null as decimal? : -operand2.DifferenceTradeToTaxValue.GetValueOrDefault();
                return result;
            }

            // Reached only when operand2 is null, so operand1 is copied unchanged.
            if (operand1 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand1.TaxValue,
                    TradeValue = operand1.TradeValue,
                    DifferenceTradeToTaxValue = operand1.DifferenceTradeToTaxValue,
                };
            }

            return null;
        }

        /// <summary>
        /// Each non-null field is scaled and null fields stay null. For example, 2 * {Tax 10, Trade
        /// null, Diff 3} gives {20, null, 6}. A null instance gives null.
        /// </summary>
        public static StatementOfChangesValue operator *(decimal operand1, StatementOfChangesValue operand2)
        {
            if (operand2 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand2.TaxValue != null ? operand1 * operand2.TaxValue.GetValueOrDefault() as decimal? : operand2.TaxValue,
                    TradeValue = operand2.TradeValue != null ? operand1 * operand2.TradeValue.GetValueOrDefault() as decimal? : operand2.TradeValue,
                    DifferenceTradeToTaxValue = operand2.DifferenceTradeToTaxValue != null ? operand1 * operand2.DifferenceTradeToTaxValue.GetValueOrDefault() as decimal? : operand2.DifferenceTradeToTaxValue
                };
            }

            return null;
        }

        /// <summary>
        /// Mirrors the operator above, so the scalar may be written on either side.
        /// </summary>
        public static StatementOfChangesValue operator *(StatementOfChangesValue operand1, decimal operand2)
        {
            if (operand1 != null)
            {
                return new StatementOfChangesValue()
                {
                    TaxValue = operand1.TaxValue != null ? operand1.TaxValue.GetValueOrDefault() * operand2 as decimal? : operand1.TaxValue,
                    TradeValue = operand1.TradeValue != null ? operand1.TradeValue.GetValueOrDefault() * operand2 as decimal? : operand1.TradeValue,
                    DifferenceTradeToTaxValue = operand1.DifferenceTradeToTaxValue != null ? operand1.DifferenceTradeToTaxValue.GetValueOrDefault() * operand2 as decimal? : operand1.DifferenceTradeToTaxValue
                };
            }

            return null;
        }

        /// <summary>
        /// A null other sorts below any instance.
        /// </summary>
        public int CompareTo(StatementOfChangesValue other)
        {
            if (other == null)
            {
                return 1;
            }

            // Ordering depends only on the combined value of the three fields. Two instances whose
            // fields differ can therefore compare as 0 while Equals, which checks each field,
            // returns false.
            return (this.TradeValue.Add(this.TaxValue).Add(this.DifferenceTradeToTaxValue)).CompareTo(other.TradeValue.Add(other.TaxValue).Add(other.DifferenceTradeToTaxValue));
        }

        /// <summary>
        /// Takes no null check of its own; the public override rules out null and other types
        /// before calling it.
        /// </summary>
        private bool Equals(StatementOfChangesValue other)
        {
            return TaxValue.AreEqual(other.TaxValue) && TradeValue.AreEqual(other.TradeValue) && DifferenceTradeToTaxValue.AreEqual(other.DifferenceTradeToTaxValue);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a subclass never equals an instance of
            // this class.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((StatementOfChangesValue)obj);
        }

        /// <summary>
        /// The three field hashes are mixed with the multiplier 397, and unchecked lets the
        /// products wrap instead of throwing in a checked build. The properties are settable, so
        /// changing a field while the instance is a hash key changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = TaxValue.GetHashCode();
                hashCode = (hashCode * 397) ^ TradeValue.GetHashCode();
                hashCode = (hashCode * 397) ^ DifferenceTradeToTaxValue.GetHashCode();
                return hashCode;
            }
        }
    }
}
