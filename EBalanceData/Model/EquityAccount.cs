/*
 * Models one kind of equity account as a GAAP tree element with eight nullable amounts, each
 * tagged with a taxonomy id. SetValues loads stored Column elements into the matching properties
 * by id and then runs Calculate, which can first add weighted amounts from TopDownCalculation
 * entries and then rebuilds the year-end sum from the seven components. GetValuesAsXml writes back
 * only set components from the store list, so the derived sum is not persisted.
 * GetValuesAsXmlForReport writes the tagged amounts unfiltered for display. CopyTo and Reset
 * handle all eight amounts for cloning and clearing.
 */
namespace EBalanceData.Model
{
    using EBalanceData.Common;
    using EBalanceData.Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml.Linq;

    [DataContract]
    [Id("de-gaap-ci_dim_kindsOfEquityAccounts")]
    public class EquityAccount : GaapElement
    {
        /// <summary>
        /// Value of year end sum. (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd")]
        public decimal? SumYearEnd { get; private set; }

        /// <summary>
        /// Value of capital beginning of reporting year (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.begin)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.begin")]
        public decimal? Begin { get; private set; }

        /// <summary>
        /// Value of capital deposits (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.deposits)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.deposits")]
        public decimal? Deposits { get; private set; }

        /// <summary>
        /// Value of capital withdrawals (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.withdrawals)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.withdrawals")]
        public decimal? Withdrawals { get; private set; }

        /// <summary>
        /// Value of adjustments capital reserves. (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capAdjust6bRes)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capAdjust6bRes")]
        public decimal? CapitalAdjustmentReserves { get; private set; }

        /// <summary>
        /// Value of income shares. (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.incomeShare)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.incomeShare")]
        public decimal? IncomeShare { get; private set; }

        /// <summary>
        /// Value of capital movements. (de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capitalMovements)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capitalMovements")]
        public decimal? CapitalMovements { get; private set; }

        /// <summary>
        /// Value of other capital adjustments. (capitalAdjustmentOther)
        /// </summary>
        [DataMember]
        [Id("de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capitalAdjustmentOther")]
        public decimal? CapitalAdjustmentOther { get; private set; }

        /// <summary>
        /// Each Column's Id attribute selects the property whose Id attribute matches, and its
        /// Value is parsed as a nullable decimal.
        /// </summary>
        public void SetValues(XElement columnsValues)
        {
            if (columnsValues != null)
            {
                this.Comment = XmlHelper.GetAttributeValue(columnsValues, "Comment");

                // Descendants finds Column elements at any depth below columnsValues, not only
                // direct children.
                IEnumerable<XElement> Column = columnsValues.Descendants("Column");
                foreach (var column in Column)
                {
                    string id = XmlHelper.GetAttributeValue(column, "Id");
                    var value = XmlHelper.GetAttributeValueAsNullableDecimal(column, "Value");
                    this.SetPropertyValueByIdAttribute(id, value);
                }
            }

            // Calculate runs even when columnsValues is null, so the sum is rebuilt from whatever
            // amounts are already set.
            Calculate();
        }

        /// <summary>
        /// Builds a KindsOfEquityAccounts element with Id, Comment (empty when null) and a Columns
        /// list. Example: Begin 100 and every other amount null give one Column with the begin id
        /// and Value 100. SumYearEnd is never written because its id is missing from
        /// GetPopertiesToStore; it is rebuilt by Calculate when SetValues reads this XML back.
        /// </summary>
        public XElement GetValuesAsXml()
        {
            XElement columns = new XElement("Columns");
            var propertyWithValue = this.GetPropertiesNotNull<decimal?>();
            var popertiesToStore = this.GetPopertiesToStore();

            foreach (var property in propertyWithValue)
            {
                string id = property.GetId();
                // The cast to non-nullable decimal throws on a null value, so it depends on
                // propertyWithValue holding only set amounts.
                decimal value = (decimal)property.GetValue(this, null);
                if (!string.IsNullOrEmpty(id) && popertiesToStore.Contains(id))
                {
                    XElement column = new XElement("Column");
                    column.Add(new XAttribute("Id", id));
                    column.Add(new XAttribute("Value", value));
                    columns.Add(column);
                }
            }

            XElement root = new XElement("KindsOfEquityAccounts");
            root.Add(new XAttribute("Id", this.Id));
            root.Add(new XAttribute("Comment", this.Comment ?? string.Empty));
            root.Add(columns);

            return root;
        }

