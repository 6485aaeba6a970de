/*
 * Models a gross statement of changes in fixed assets as a tree node whose columns are
 * StatementOfChangesValue or StatementOfChangesText properties, each keyed by its Id attribute and
 * paired by name with a decimal? "DisplayValue" property. Values come in as XML, which is routed
 * through the ChangesFixedAssetsRepository singleton and read back from it, or as nested
 * dictionaries. In both cases each column is stored by Id through reflection helpers, and then
 * SetDisplayValues recomputes the display properties and raises one change notification.
 * GetValuesAsXml goes the other way and writes one Column element per exported or mandatory
 * column. Display values depend on the accounting type held by GcdElementsRepository and on
 * AccountingFilter, which is pushed down to the child nodes.
 */
using EBalanceData.Common;
using EBalanceData.Interfaces;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace EBalanceData.Model
{
    [DataContract]
    [Id("de-gaap-ci_table.nt.ass.gross")]
    public class StatementOfChangesGross : GaapElement, IStatementOfChanges, IStatementOfChangesGross
    {

        #region Fields
        /// <summary>
        /// Column Ids that IsExportedPropertyToXml drops when exporting with AccountingType.None;
        /// filled once in the constructor.
        /// </summary>
        private readonly IList<string> _calculatedColumnsIds;

        #endregion Fields

        /// <summary>
        /// Returned by GetDimensionId.
        /// </summary>
        public const string DimensionId = "de-gaap-ci_dim_changes.nt.ass.gross";
        #region Construction

        /// <summary>
        /// Fixes the statement type to Gross. The four Ids match the Id attributes of
        /// AmountAtEndOfPeriod, CostAtEndOfPeriod, CumulativeDepreciation and
        /// DepreciationCurrentPeriod.
        /// </summary>
        public StatementOfChangesGross()
        {
            StatementOfChangesType = StatementOfChangesType.Gross;
            _calculatedColumnsIds = new List<string>
            {
                "de-gaap-ci_all",
                "de-gaap-ci_gross",
                "de-gaap-ci_accDepr",
                "de-gaap-ci_accDepr.DeprPeriod"
            };
        }

        #endregion Construction

        #region Overrides


        /// <summary>
        /// True as soon as GetPropertiesNotNull&lt;decimal?&gt; yields any property. The setter
        /// discards its value, so the result always comes from the current property values.
        /// </summary>
        public override bool HasValue
        {
            get
            {
                return this.GetPropertiesNotNull<decimal?>().Any();
            }
            set
            {
                //Nothing to do
            }
        }

        /// <summary>
        /// Walks the same property set and stops at the first property whose type is exactly
        /// decimal? and whose value reads back non-null; returns false when none qualifies. The
        /// setter discards its value.
        /// </summary>
        public override bool HasValueToReport
        {
            get
            {
                foreach (PropertyInfo propertyInfo in this.GetPropertiesNotNull<decimal?>())
                {
                    if (propertyInfo.PropertyType == typeof(decimal?))
                    {
                        if (this.GetPropertyValue<decimal?>(propertyInfo.Name) != null)
                            return true;
                    }
                }

                return false;
            }
            set
            {
                //Nothing to do
            }
        }

        #endregion Overrides

        #region Implementation of IStatementOfChanges

        private AccountingType _accountingFilter;
        /// <summary>
        /// Setting the filter stores it and assigns the same value to each non-null child. Each
        /// child is cast to IStatementOfChanges, so a child of another type throws
        /// InvalidCastException. GetDisplayValue reads this filter, but display values are only
        /// refreshed on the next SetDisplayValues call.
        /// </summary>
        public AccountingType AccountingFilter
        {
            get { return _accountingFilter; }
            set { _accountingFilter = value;
                foreach (BaseTreeNode child in children)
                {
                    if (child != null)
                    {
                        ((IStatementOfChanges) child).AccountingFilter = value;
                    }
                }
            }
        }

        /// <summary>
        /// Set only in the constructor, always to Gross.
        /// </summary>
        public StatementOfChangesType StatementOfChangesType { get; private set; }

        public string GetDimensionId()
        {
            return DimensionId;
        }

        /// <summary>
        /// The argument is handed to the repository, and the loop reads the repository's own XML
        /// back, not the argument. Each Column Id ending in ".comment" (case-insensitive), such as
        /// "de-gaap-ci_revaluation.comment", gets a new StatementOfChangesText. Any other Id gets a
        /// new StatementOfChangesValue. The new object replaces whatever the matching property
        /// held. Display values are refreshed only when the repository returns XML.
        /// </summary>
        public void SetValues(XElement columnsValues)
        {
            ChangesFixedAssetsRepository.Instance.SetValues(columnsValues);
            XElement columnsValuesXml = ChangesFixedAssetsRepository.Instance.GetValuesAsXml();

            if (columnsValuesXml != null)
            {
                foreach (XElement column in columnsValuesXml.Descendants("Column"))
                {
                    string propertyName = XmlHelper.GetAttributeValue(column, "Id");

                    IStatement statement;

                    if (propertyName.EndsWith(".comment", StringComparison.OrdinalIgnoreCase))
                    {
                        statement = new StatementOfChangesText();
                    }
                    else
                    {
                        statement = new StatementOfChangesValue();
                    }

                    // Passes null when the column has no Values descendant; the statement's
                    // SetValues decides what that means.
                    statement.SetValues(column.Descendants("Values").FirstOrDefault());
                    // Stores the statement in the property whose Id attribute equals the column
                    // Id.
                    this.SetPropertyValueByIdAttribute(propertyName, statement);
                }

                SetDisplayValues();
            }
        }

        /// <summary>
        /// Outer keys are column Ids; inner dictionaries go to StatementOfChangesValue.SetValues.
        /// An existing value object for the Id is reused, and a new one is created only when the
        /// property is null. A null dictionary changes nothing and skips the display refresh.
        /// </summary>
        public void SetValues(Dictionary<string, Dictionary<string, decimal?>> values)
        {

            if (values != null)
            {
                foreach (var item in values)
                {

                    var statement = this.GetPropertyValueByIdAttribute<StatementOfChangesValue>(item.Key) ?? new StatementOfChangesValue();
                    statement.SetValues(item.Value);
                    this.SetPropertyValueByIdAttribute(item.Key, statement);
                }

                SetDisplayValues();
            }
        }

        public void SetTextValues(Dictionary<string, Dictionary<string, string>> textValues)
        {
                
        }

        /// <summary>
        /// Writes each value column's display value into the property named after it plus
        /// "DisplayValue", for example CostAdditions into CostAdditionsDisplayValue. Renaming
        /// either property breaks this pairing. A single "StatementOfChanges" notification follows
        /// all the writes.
        /// </summary>
        public void SetDisplayValues()
        {

            foreach (var propertyInfo in this.GetProperties<StatementOfChangesValue>())
            {
                this.SetPropertyValue(propertyInfo.Name + "DisplayValue", GetDisplayValue(this.GetPropertyValue<StatementOfChangesValue>(propertyInfo.Name)));
            }

            OnPropertyChanged("StatementOfChanges", string.Empty, string.Empty);
        }

        /// <summary>
        /// Exports with AccountingType.None, which leaves out the calculated columns unless the
        /// repository lists them as mandatory.
        /// </summary>
        public XElement  GetValuesAsXml()
        {
            return GetValuesAsXml(AccountingType.None);
        }

        /// <summary>
        /// All StatementOfChangesValue properties are candidates, but text properties are added
        /// only when non-null. A column is written when it passes the export filter or when the
        /// repository lists its Id as mandatory.
        /// </summary>
        public XElement  GetValuesAsXml(AccountingType accountingType)
        {
            var changeElement = new XElement("Columns");

            var properties = this.GetProperties<StatementOfChangesValue>().ToList();

            properties.AddRange(this.GetPropertiesNotNull<StatementOfChangesText>());

            var changes = ChangesFixedAssetsRepository.Instance.GetMandatoryChangesFixedAssets();


            foreach (var propertyInfo in properties)
            {
                // The Id attribute value serves both as the filter key and as the Column's Id
                // attribute.
                var propertyName = propertyInfo.GetId();

                if (IsExportedPropertyToXml(propertyName, accountingType) || changes.Contains(propertyName))
                {
                    IStatement statement = this.GetPropertyValue<IStatement>(propertyInfo.Name);

                    XElement columnElement = new XElement("Column");
                    columnElement.Add(new XAttribute("Id", propertyName));

                    // Columns without a statement, or whose statement reports no value, still get
                    // a Values block, taken from a fresh empty StatementOfChangesValue.
                    if (statement != null && statement.HasValue())
                    {
                        columnElement.Add(statement.GetValuesAsXml(accountingType, true));
                    }
                    else
                    {
                        columnElement.Add(new StatementOfChangesValue().GetValuesAsXml(accountingType, true));
                    }

                    changeElement.Add(columnElement);
                }
            }

            return changeElement;
        }

        /// <summary>
        /// Returns false for a null or empty Id. Any accounting type other than None exports every
        /// column. With None, the four calculated Ids are excluded: "de-gaap-ci_all" gives false,
        /// while "de-gaap-ci_gross.addition" gives true.
        /// </summary>
        private bool IsExportedPropertyToXml(string propertyName, AccountingType accountingType)
        {
            if (string.IsNullOrEmpty(propertyName))
                return false;

            if (accountingType != AccountingType.None)
                return true;

                
            return !_calculatedColumnsIds.Contains(propertyName);
        }

        /// <summary>
        /// Clears every IStatement property to null. The following refresh then sets each value
        /// column's display value to null, because GetDisplayValue returns null for a null value.
        /// </summary>
        public void ResetStatementOfChanges()
        {
            foreach (var propertyInfo in this.GetProperties<IStatement>())
            {
                this.SetPropertyValue<IStatement>(propertyInfo.Name, null);
            }

            SetDisplayValues();
        }



        /// <summary>
        /// Copies every property returned by GetProperties from the source by property name,
        /// display values included. The source therefore needs properties with the same names.
        /// </summary>
        public void CopyFrom(IStatementOfChanges statementOfChanges)
        {
            foreach (var propertyInfo in this.GetProperties())
            {
                this.SetPropertyValue(propertyInfo.Name, statementOfChanges.GetPropertyValue(propertyInfo.Name));
            }
        }

        #endregion Implementation of IStatementOfChanges

        #region Private methods

        /// <summary>
        /// Picks one figure from the value according to the repository's accounting type. Tax gives
        /// TaxValue. Trade gives TradeValue, and when AccountingFilter is Tax it adds
        /// DifferenceTradeToTaxValue. For example, trade 100 with difference -20 gives 80, trade
        /// null with difference 5 gives 5, and trade 100 with difference null gives 100. Any other
        /// accounting type yields null.
        /// </summary>
        private decimal? GetDisplayValue(StatementOfChangesValue statementOfChangesValue)
        {
            decimal? displayValue = null;

            if (statementOfChangesValue == null)
                return null;

            // The global accounting type chooses the branch here; AccountingFilter only adjusts
            // the Trade case.
            var accounting =  GcdElementsRepository.Instance.GetAccountingType();
            switch (accounting)
            {
                case AccountingType.Tax:
                    displayValue = statementOfChangesValue.TaxValue;
                    break;
                case AccountingType.Trade:
                        displayValue = statementOfChangesValue.TradeValue;
                        if (AccountingFilter == AccountingType.Tax)
                        {
                            displayValue = displayValue == null ? statementOfChangesValue.DifferenceTradeToTaxValue : displayValue + (statementOfChangesValue.DifferenceTradeToTaxValue ?? 0);
                        }
                    break;
            }

            return displayValue;
        }

        #endregion Private methods

        #region DataMembers
        /// <summary>
        /// Each Id attribute is the column key used by both SetValues overloads, GetValuesAsXml,
        /// the mandatory list and _calculatedColumnsIds. Each property name must match a
        /// "DisplayValue" counterpart below.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_all_Prev_period")]
        public StatementOfChangesValue CarryingAmountAtEndOfPreviousYear { get; set; }

        /// <summary>
        /// Id appears in _calculatedColumnsIds, so it is exported with AccountingType.None only
        /// when mandatory.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_all")]
        public StatementOfChangesValue AmountAtEndOfPeriod { get; set; }

        /// <summary>
        /// Calculated column under AccountingType.None, like AmountAtEndOfPeriod.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_gross")]
        public StatementOfChangesValue CostAtEndOfPeriod { get; set; }

        [DataMember]
        [Id("de-gaap-ci_grossCost.beginning")]
        public StatementOfChangesValue CostAtBeginningOfPeriod { get; set; }

        [DataMember]
        [Id("de-gaap-ci_gross.diff")]
        public StatementOfChangesValue CostDifferencesVersusPreviousPeriod { get; set; }

        [DataMember]
        [Id("de-gaap-ci_gross.addition")]
        public StatementOfChangesValue CostAdditions { get; set; }

        [DataMember]
        [Id("de-gaap-ci_gross.release")]
        public StatementOfChangesValue CostDisposals { get; set; }

        [DataMember]
        [Id("de-gaap-ci_gross.movements")]
        public StatementOfChangesValue CostReclassifications { get; set; }

        [DataMember]
        [Id("de-gaap-ci_gross.currChanges")]
        public StatementOfChangesValue CostChangesDueCurrencyTranslation { get; set; }

        /// <summary>
        /// Calculated column under AccountingType.None.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_accDepr")]
        public StatementOfChangesValue CumulativeDepreciation { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.beginning")]
        public StatementOfChangesValue DepreciationAtBeginningOfPeriod { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.diff")]
        public StatementOfChangesValue DepreciationDifferencesVersusPreviousPeriod { get; set; }

        /// <summary>
        /// Calculated column under AccountingType.None; the more detailed depreciation columns
        /// below are exported normally.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod")]
        public StatementOfChangesValue DepreciationCurrentPeriod { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod.regular")]
        public StatementOfChangesValue DepreciationCurrentPeriodRegular { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod.extraordinary")]
        public StatementOfChangesValue DepreciationCurrentPeriodExtraordinary { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod.impairment")]
        public StatementOfChangesValue DepreciationCurrentPeriodImpairment { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod.EStG7g_2")]
        public StatementOfChangesValue DepreciationCurrentPeriodEStG7g { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.DeprPeriod.misc")]
        public StatementOfChangesValue DepreciationCurrentPeriodMiscellaneous { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.addition")]
        public StatementOfChangesValue DepreciationAddition { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.release")]
        public StatementOfChangesValue DepreciationRelease { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.movements")]
        public StatementOfChangesValue DepreciationReclassifications { get; set; }

        [DataMember]
        [Id("de-gaap-ci_accDepr.currChanges")]
        public StatementOfChangesValue DepreciationChangesDueCurrencyTranslation { get; set; }

        [DataMember]
        [Id("de-gaap-ci_revaluation")]
        public StatementOfChangesValue Revaluation { get; set; }

        /// <summary>
        /// Only text column; its Id ends in ".comment", so the XML SetValues builds a
        /// StatementOfChangesText for it.
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_revaluation.comment")]
        public StatementOfChangesText RevaluationComment { get; set; }

        #endregion

        #region DataMemberDisplayValues

        /// <summary>
        /// Display properties are written by SetDisplayValues, which finds them by name; each
        /// Description holds the German label of its column.
        /// </summary>
        [Description(@"Buchwert zum Ende der Vorperiode")]
        [DataMember]
        public decimal? CarryingAmountAtEndOfPreviousYearDisplayValue
        {
            get; set;
        }

        [Description(@"Buchwert zum Ende der Periode")]
        [DataMember]
        public decimal? AmountAtEndOfPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"Anschaffungs- und Herstellungskosten zum Ende der Periode")]
        [DataMember]
        public decimal? CostAtEndOfPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"AHK zum Anfang der Periode")]
        [DataMember]
        public decimal? CostAtBeginningOfPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"AHK, Differenzen Vorperiode")]
        [DataMember]
        public decimal? CostDifferencesVersusPreviousPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"AHK, Zugänge")]
        [DataMember]
        public decimal? CostAdditionsDisplayValue
        {
            get; set;
        }

        [Description(@"AHK, Abgänge")]
        [DataMember]
        public decimal? CostDisposalsDisplayValue
        {
            get; set;
        }

        [Description(@"AHK, Umbuchungen")]
        [DataMember]
        public decimal? CostReclassificationsDisplayValue
        {
            get; set;
        }

        [Description(@"AHK, Währungsdifferenzen")]
        [DataMember]
        public decimal? CostChangesDueCurrencyTranslationDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen zum Ende der Periode")]
        [DataMember]
        public decimal? CumulativeDepreciationDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen zum Anfang der Periode")]
        [DataMember]
        public decimal? DepreciationAtBeginningOfPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen, Differenzen zum Ende der Periode")]
        [DataMember]
        public decimal? DepreciationDifferencesVersusPreviousPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"Abschreibungen, Sonderabschreibungen und sonstige Abzüge der Periode")]
        [DataMember]
        public decimal? DepreciationCurrentPeriodDisplayValue
        {
            get; set;
        }

        [Description(@"Abschreibungen, Sonderabschreibungen und sonstige Abzüge der Periode, planmäßige Abschreibung")]
        [DataMember]
        public decimal? DepreciationCurrentPeriodRegularDisplayValue
        {
            get; set;
        }

        [Description(@"Abschreibungen, Sonderabschreibungen und sonstige Abzüge der Periode, außerplanmäßige Abschreibung")]
        [DataMember]
        public decimal? DepreciationCurrentPeriodExtraordinaryDisplayValue
        {
            get; set;
        }

        [Description(@"Abschreibungen, Sonderabschreibungen und sonstige Abzüge der Periode, Sonderabschreibung")]
        [DataMember]
        public decimal? DepreciationCurrentPeriodImpairmentDisplayValue
        {
            get; set;
        }

        [Description(@"Abschreibungen, Sonderabschreibungen und sonstige Abzüge der Periode, Herabsetzungsbetrag nach § 7g Abs. 2 EStG")]
        [DataMember]
        public decimal? DepreciationCurrentPeriodEStG7gDisplayValue
        {
            get; set;
        }

        [Description(@"Abschreibungen, Sonderabschreibungen und sonstige Abzüge der Periode, AfA nicht zuordenbar")]
        [DataMember]
        public decimal? DepreciationCurrentPeriodMiscellaneousDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen, erfolgsneutrale Zugänge")]
        [DataMember]
        public decimal? DepreciationAdditionDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen, erfolgsneutrale Abgänge")]
        [DataMember]
        public decimal? DepreciationReleaseDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen, Umbuchungen")]
        [DataMember]
        public decimal? DepreciationReclassificationsDisplayValue
        {
            get; set;
        }

        [Description(@"Kumulierte Abschreibungen, Änderung durch Währungsdifferenzen")]
        [DataMember]
        public decimal? DepreciationChangesDueCurrencyTranslationDisplayValue
        {
            get; set;
        }

        [Description(@"Zuschreibungen")]
        [DataMember]
        public decimal? RevaluationDisplayValue
        {
            get; set;
        }

        /// <summary>
        /// Unlike the decimal display values, this property has neither a Description nor a
        /// DataMember attribute.
        /// </summary>
        public string RevaluationCommentDisplayValue
        {
            get; set;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Builds the instance through the virtual CreateClone and fills it through the virtual
        /// CopyTo.
        /// </summary>
        public override object Clone()
        {
            var target = CreateClone();
            CopyTo(target);
            return target;
        }

        protected override BaseTreeNode CreateClone()
        {
            return new StatementOfChangesGross();
        }

        /// <summary>
        /// A null target is ignored. The base copy runs first, and CopyFrom then copies this
        /// class's properties only when the target is a StatementOfChangesGross.
        /// </summary>
        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                base.CopyTo(baseTreeNode);

                var target = baseTreeNode as StatementOfChangesGross;
                if (target != null)
                {
                    target.CopyFrom(this);
                }
               
            }
        }

        #endregion ICloneable

    }
}
