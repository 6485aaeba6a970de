namespace EBalanceData.Model
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using EBalanceData.Common;
    using Enums;
    using Interfaces;
    using Repositories;

    #endregion

    /// <summary>
    ///     StatementOfChanges short gross yearly (Anlagenspiegel)
    /// </summary>
    [DataContract]
    [Id("de-gaap-ci_table.nt.ass.gross_short")]
    public class StatementOfChangesShortGross : GaapElement, IStatementOfChanges, IStatementOfChangesShortGross
    {
        #region constructors

        /// <summary>
        ///     default c'tor
        /// </summary>
        public StatementOfChangesShortGross()
        {
            // Only the closing carrying amount is calculated in this table, so it is the only
            // column that an export with AccountingType.None leaves out.
            StatementOfChangesType = StatementOfChangesType.ShortGross;
            _calculatedColumnsIds = new List<string>
            {
                "de-gaap-ci_all_short"
            };
        }

        #endregion

        #region IStatementOfChangesShortGross Members

        #region Properties

        /// <summary>
        ///     Cost at the beginning of the period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_grossCost.beginning_short")]
        public StatementOfChangesValue CostAtBeginningOfPeriod { get; set; }

        /// <summary>
        ///     Additions (Zugänge)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_gross.addition_short")]
        public StatementOfChangesValue Additions { get; set; }

        /// <summary>
        ///     Disposals (Abgänge) At the end of the period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_gross.release_short")]
        public StatementOfChangesValue Disposals { get; set; }

        /// <summary>
        ///     Reclassifications (Umbuchungen) At the end of the period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_gross.movements_short")]
        public StatementOfChangesValue Reclassifications { get; set; }

        /// <summary>
        ///     Cumulative depreciation (Kumulierte Abschreibungen) At the end of the period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_DeprPeriod_short")]
        public StatementOfChangesValue CumulativeDepreciation { get; set; }

        /// <summary>
        ///     Reversals of write downs (Zuschreibungen) At the end of the period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_gross.revaluation_short")]
        public StatementOfChangesValue ReversalsOfWriteDowns { get; set; }

        /// <summary>
        ///     Depreciation of the period (Abschreibungen der Periode) At the end of the period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod_short")]
        public StatementOfChangesValue Depreciation { get; set; }

        /// <summary>
        ///     Other deductions (davon außerplanmäßige, Sonderabschreibungen)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod.specific_short")]
        public StatementOfChangesValue OtherDeductions { get; set; }

        /// <summary>
        ///     Carrying amount at the end of the previous period
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_all_Prev_period_short")]
        public StatementOfChangesValue CarryingAmountAtEndOfPreviousPeriod { get; set; }

        /// <summary>
        ///     Carrying amount at the end of the period (Buchwert am Ende des Geschäftsjahres)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_all_short")]
        public StatementOfChangesValue CarryingAmountAtEndOfPeriod { get; set; }

        /// <summary>
        ///     Display  value for the CostAtBeginningOfPeriod;
        /// </summary>
        [DescriptionAttribute("Anschaffungs- und Herstellungskosten zum Anfang der Periode")]
        [DataMember]
        public decimal? CostAtBeginningOfPeriodDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Additions;
        /// </summary>
        [DescriptionAttribute("Zugänge")]
        [DataMember]
        public decimal? AdditionsDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Disposals;
        /// </summary>
        [DescriptionAttribute("Abgänge")]
        [DataMember]
        public decimal? DisposalsDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Reclassifications;
        /// </summary>
        [DescriptionAttribute("Umbuchungen")]
        [DataMember]
        public decimal? ReclassificationsDisplayValue { get; set; }
        /// <summary>
        ///     Display  value for the CumulativeDepreciation;
        /// </summary>
        [DescriptionAttribute("Kumulierte Abschreibungen")]
        [DataMember]
        public decimal? CumulativeDepreciationDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the ReversalsOfWriteDowns;
        /// </summary>
        [DescriptionAttribute("Zuschreibungen")]
        [DataMember]
        public decimal? ReversalsOfWriteDownsDisplayValue { get; set; }


        /// <summary>
        ///     Display  value for the Depreciation;
        /// </summary>
        [DescriptionAttribute("Abschreibungen der Periode")]
        [DataMember]
        public decimal? DepreciationDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the OtherDeductions;
        /// </summary>
        [DescriptionAttribute("davon außerplanmäßige, Sonderabschreibungen, sonstige Abzüge")]
        [DataMember]
        public decimal? OtherDeductionsDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the CarryingAmountAtEndOfPreviousPeriod;
        /// </summary>
        [DescriptionAttribute("Buchwert zum Ende der Vorperiode")]
        [DataMember]
        public decimal? CarryingAmountAtEndOfPreviousPeriodDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the CarryingAmountAtEndOfPeriod;
        /// </summary>
        [DescriptionAttribute("Buchwert zum Ende der Periode")]
        [DataMember]
        public decimal? CarryingAmountAtEndOfPeriodDisplayValue { get; set; }
        #endregion

        #region Methods

        /// <summary>
        ///     Creates a copy of this instance
        /// </summary>
        public override object Clone()
        {
            // CreateClone has to come before CopyTo so that the copy is of the concrete type.
            // CopyTo only copies the properties when the target is a StatementOfChangesShortGross.
            var newInstance = CreateClone();
            CopyTo(newInstance);
            return newInstance;
        }

        /// <summary>
        /// Creates an instance of the class
        /// </summary>
        /// <returns></returns>
        protected override BaseTreeNode CreateClone()
        {
            return new StatementOfChangesShortGross();
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                // The base state is copied first. CopyFrom then overwrites every property of this
                // class on the new instance.
                base.CopyTo(baseTreeNode);
                var newInstance = baseTreeNode as StatementOfChangesShortGross;
                if (newInstance != null)
                {
                    newInstance.CopyFrom(this);
                }
            }
        }

        #endregion

        #endregion

        #region GaapElement

        /// <summary>
        ///     returns true if this instance has a value
        /// </summary>
        public override bool HasValue
        {
            get
            {
                // This table has no text columns, so only the decimal? properties, which are the
                // display values, are checked.
                return this.GetPropertiesNotNull<decimal?>().Any();
            }
            // The setter ignores assignments, so HasValue is always derived from the current
            // properties.
            set
            {
            }
        }

        public override bool HasValueToReport
        {
            get
            {
                // Reports true as soon as any non-null value column has a value of its own.
                // Display values are not considered.
                return this.GetPropertiesNotNull<StatementOfChangesValue>().Any(propertyInfo => this.GetPropertyValue<StatementOfChangesValue>(propertyInfo.Name).HasValue());
            }
            set
            {
            }
        }

        #endregion

        #region IReportingDimensions implementation

        #region IStatementOfChanges Members

        #region Properties

        /// <summary>
        ///     dimension id prefix
        /// </summary>
        public const string DimensionId = "de-gaap-ci_dim_changes.nt.ass.gross_short";

        /// <summary>
        /// The accounting type filter
        /// </summary>
        private AccountingType _accountingFilter;

        /// <summary>
        /// The list of ids between two the values are calculated
        /// </summary>
        private readonly IList<string> _calculatedColumnsIds;

        /// <summary>
        /// The accounting type of the filter.
        /// This is a special filter that can be used to filter only the net difference columns for tax accounting.
        /// The net difference columns (currency difference, revaluation and all) only have a tax and trade column in tax accounting
        /// but only trade in trade accounting.
        /// </summary>
        public AccountingType AccountingFilter
        {
            get { return _accountingFilter; }
            set
            {
                // The value is stored before it is pushed down, so this node and all its children
                // end up with the same filter.
                _accountingFilter = value;

                foreach (var node in children)
                {
                    if (node != null)
                    {
                        ((IStatementOfChanges)node).AccountingFilter = value;
                    }
                }
            }
        }


        /// <summary>
        /// Type of statement : short gross
        /// </summary>
        public StatementOfChangesType StatementOfChangesType { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        ///     returns the StatementOfChangesShortGross dimension Id
        /// </summary>
        public string GetDimensionId()
        {
            return DimensionId;
        }

        /// <summary>
        ///     Input the values to persist  by node in StatementOfChangesShortGross for later retrieving
        /// </summary>
        /// <param name="columnsValues">In the structure of Columns value as defined by SAP-ICS</param>
        public void SetValues(XElement columnsValues)
        {
            if (columnsValues != null)
            {
                foreach (var column in columnsValues.Descendants("Column"))
                {
                    // This table has no comment columns, so every column, whatever its Id, is read
                    // as a numeric value.
                    var columnId = XmlHelper.GetAttributeValue(column, "Id"); 

                    // A new instance replaces whatever the property held before. Columns missing
                    // from the XML keep their old state.
                    var newValues = new StatementOfChangesValue();
                    newValues.SetValues(column.Descendants("Values").FirstOrDefault());
                    this.SetPropertyValueByIdAttribute(columnId, newValues);
                }
                // The carrying amount must be recalculated before SetDisplayValues, otherwise the
                // display would show the total from before this load.
                CalculateCarryingAmountAtEndOfPeriod();
                SetDisplayValues();
            }
        }

        /// <summary>
        ///     Input the values to persist  by node in StatementOfChangesShortGross for later retrieving
        /// </summary>
        /// <param name="values">
        ///     The values to set.
        ///     dictionary for each column's id (holds ax business type dictionary)
        /// </param>
        public void SetValues(Dictionary<string, Dictionary<string, decimal?>> values)
        {
            if (values != null)
            {
                foreach (var value in values)
                {
                    // Unlike the XML overload, this one merges into the existing column object. It
                    // only creates one when the property is still null.
                    var propertyValue = this.GetPropertyValueByIdAttribute<StatementOfChangesValue>(value.Key) ??
                                        new StatementOfChangesValue();
                    propertyValue.SetValues(value.Value);
                    this.SetPropertyValueByIdAttribute(value.Key, propertyValue);
                }
                CalculateCarryingAmountAtEndOfPeriod();
                SetDisplayValues();
            }
        }

        /// <summary>
        /// This table has no text columns, so incoming texts are dropped and the display is not
        /// refreshed.
        /// </summary>
        public void SetTextValues(Dictionary<string, Dictionary<string, string>> textValues)
        {
            //intentionally left empty
        }

        /// <summary>
        ///     Set display values for UI
        /// </summary>
        public void SetDisplayValues()
        {
            var properties = this.GetProperties<StatementOfChangesValue>();
            // The accounting type is read once, so all columns in this pass are shown for the same
            // mode.
            var accountType = GcdElementsRepository.Instance.GetAccountingType();

            foreach (var property in properties)
            {
                // This relies on the naming rule that each value property X has a matching
                // "XDisplayValue" property. Renaming either side breaks the display for that
                // column.
                this.SetPropertyValue(property.Name + "DisplayValue", GetDisplayValue(this.GetPropertyValue<StatementOfChangesValue>(property.Name), accountType));
            }

            // Raised once after all display values are set, so the UI refreshes a single time per
            // update.
            OnPropertyChanged("StatementOfChanges", string.Empty, string.Empty);
        }

        /// <summary>
        ///     Calls the alternative implementation for Xml-Generation with taxAndTrade = None
        /// </summary>
        /// <returns>The column values as sap xml</returns>
        public XElement GetValuesAsXml()
        {
            // None is the trade-only case, which means the calculated column is left out of the
            // export.
            return GetValuesAsXml(AccountingType.None);
        }

        /// <summary>
        ///     Gets the values of this particular node as SAP xml.
        /// </summary>
        /// <param name="accountingType">Flag if values should be exported with Tax &amp; Trade or only with one of both.</param>
        /// <returns>The column values as sap xml</returns>
        public XElement GetValuesAsXml(AccountingType accountingType)
        {
            var columnsValues = new XElement("Columns");
            foreach (var columnValueProperty in this.GetPropertiesNotNull<StatementOfChangesValue>())
            {
                var id = columnValueProperty.GetId();
                if (this.IsExportedPropertyToXml(id, accountingType))
                {
                    var columnValues = this.GetPropertyValue<StatementOfChangesValue>(columnValueProperty.Name);
                    // Columns without any value are skipped, so an empty model produces an empty
                    // "Columns" element.
                    if (columnValues != null && columnValues.HasValue())
                    {
                        var xmlNode = new XElement("Column");
                        xmlNode.Add(new XAttribute("Id", id));
                        xmlNode.Add(columnValues.GetValuesAsXml(accountingType));
                        columnsValues.Add(xmlNode);
                    }
                }
            }
            return columnsValues;
        }

        /// <summary>
        /// Evaluates, if the property should be exported in the SAP Xml
        /// </summary>
        /// <param name="propertyName">Name of property that should be exported</param>
        /// <param name="accountingType">accounting type to export</param>
        /// <returns>true, if property should be exported; otherwise false</returns>
        private bool IsExportedPropertyToXml(string propertyName, AccountingType accountingType)
        {
            // A property without an Id can't be named in the XML, so it is never exported.
            if (string.IsNullOrEmpty(propertyName))
            {
                return false;
            }
            // The calculated column is only written when an explicit accounting type is given.
            if ((accountingType == AccountingType.None)
                && _calculatedColumnsIds.Contains(propertyName))
            {
                // In Handelsbilanz darf ich die Productiv-Spalte nicht schreiben (können aus angezeigten Werten sein)
                return false;
            }
            return true;
        }

        /// <summary>
        ///     Resets instance of IStatementOfChanges to default values (default config)
        /// </summary>
        public void ResetStatementOfChanges()
        {
            // Only the stored columns are cleared. No recalculation follows, so the carrying
            // amount is simply null after a reset.
            foreach (var property in this.GetProperties<StatementOfChangesValue>())
            {
                this.SetPropertyValue<object>(property.Name, null);
            }
            SetDisplayValues();
        }

        /// <summary>
        ///     CopyFrom
        /// </summary>
        /// <param name="statementOfChanges">The StatementOfChangesShortGross instance</param>
        public void CopyFrom(IStatementOfChanges statementOfChanges)
        {
            // Every property is copied by name through reflection, including the display values.
            // The source is expected to expose the same property names.
            foreach (var property in this.GetProperties())
            {
                this.SetPropertyValue<object>(property.Name, statementOfChanges.GetPropertyValue(property.Name));
            }
        }

        #endregion

        #endregion

        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the DisplayValue depending on AccountingFilter and stored value.
        /// If AccountingFilter is tax, Trade and Differences Trade to Tax will be returned together.
        /// </summary>
        /// <param name="statementOfChangesValue"></param>
        private decimal? GetDisplayValue(StatementOfChangesValue statementOfChangesValue, AccountingType accountingType)
        {
            decimal? result = null;
            if (statementOfChangesValue == null)
                return null;

            // Any accounting type other than Tax or Trade gives a null display value.
            if (accountingType == AccountingType.Tax)
            {
                result = statementOfChangesValue.TaxValue;
            }
            else if (accountingType == AccountingType.Trade)
            {
                result = statementOfChangesValue.TradeValue;

                if (AccountingFilter == AccountingType.Tax)
                {
                    // Trade plus difference gives the tax view, for example trade 500 and
                    // difference 30 show 530. If only one of the two is set, that one is shown. If
                    // both are null, the result is null.
                    result = result == null ? statementOfChangesValue.DifferenceTradeToTaxValue
                    : (statementOfChangesValue.DifferenceTradeToTaxValue == null ? result : result + statementOfChangesValue.DifferenceTradeToTaxValue);
                }
            }
            return result;
        }

        /// <summary>
        /// Calculates the calculated values for
        /// CarryingAmountAtTheEndOfThePeriod
        /// </summary>
        private void CalculateCarryingAmountAtEndOfPeriod()
        {
            // CarryingAmountAtEndOfPeriod: ( CostAtBeginningOfPeriod + Additions - Disposals + Reclassifications - CumulativeDepreciation + ReversalsOfWriteDowns )
            CarryingAmountAtEndOfPeriod = CostAtBeginningOfPeriod + Additions - Disposals + Reclassifications - CumulativeDepreciation + ReversalsOfWriteDowns;
        }
        #endregion
    }
}
