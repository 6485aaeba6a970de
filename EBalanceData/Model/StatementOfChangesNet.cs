namespace EBalanceData.Model
{
    #region Using directives

    using System;
    using System.Collections.Generic;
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
    ///     StatementOfChanges net yearly (Bilanzdifferenzen)
    /// </summary>
    [DataContract]
    [Id("de-gaap-ci_table.nt.ass.net")]
    public class StatementOfChangesNet : GaapElement, IStatementOfChanges, IStatementOfChangesNet
    {
        /// <summary>
        ///     dimension id
        /// </summary>
        public const string DimensionId = "de-gaap-ci_dim_changes.nt.ass.net";

        /// <summary>
        /// The accounting type filter
        /// </summary>
        private AccountingType _accountingFilter;

        /// <summary>
        /// The list of ids between two the values are calculated
        /// </summary>
        private readonly IList<string> _calculatedColumnsIds;

        #region constructors

        /// <summary>
        ///     default c'tor
        /// </summary>
        public StatementOfChangesNet()
        {
            // Lists the column ids that CalculateAll derives. GetValuesAsXml leaves these out when
            // the export runs with AccountingType.None.
            StatementOfChangesType = StatementOfChangesType.Net;
            _calculatedColumnsIds = new List<string>
            {
                "de-gaap-ci_net_all",
                "de-gaap-ci_net_diff"
            };
        }

        #endregion

        #region IStatementOfChangesNet Members

        #region Properties

        /// <summary>
        ///     Beginning of period (Buchwert am Anfang des Geschäftsjahres)
        /// </summary>
        [Id("de-gaap-ci_net_beginning")]
        public StatementOfChangesValue Beginning { get; set; }

        /// <summary>
        ///     Currency difference (Kursdifferenzen aus der Währungsumrechnung)
        /// </summary>
        [Id("de-gaap-ci_net_diff.currDiff")]
        public StatementOfChangesValue CurrencyDifference { get; set; }

        /// <summary>
        /// Other difference (sonstige Verändrungen) 
        /// </summary>
        [Id("de-gaap-ci_net_diff.otherDiff")]
        public StatementOfChangesValue OtherDifferences { get; set; }

        /// <summary>
        /// Comment for Other difference 
        /// </summary>
        [Id("de-gaap-ci_net_diff.otherDiff.comment")]
        public StatementOfChangesText OtherDifferencesComment { get; set; }

        /// <summary>
        ///     Differences (currency difference and other differences)
        /// </summary>
        [Id("de-gaap-ci_net_diff")]
        public StatementOfChangesValue Differences { get; set; }

        /// <summary>
        ///     Addition
        /// </summary>
        [Id("de-gaap-ci_net_addition")]
        public StatementOfChangesValue Addition { get; set; }

        /// <summary>
        ///     Release (Abgänge)
        /// </summary>
        [Id("de-gaap-ci_net_release")]
        public StatementOfChangesValue Release { get; set; }

        /// <summary>
        ///     Depreciation (Abschreibungen)
        /// </summary>
        [Id("de-gaap-ci_net_depreciation")]
        public StatementOfChangesValue Depreciation { get; set; }

        /// <summary>
        ///     Movements (Umbuchungen)
        /// </summary>
        [Id("de-gaap-ci_net_movements")]
        public StatementOfChangesValue Movements { get; set; }

        /// <summary>
        ///     Currencychanges (Änderungen der Währungsumrechnungskurse)
        /// </summary>
        [Id("de-gaap-ci_net_currChanges")]
        public StatementOfChangesValue CurrencyChanges { get; set; }

        /// <summary>
        ///     revaluation (Zuschreibung)
        /// </summary>
        [Id("de-gaap-ci_net_revaluation")]
        public StatementOfChangesValue Revaluation { get; set; }

        /// <summary>
        ///     Comment to the revaluation (Zuschreibung)
        /// </summary>
        [Id("de-gaap-ci_net_revaluation.comment")]
        public StatementOfChangesText RevaluationComment { get; set; }

        /// <summary>
        ///     Carrying amount at the end of the financial year (Buchwert am Ende des Geschäftsjahres)
        /// </summary>
        [Id("de-gaap-ci_net_all")]
        public StatementOfChangesValue All { get; set; }

        /// <summary>
        ///     Display value for the Beginning;
        /// </summary>
        [DataMember]
        public decimal? BeginningDisplayValue { get; set; }

        /// <summary>
        ///     Display value for the CurrencyDifference;
        /// </summary>
        [DataMember]
        public decimal? CurrencyDifferenceDisplayValue { get; set; }

        /// <summary>
        /// Display value for the OtherDifferences;
        /// </summary>
        [DataMember]
        public decimal? OtherDifferencesDisplayValue { get; set; }

        /// <summary>
        /// Display value for the OtherDifferencesComment;
        /// </summary>
        [DataMember]
        public string OtherDifferencesCommentDisplayValue { get; set; }

        /// <summary>
        ///     Display value for the Differences;
        /// </summary>
        [DataMember]
        public decimal? DifferencesDisplayValue { get; set; }

        /// <summary>
        ///     Display value for the Addition;
        /// </summary>
        [DataMember]
        public decimal? AdditionDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Release;
        /// </summary>
        [DataMember]
        public decimal? ReleaseDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Depreciation;
        /// </summary>
        [DataMember]
        public decimal? DepreciationDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Movements;
        /// </summary>
        [DataMember]
        public decimal? MovementsDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the CurrencyChanges;
        /// </summary>
        [DataMember]
        public decimal? CurrencyChangesDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the Revaluation;
        /// </summary>
        [DataMember]
        public decimal? RevaluationDisplayValue { get; set; }

        /// <summary>
        ///     Display value for the RevaluationComment;
        /// </summary>
        [DataMember]
        public string RevaluationCommentDisplayValue { get; set; }

        /// <summary>
        ///     Display  value for the All;
        /// </summary>
        [DataMember]
        public decimal? AllDisplayValue { get; set; }
        #endregion

        #region Methods

        /// <summary>
        ///     Creates a copy of this instance
        /// </summary>
        public override object Clone()
        {
            // CreateClone has to come before CopyTo so that the copy is of the concrete type.
            // CopyTo only copies the properties when the target is a StatementOfChangesNet.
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
            return new StatementOfChangesNet();
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                // The base state is copied first. CopyFrom then overwrites every property of this
                // class on the new instance.
                base.CopyTo(baseTreeNode);
                var newInstance = baseTreeNode as StatementOfChangesNet;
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
                // This checks the decimal? and string properties, which here are the display
                // values, not the StatementOfChangesValue columns. So it can be true after
                // SetDisplayValues even though HasValueToReport is false.
                return this.GetPropertiesNotNull<decimal?>().Any() || this.GetPropertiesNotNull<string>().Any();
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
                // Reports true as soon as any non-null value or text column has a value of its
                // own. Display values are not considered.
                return this.GetPropertiesNotNull<StatementOfChangesValue>().Any(propertyInfo => this.GetPropertyValue<StatementOfChangesValue>(propertyInfo.Name).HasValue())
                || this.GetPropertiesNotNull<StatementOfChangesText>().Any(propertyInfo => this.GetPropertyValue<StatementOfChangesText>(propertyInfo.Name).HasValue());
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
        /// Type of statement : net
        /// </summary>
        public StatementOfChangesType StatementOfChangesType { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        ///     returns the StatementOfChangesNet dimension Id
        /// </summary>
        public string GetDimensionId()
        {
            return DimensionId;
        }

        /// <summary>
        ///     Input the values to persist  by node in StatementOfChangesNet for later retrieving
        /// </summary>
        /// <param name="columnsValues">In the structure of Columns value as defined by SAP-ICS</param>
        public void SetValues(XElement columnsValues)
        {
            if (columnsValues != null)
            {
                foreach (var column in columnsValues.Descendants("Column"))
                {
                    // Columns whose Id ends in "comment" (case-insensitive) hold text. All other
                    // columns are read as numeric values.
                    var columnId = XmlHelper.GetAttributeValue(column, "Id");
                    if (columnId.EndsWith("comment", StringComparison.OrdinalIgnoreCase))
                    {
                        // A new instance replaces whatever the property held before, so a column
                        // given in the XML loses all its earlier values. Columns missing from the
                        // XML keep their old state.
                        var newTextValues = new StatementOfChangesText();
                        newTextValues.SetValues(column.Descendants("Values").FirstOrDefault());
                        this.SetPropertyValueByIdAttribute(columnId, newTextValues);
                    }
                    else
                    {
                        var newValues = new StatementOfChangesValue();
                        newValues.SetValues(column.Descendants("Values").FirstOrDefault());
                        this.SetPropertyValueByIdAttribute(columnId, newValues);
                    }
                }
                // The totals must be recalculated before SetDisplayValues, otherwise the display
                // would show the Differences and All values from before this load.
                CalculateAll();
                SetDisplayValues();
            }
        }

        /// <summary>
        ///     Input the values to persist  by node in StatementOfChangesNet for later retrieving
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
                // Same order as the XML overload: first recalculate, then refresh the display.
                CalculateAll();
                SetDisplayValues();
            }
        }

        /// <summary>
        /// Input the text values to persist by node in StatementOfChangesNet for later retrieving
        /// </summary>
        /// <param name="textValues">The text values to set. The dictionary has each column's id as first key and a second dictionary with the textvalues per business type as value</param>
        public void SetTextValues(Dictionary<string, Dictionary<string, string>> textValues)
        {
            if (textValues != null)
            {
                foreach (var value in textValues)
                {
                    var propertyValue = this.GetPropertyValueByIdAttribute<StatementOfChangesText>(value.Key) ??
                                        new StatementOfChangesText();
                    propertyValue.SetValues(value.Value);
                    this.SetPropertyValueByIdAttribute(value.Key, propertyValue);
                }
                // Texts do not affect any calculated column, so only the display is refreshed.
                SetDisplayValues();
            }
        }

        /// <summary>
        ///     Set display values for UI
        /// </summary>
        public void SetDisplayValues()
        {
            // Set value display values
            foreach (var property in this.GetProperties<StatementOfChangesValue>())
            {
                // This relies on the naming rule that each value property X has a matching
                // "XDisplayValue" property. Renaming either side breaks the display for that
                // column.
                this.SetPropertyValue(property.Name + "DisplayValue", GetDisplayValue(this.GetPropertyValue<StatementOfChangesValue>(property.Name)));
            }

            //Set text display values
            foreach (var property in this.GetProperties<StatementOfChangesText>())
            {
                // Same naming rule for text columns: the display target is the property name plus
                // "DisplayValue".
                this.SetPropertyValue(property.Name + "DisplayValue", GetDisplayTextValue(this.GetPropertyValue<StatementOfChangesText>(property.Name)));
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
            // None is the trade-only case, which means the calculated columns are left out of the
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
            // Value columns are written first and text columns after them, so the element order in
            // the XML follows that split.
            foreach (var columnValueProperty in this.GetPropertiesNotNull<StatementOfChangesValue>().ToList())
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
            foreach (var columnTextProperty in this.GetPropertiesNotNull<StatementOfChangesText>().ToList())
            {
                var id = columnTextProperty.GetId();
                if (this.IsExportedPropertyToXml(id, accountingType))
                {
                    var columnTextValues = this.GetPropertyValue<StatementOfChangesText>(columnTextProperty.Name);
                    if (columnTextValues != null && columnTextValues.HasValue())
                    {
                        var xmlNode = new XElement("Column");
                        xmlNode.Add(new XAttribute("Id", id));
                        // Text columns are exported without the accounting type, so all their text
                        // parts are always written.
                        xmlNode.Add(columnTextValues.GetValuesAsXml());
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
            // The calculated columns are only written when an explicit accounting type is given.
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
            // Only the stored columns are cleared. The display values are then recalculated from
            // the nulls.
            foreach (var property in this.GetProperties<StatementOfChangesValue>())
            {
                this.SetPropertyValue<object>(property.Name, null);
            }
            foreach (var property in this.GetProperties<StatementOfChangesText>())
            {
                this.SetPropertyValue<object>(property.Name, null);
            }
            // No recalculation is done here, so Differences and All are simply null after a reset.
            SetDisplayValues();
        }

        /// <summary>
        ///     CopyFrom
        /// </summary>
        /// <param name="statementOfChanges">The StatementOfChangesNet instance</param>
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
        private decimal? GetDisplayValue(StatementOfChangesValue statementOfChangesValue)
        {
            decimal? result = null;
            if (statementOfChangesValue == null)
                return null;

            // The global accounting type decides which stored value is shown. The AccountingFilter
            // of this node only matters in trade mode.
            var accountFilter = GcdElementsRepository.Instance.GetAccountingType();

            // Any accounting type other than Tax or Trade gives a null display value.
            if (accountFilter == AccountingType.Tax)
            {
                result = statementOfChangesValue.TaxValue;
            }
            else if (accountFilter == AccountingType.Trade)
            {
                result = statementOfChangesValue.TradeValue;

                if (AccountingFilter == AccountingType.Tax)
                {
                    // Trade plus difference gives the tax view, for example trade 100 and
                    // difference -20 show 80. If only one of the two is set, that one is shown. If
                    // both are null, the result is null.
                    result = result == null ? statementOfChangesValue.DifferenceTradeToTaxValue
                    : (statementOfChangesValue.DifferenceTradeToTaxValue == null ? result : result + statementOfChangesValue.DifferenceTradeToTaxValue);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the DisplayValue text depending on mode.
        /// </summary>
        /// <param name="statementOfChangesTextValue"></param>
        private string GetDisplayTextValue(StatementOfChangesText statementOfChangesTextValue)
        {
            // A missing text object gives null. A mode other than Tax or Trade gives an empty
            // string.
            string result = string.Empty;
            if (statementOfChangesTextValue == null)
                return null;

            var accountFilter = GcdElementsRepository.Instance.GetAccountingType();

            if (accountFilter == AccountingType.Tax)
            {
                result = statementOfChangesTextValue.TaxText;
            }
            else if (accountFilter == AccountingType.Trade)
            {
                // In trade mode both texts are shown together in a single line, because the
                // display has only one text field per column.
                result = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                   "Trade: {0}| Difference: {1}",
                    statementOfChangesTextValue.TradeText,
                    statementOfChangesTextValue.DifferenceTradeToTaxText);
            }
            return result;
        }

        /// <summary>
        /// Calculates the calculated values for
        /// Differences and CarryingAmountAtTheEndOfThePeriod
        /// </summary>
        private void CalculateAll()
        {
            // Differences (Zugänge :	(9): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[1] +
            // 							(10): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[2])
            Differences = CurrencyDifference + OtherDifferences;
            
            // All (Buchwert am Ende des Geschäftsjahres :	(11): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[1] +
            //												(12): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[2] +
            //												(13): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[3] -
            //												(14): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[4] -
            //												(15): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[5] +
            //												(16): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[6] +
            //												(17): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[7] +
            //												(18): xbrlci:table.nt.ass.net/xbrlci:columnSet/xbrlci:column.nt.ass.net[8])
            All = Beginning + Differences + Addition - Release - Depreciation + Movements + CurrencyChanges + Revaluation;
        }
        #endregion
    }
}