        /// <summary>
        /// Unlike GetValuesAsXml, this filters neither by the store list nor by null, so the sum is
        /// included and a null amount still yields a Column.
        /// </summary>
        public XElement GetValuesAsXmlForReport()
        {
            XElement columns = new XElement("Columns");
            var properties = this.GetProperties<decimal?>();

            foreach (var property in properties)
            {
                string id = property.GetId();
                decimal? value = (decimal?)property.GetValue(this, null);

                if (!string.IsNullOrEmpty(id))
                {
                    XElement column = new XElement("Column");
                    column.Add(new XAttribute("Id", id));
                    // The cast to object gives both branches a common type; a null amount is
                    // written as an empty Value attribute.
                    column.Add(new XAttribute("Value", value.HasValue ? (object)value.Value : string.Empty));
                    columns.Add(column);
                }
            }

            XElement root = new XElement("KindsOfEquityAccounts");
            root.Add(new XAttribute("Id", this.Id));
            root.Add(new XAttribute("Comment", this.Comment ?? string.Empty));
            root.Add(columns);

            return root;
        }

        /// <summary>
        /// Returns a blank EquityAccount; CopyTo below fills such an instance with the amounts.
        /// </summary>
        protected override BaseTreeNode CreateClone()
        {
            return new EquityAccount();
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            base.CopyTo(baseTreeNode);
            // The cast throws if the target is not an EquityAccount.
            var equityAccount = (EquityAccount)baseTreeNode;
            equityAccount.SumYearEnd = this.SumYearEnd;
            equityAccount.Begin = this.Begin;
            equityAccount.Deposits = this.Deposits;
            equityAccount.Withdrawals = this.Withdrawals;
            equityAccount.CapitalAdjustmentReserves = this.CapitalAdjustmentReserves;
            equityAccount.IncomeShare = this.IncomeShare;
            equityAccount.CapitalMovements = this.CapitalMovements;
            equityAccount.CapitalAdjustmentOther = this.CapitalAdjustmentOther;
        }

        public override void Reset()
        {
            base.Reset();

            // A chained assignment clears all eight amounts after the base state is reset.
            this.SumYearEnd =
            this.Begin =
            this.Deposits =
            this.Withdrawals =
            this.CapitalAdjustmentReserves =
            this.IncomeShare =
            this.CapitalMovements =
            this.CapitalAdjustmentOther = null;
        }

        /// <summary>
        /// True as soon as any decimal? property is set; the empty setter discards assignments, so
        /// the value is always derived from the amounts.
        /// </summary>
        public override bool HasValue
        {
            get
            {
                return this.GetPropertiesNotNull<decimal?>().Any();
            }

            set {}
        }

        /// <summary>
        /// Uses the same test as HasValue, so both properties always agree.
        /// </summary>
        public override bool HasValueToReport
        {
            get
            {
                return this.GetPropertiesNotNull<decimal?>().Any();
            }

            set { }
        }

        /// <summary>
        /// When IsCalculated is set, each TopDownCalculation entry's amounts are multiplied by its
        /// ArcWeight and added onto this account's own amounts before the sum is rebuilt.
        /// </summary>
        private void Calculate()
        {
            if (this.IsCalculated)
            {
                foreach (var addElement in this.TopDownCalculation)
                {
                    // Every TopDownCalculation entry must wrap an EquityAccount, or this cast
                    // throws.
                    var addTo = (EquityAccount)addElement.GaapElement;

                    // Nullable multiplication yields null when the entry's amount is null, so Add
                    // receives null for an entry that has no value for that column. The entry's
                    // SumYearEnd is not read; the sum comes only from the aggregated components.
                    this.Begin = this.Begin.Add(addTo.Begin * addElement.ArcWeight);
                    this.Deposits = this.Deposits.Add(addTo.Deposits * addElement.ArcWeight);
                    this.Withdrawals = this.Withdrawals.Add(addTo.Withdrawals * addElement.ArcWeight);
                    this.CapitalAdjustmentReserves = this.CapitalAdjustmentReserves.Add(addTo.CapitalAdjustmentReserves * addElement.ArcWeight);
                    this.IncomeShare = this.IncomeShare.Add(addTo.IncomeShare * addElement.ArcWeight);
                    this.CapitalMovements = this.CapitalMovements.Add(addTo.CapitalMovements * addElement.ArcWeight);
                    this.CapitalAdjustmentOther = this.CapitalAdjustmentOther.Add(addTo.CapitalAdjustmentOther * addElement.ArcWeight);
                }
            }

            // Berechnung Belegungsbogen: Jahresendbetrag (sum) = Beginn (begin) + Einlagen (deposits) – Entnahmen (withdrawals) + Verändrung Klg 6 b RüZinv (capAdjust6bRes) + Ergebnisanteile (incomeShare) + Kapitalbewegungen (capitalMovements) + Kapitalanpassung sonstige (capitalAdjustmentOther)
            this.SumYearEnd = null;
            // SumYearEnd was just cleared, so each call rebuilds the total rather than adding onto
            // the previous result. Example with all amounts set: Begin 100, Deposits 30,
            // Withdrawals 20 and the other four 5 each give 100 + 30 − 20 + 20 = 130.
            this.SumYearEnd = this.SumYearEnd.Add(this.Begin);
            this.SumYearEnd = this.SumYearEnd.Add(this.Deposits);
            // Withdrawals is the only term that is subtracted.
            this.SumYearEnd = this.SumYearEnd.Subtract(this.Withdrawals);
            this.SumYearEnd = this.SumYearEnd.Add(this.CapitalAdjustmentReserves);
            this.SumYearEnd = this.SumYearEnd.Add(this.IncomeShare);
            this.SumYearEnd = this.SumYearEnd.Add(this.CapitalMovements);
            this.SumYearEnd = this.SumYearEnd.Add(this.CapitalAdjustmentOther);
        }

        /// <summary>
        /// These are the ids GetValuesAsXml may write: the seven components, leaving out the
        /// derived year-end sum.
        /// </summary>
        private string[] GetPopertiesToStore()
        {
            // Zu berücksichtigende Elemente/Eigenschaften: The elements/properties to be considered:
            return new string[]
            { 
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.begin",
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.deposits",
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.withdrawals",
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capAdjust6bRes",
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.incomeShare",
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capitalMovements",
                "de-gaap-ci_table.kke.sumEquityAccounts.sumYearEnd.capitalAdjustmentOther",
            };
        }
    }

    /// <summary>
    /// One weighted contribution to a calculated equity account; Calculate multiplies each amount
    /// of GaapElement by ArcWeight, so a weight of -1 subtracts that element.
    /// </summary>
    public class AddToElement
    {
        public GaapElement GaapElement { get; set; }

        /// <summary>
        /// It was use for down to top calculation. It is use now top to down calculation
        /// </summary>
        [Obsolete("It was use for down to top calculation. It is use now top to down calculation")]
        public decimal Weight { get; set; }
        
        /// <summary>
        /// ArcWeight is the factor Calculate reads; Weight is not used there.
        /// </summary>
        public decimal ArcWeight { get; set; }
    }
}
