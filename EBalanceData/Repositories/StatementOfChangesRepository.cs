/*
 * Keeps the fixed-asset statement-of-changes rows of the taxonomy tree and their stored XML
 * document in step. It also checks those rows against the balance sheet and imports rows from an
 * outside XML file. Load runs ReadStatementOfChanges, which fills the tree elements from the
 * stored document. Every later save or delete first changes the element in memory and then
 * rewrites the matching Taxonomy entry under EBalanceStatementOfChanges /
 * StatementOfChanges[AmountType] / StatementOfChangesType[Type]. GetChangesFixedAssets,
 * ChangesFixedAssetsChanged and SaveChangesFixedAssets form one editing cycle through the shared
 * ChangesFixedAssetsRepository: load the element's XML there, edit and recalculate it, then copy
 * it back and persist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.Interfaces;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;
using EBalanceData.Utils;

namespace EBalanceData.Repositories
{
    /// <summary>
    /// Singleton repository; the current statement-of-changes type, amount type and accounting type
    /// are always read fresh from GcdElementsRepository, so results follow whatever general data is
    /// set at the time of each call.
    /// </summary>
    public class StatementOfChangesRepository : TaxonomyRepository
    {
        /// <summary>
        /// Null until Load runs and again after Reset; the Instance getter recreates it lazily.
        /// </summary>
        private static StatementOfChangesRepository _instance;

        /// <summary>
        /// Private so that instances are only made through Load.
        /// </summary>
        private StatementOfChangesRepository()
        {}

        public static StatementOfChangesRepository Instance
        {
            get
            {
                // The first access after Reset reloads, which re-reads the stored document into
                // the tree.
                if (_instance == null)
                {
                    Load();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Clears the in-memory values of every element of the current type and puts the accounting
        /// filter back to Tax before dropping the instance, so the shared tree does not keep the
        /// old values.
        /// </summary>
        public static void Reset()
        {
            if (_instance != null)
            {
                // Instance is non-null here, so this does not trigger a reload.
                foreach (var statementOfChanges in Instance.GetStatementOfChangesElements(GcdElementsRepository.Instance.GetStatementOfChangesType()))
                {
                    statementOfChanges.ResetStatementOfChanges();
                }
                Instance.SetAccountingFilterToStatementOfChangesElements(AccountingType.Tax);
            }
            _instance = null;
        }

        /// <summary>
        /// Calling this again on an existing instance does not make a new object; it re-reads the
        /// document and overwrites comments and values of the matched elements.
        /// </summary>
        public static void Load()
        {
            if (_instance == null)
            {
                _instance = new StatementOfChangesRepository();
            }
            _instance.ReadStatementOfChanges();
        }

        /// <summary>
        /// Gibt die Spiegelstrichelemente zum ausgewählten Anlageverzeichnis (Brutto, Brutto (kurz), Netto) zurück.<para/>
        /// </summary>
        public IEnumerable<IStatementOfChanges> GetStatementOfChangesElements(StatementOfChangesType statementOfChangesType)
        {
            // Type Gross, for example, maps to the id of the gross root, and the root's
            // descendants are returned sorted by Key with non-statement-of-changes nodes dropped.
            string strFirstStatementOfChangesId = GetIdOfFirstStatementOfChangesElement(statementOfChangesType);
            GaapElement firstElement = GaapElementsRepository.Instance.GetGaapElementById(strFirstStatementOfChangesId);

            if (firstElement != null)
            {
                return firstElement.Descendants().OrderBy(e => e.Key).OfType<IStatementOfChanges>();
            }

            return new List<IStatementOfChanges>();
        }

        /// <summary>
        /// Same as the other overload, but the root is searched within the
        /// StatementOfChangesFixedAssets section data fetched under the given taxonomy filter,
        /// which has been passed through the Monetary element-type filter first.
        /// </summary>
        public IEnumerable<IStatementOfChanges> GetStatementOfChangesElements(StatementOfChangesType statementOfChangesType, TaxonomyFilterTypes taxonomyFilter)
        {
            var firstStatementOfChangesId = GetIdOfFirstStatementOfChangesElement(statementOfChangesType);
            var statementOfChanges = GaapElementsRepository.Instance.GetGaapData(SectionType.StatementOfChangesFixedAssets, taxonomyFilter);
            GaapUtils.FilterElementsByElementType(statementOfChanges, new List<ElementType> { ElementType.Monetary });
            // The first top-level element whose subtree holds the root id wins; no match in any of
            // them gives an empty list.
            foreach (var element in statementOfChanges)
            {
                GaapElement firstElement = (GaapElement)element.Descendants().FirstOrDefault(e => e.Id == firstStatementOfChangesId);
                if (firstElement != null)
                {
                    return firstElement.Descendants().OrderBy(e => e.Key).OfType<IStatementOfChanges>();
                }
            }
            
            return new List<IStatementOfChanges>();
        }

		/// <summary>
		/// First step of the fixed-asset editing cycle: the element's values are loaded as XML into
		/// ChangesFixedAssetsRepository, and the elements are read back from there, so the order of
		/// these two calls matters.
		/// </summary>
		public IEnumerable<BaseTreeNode> GetChangesFixedAssets(int statementOfChangesKey)
        {
            GaapElement statementOfChanges = GaapElementsRepository.Instance.GetGaapElementByKey(statementOfChangesKey);
            // An unknown key passes null, and the shared repository is filled from null instead of
            // keeping values of the previously opened element.
            ChangesFixedAssetsRepository.Instance.SetValues(statementOfChanges != null ? ((IStatementOfChanges)statementOfChanges).GetValuesAsXml() : null);
            return ChangesFixedAssetsRepository.Instance.GetChangesFixedAssetsElements();
        }

        /// <summary>
        /// Takes an edited copy of a fixed-asset row, writes its value or text into the live tree
        /// element with the same key, and returns the nodes whose display must be refreshed.
        /// </summary>
        public IEnumerable<BaseTreeNode> ChangesFixedAssetsChanged(ChangesFixedAssets changesFixedAssets)
        {
            IList<BaseTreeNode> changedChangesFixedAssets = new List<BaseTreeNode>();

            if (changesFixedAssets != null)
            {
                // The live element is looked up by key, so the argument only supplies the key and
                // the new value.
                ChangesFixedAssets element = (ChangesFixedAssets)GaapElementsRepository.Instance.GetGaapElementByKey(changesFixedAssets.Key);
                if (element.ElementType == ElementType.Monetary)
                {
                    element.StatementOfChangesValue = changesFixedAssets.StatementOfChangesValue;
                    // Recalculation runs after the new value is set so that sums depend on it.
                    ChangesFixedAssetsRepository.Instance.CalculateChangesFixedAssets();
                    // A row without its own calculation only changes itself; a calculated row
                    // returns its ChangesFixedAssets ascendants instead, because their totals
                    // shift too.
                    if (!element.HasCalculation)
                    {
                        changedChangesFixedAssets.Add(element);
                    }
                    else
                    {
                        changedChangesFixedAssets = element.Ascendants().Where(baseNode => baseNode is ChangesFixedAssets).ToList();
                    }
                }
                else if (element.ElementType == ElementType.String)
                {
                    element.StatementOfChangesText = changesFixedAssets.StatementOfChangesText;
                    changedChangesFixedAssets.Add(element);
                }
            }

            return changedChangesFixedAssets;
        }

        /// <summary>
        /// Maps each statement-of-changes type to the id of the taxonomy root of its subtree; the
        /// root itself is excluded from the parent walks further down.
        /// </summary>
        public string GetIdOfFirstStatementOfChangesElement(StatementOfChangesType statementOfChangesType)
        {
            switch (statementOfChangesType)
            {
                case StatementOfChangesType.Gross:
                    return "de-gaap-ci_dim_changes.nt.ass.gross";
                case StatementOfChangesType.ShortGross:
                    return "de-gaap-ci_gross_bs.ass_short";
                case StatementOfChangesType.Net:
                    return "de-gaap-ci_net_bs.ass";
                default:
                    // Any other type gives an empty id.
                    return string.Empty;
            }
        }

        /// <summary>
        /// The filter is stored on the root element only; every descendant then recomputes its
        /// display values in Key order, so the root must be set before the loop runs.
        /// </summary>
        public void SetAccountingFilterToStatementOfChangesElements(AccountingType accountingFilter)
        {
            var idOfFirstStatementOfChangesElement = GetIdOfFirstStatementOfChangesElement(GcdElementsRepository.Instance.GetStatementOfChangesType());
            GaapElement firstStatementOfChangesElement = GaapElementsRepository.Instance.GetGaapElementById(idOfFirstStatementOfChangesElement);

            if (firstStatementOfChangesElement != null)
            {
                ((IStatementOfChanges)firstStatementOfChangesElement).AccountingFilter = accountingFilter;

                foreach (IStatementOfChanges statementOfChangesElement in firstStatementOfChangesElement.Descendants().OrderBy(element => element.Key).OfType<IStatementOfChanges>())
                {
                    statementOfChangesElement.SetDisplayValues();
                }
            }
        }

        /// <summary>
        /// Reads back the filter stored on the root of the current type, or None when that root is
        /// not found.
        /// </summary>
        public AccountingType GetAccountingFilterToStatementOfChangesElements()
        {
            var idOfFirstStatementOfChangesElement = GetIdOfFirstStatementOfChangesElement(GcdElementsRepository.Instance.GetStatementOfChangesType());
            GaapElement firstStatementOfChangesElement = GaapElementsRepository.Instance.GetGaapElementById(idOfFirstStatementOfChangesElement);

            return firstStatementOfChangesElement != null ? ((IStatementOfChanges)firstStatementOfChangesElement).AccountingFilter : AccountingType.None;
        }

        /// <summary>
        /// The hint text is returned only for elements that are calculated or not monetary; unknown
        /// keys and plain monetary inputs get an empty string.
        /// </summary>
        public string GetStatementOfChangesHint(int key)
        {
            GaapElement statementOfChangesElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
	        if (statementOfChangesElement != null && (statementOfChangesElement.IsCalculated || statementOfChangesElement.ElementType != ElementType.Monetary))
            {
                return Resource.Hint_StatementOfChanges;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns a message only when no element of the current type has a value to report;
        /// otherwise, and always for Net, it returns an empty string.
        /// </summary>
        public string ValidateStatementOfChanges()
        {
            var statementOfChangesType = GcdElementsRepository.Instance.GetStatementOfChangesType();
            var result = string.Empty;

            if (!GetStatementOfChangesElements(statementOfChangesType).Any(s => ((GaapElement)s).HasValueToReport))
            {
                // An empty gross statement is only reported when the fixed-assets balance element
                // has a non-null, non-zero reconciliation balance.
                if (statementOfChangesType == StatementOfChangesType.Gross)
                {
                    GaapElement fixedAssetsElement = GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_bs.ass.fixAss");
                    if (fixedAssetsElement != null)
                    {
                        if (fixedAssetsElement.ReconciliationBalance != null && fixedAssetsElement.ReconciliationBalance != 0)
                        {
                            result = Resource.Validate_StatementOfChangesGrossHasNoValues;
                        }
                    }
                }
                else if (statementOfChangesType == StatementOfChangesType.ShortGross)
                {
                    result = Resource.Validate_StatementOfChangesShortGrossHasNoValues;
                }
            }

            return result;
        }

        #region Check StatementOfChangesGross
        /// <summary>
        /// Checks if StatementOfChangesGross compare with balance elements are right.
        /// </summary>
        /// <returns>True if StatementOfChangesGross are right.</returns>
        public bool CheckStatementOfChanges()
        {
            // Both checks below are computed in full; the statement counts as correct only when
            // both come back empty.
            IDictionary<GaapElement, IStatementOfChanges> invalidateStatementOfChanges = GetInvalidateStatementOfChanges();
            IList<StatementOfChangesGross> invalidStatementOfChangesGross = GetInvalidCarryingAmountAtEndOfPreviousPeriod();

            return !invalidateStatementOfChanges.Any() && !invalidStatementOfChangesGross.Any();
        }

        /// <summary>
        /// Gets the statement of changes from which have compare with balance elements that will refilled.
        /// </summary>
        /// <returns>Statement of changes gross from which have compare with balance elements that will refilled.</returns>
        public Dictionary<GaapElement, IStatementOfChanges> GetInvalidateStatementOfChanges()
        {
            // Only the Gross type is checked; for other types the dictionary stays empty.
            var legalForms = GcdElementsRepository.Instance.GetLegalForms();
            var industries = GcdElementsRepository.Instance.GetIndustries();
            var statementOfChangesType = GcdElementsRepository.Instance.GetStatementOfChangesType();
            var accountingType = GcdElementsRepository.Instance.GetAccountingType();
            var invalideteStatementOfChanges = new Dictionary<GaapElement, IStatementOfChanges>();
            var idOfFirstStatementOfChangesElement = GetIdOfFirstStatementOfChangesElement(statementOfChangesType);

            if (statementOfChangesType == StatementOfChangesType.Gross)
            {
                // Each configured pair maps a balance-sheet element id (Key) to the id of the
                // statement-of-changes property to compare with (Value).
                foreach (var elementWithCompareWithBalance in EBalanceConfiguration.Instance.GetStatementOfChangesGrossElementsToCompareWithBalance(statementOfChangesType))
                {
                    // Alle Elemente des SectionHierarchy GaapElement
                    foreach (var statementOfChanges in GaapElementsRepository.Instance.GetGaapElementById(elementWithCompareWithBalance.Key)
                        .Descendants().Cast<GaapElement>()
                        .Where(e => IsReportedElement(e, legalForms, SectionType.BalanceSheet, accountingType, industries)))
                    {
                        // Dazu gehörige Element im Spiegelstrichelementebaum
                        var statementOfChangesGross = GaapElementsRepository.Instance.GetGaapElementsById(statementOfChanges.Id)
                            .Where(e => e.SectionType == SectionType.StatementOfChangesFixedAssets)
                            .Cast<IStatementOfChanges>().First(s => s.StatementOfChangesType == StatementOfChangesType.Gross);
                        // First throws when a reported balance element has no gross counterpart in
                        // the fixed-assets section. On a mismatch, the gross element's
                        // presentation ancestors below the root are recorded, and then the balance
                        // element itself.
                        if (!AreEqual(accountingType, statementOfChanges, statementOfChangesGross, elementWithCompareWithBalance.Value))
                        {
                            for (var parent = ((BaseTreeNode)statementOfChangesGross).PresentationParent; parent != null && parent.Id != idOfFirstStatementOfChangesElement; parent = parent.PresentationParent)
                            {
                                var parentElement = GaapElementsRepository.Instance.GetGaapElementById(parent.Id);
                                // Ancestors are added only once, so several failing children under
                                // one parent do not overwrite its entry.
                                if (!invalideteStatementOfChanges.ContainsKey(parentElement))
                                {
                                    invalideteStatementOfChanges[parentElement] = (IStatementOfChanges)parent;
                                }
                            }
                            // Keyed by the balance element and mapped to its gross counterpart; a
                            // later mismatch for the same element replaces the entry.
                            invalideteStatementOfChanges[statementOfChanges] = statementOfChangesGross;
                        }
                    }
                }
            }
            return invalideteStatementOfChanges;
        }

        /// <summary>
        /// Gets the lowest statement of changes elements which have incorrect carrying amount at end of previous period.
        /// </summary>
        /// <returns>List of lowest statement of changes elements which have incorrect carrying amount at end of previous period.</returns>
        public IList<StatementOfChangesGross> GetInvalidCarryingAmountAtEndOfPreviousPeriod()
        {
            IList<StatementOfChangesGross> invalidStatementOfChangesGross = new List<StatementOfChangesGross>();
            // Taxonomy versions below 6.1 skip this check and always yield an empty list.
            if (GcdElementsRepository.Instance.GetTaxonomyVersionValue() < 6.1m)
            {
                return invalidStatementOfChangesGross;
            }
            var statementOfChangesType = GcdElementsRepository.Instance.GetStatementOfChangesType();
            var idOfFirstStatementOfChangesElement = GetIdOfFirstStatementOfChangesElement(statementOfChangesType);
            // Elements are always taken from the gross tree, whatever type is currently selected,
            // while the parent walk stops at the root id of the current type.
            List<StatementOfChangesGross> lowestStatementOfChangesGrossElements = GetStatementOfChangesElements(StatementOfChangesType.Gross).Cast<StatementOfChangesGross>().ToList();
            foreach (var statementOfChangesElement in lowestStatementOfChangesGrossElements)
            {
                // For each failing element, its presentation ancestors below the root are added
                // without duplicates, and then the element itself.
                if (!ValidateCarryingAmountAtEndOfPreviousPeriod(statementOfChangesElement))
                {
                    for (var parent = statementOfChangesElement.PresentationParent; parent != null && parent.Id != idOfFirstStatementOfChangesElement; parent = parent.PresentationParent)
                    {
                        if (!invalidStatementOfChangesGross.Contains(parent))
                        {
                            invalidStatementOfChangesGross.Add((StatementOfChangesGross)parent);
                        }
                    }
                    invalidStatementOfChangesGross.Add(statementOfChangesElement);
                }
            }
            return invalidStatementOfChangesGross;
        }
        #endregion

        #region Private method

        /// <summary>
        /// Compares a balance-sheet element with one property of its statement-of-changes
        /// counterpart, chosen by its id attribute.
        /// </summary>
        private bool AreEqual(AccountingType accountingType, GaapElement balanceElement, IStatementOfChanges statementOfChangesElement, string statementOfChangesPropertyId)
        {
            var statementOfChangesValue = statementOfChangesElement.GetPropertyValueByIdAttribute<StatementOfChangesValue>(statementOfChangesPropertyId);
            if (statementOfChangesValue != null)
            {
                if (accountingType == AccountingType.Tax)
                {
                    // Tax balances compare the financial value with the tax value only.
                    return balanceElement.Financial.AreEqual(statementOfChangesValue.TaxValue);
                }
                if (accountingType == AccountingType.Trade)
                {
                    // Trade balances must match twice. Financial 100 with trade value 100 passes
                    // the first test; adjustment 5 plus reclassification -2 gives 3, which must
                    // equal a trade-to-tax difference of 3.
                    return balanceElement.Financial.AreEqual(statementOfChangesValue.TradeValue) && balanceElement.ReconciliationAdjustment.Add(balanceElement.ReconciliationReclassification).AreEqual(statementOfChangesValue.DifferenceTradeToTaxValue);
                }
            }
            // With no stored property, or an accounting type other than Tax and Trade, the balance
            // element is only equal when its financial value is 0.
            return balanceElement.Financial.AreEqual(0);
        }

        /// <summary>
        /// The carrying amount at the end of the previous year must equal cost minus depreciation
        /// at the beginning of the period; cost 1000 and depreciation 400 need a carrying amount of
        /// 600.
        /// </summary>
        private bool ValidateCarryingAmountAtEndOfPreviousPeriod(StatementOfChangesGross statementOfChangesGross)
        {
            if (statementOfChangesGross.CarryingAmountAtEndOfPreviousYear != null)
            {
                return statementOfChangesGross.CarryingAmountAtEndOfPreviousYear.Equals(statementOfChangesGross.CostAtBeginningOfPeriod - statementOfChangesGross.DepreciationAtBeginningOfPeriod);
            }
            
            // Without a carrying amount the row is valid only when cost and depreciation are both
            // null, or when their difference equals a freshly constructed StatementOfChangesValue.
            return statementOfChangesGross.CostAtBeginningOfPeriod == null && statementOfChangesGross.DepreciationAtBeginningOfPeriod == null || new StatementOfChangesValue().Equals(statementOfChangesGross.CostAtBeginningOfPeriod - statementOfChangesGross.DepreciationAtBeginningOfPeriod);
        }

        #endregion

        #region Actions
        /// <summary>
        /// Shows a file dialog limited to XML files; cancelling gives an empty string, which
        /// callers can treat as no selection.
        /// </summary>
        public string SelectStatementOfChangesFileToImport()
        {
            using (OpenFileDialog fbdUploadStatementOfChanges = new OpenFileDialog())
            {
                fbdUploadStatementOfChanges.Filter = "XML-Dateien (*.xml)|*.xml";

                if (fbdUploadStatementOfChanges.ShowDialog() == DialogResult.OK)
                {
                    return fbdUploadStatementOfChanges.FileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns the first non-empty message, so the
        /// industry error takes precedence over the others. A file that cannot be read as XML gives
        /// the format message, and a file that passes all checks gives an empty string.
        /// </summary>
        public string ValidateFileToImport(string fileName)
        {
            XDocument fileToImport = FilesManager.GetXmlData(fileName, true);
            if (fileToImport != null)
            {
                var validationMessage = ValidateIndustries(fileToImport);
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    return validationMessage;
                }

                validationMessage = ValidateStatementType(fileToImport);
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    return validationMessage;
                }

                validationMessage = ValidateAccountingType(fileToImport);
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    return validationMessage;
                }

                validationMessage = ValidateFiscalYear(fileToImport);
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    return validationMessage;
                }

                validationMessage = ValidateStatementOfChangesType(fileToImport);
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    return validationMessage;
                }
            }
            else
            {
                return Resource.ValidateImportStatementOfChangesFormat;
            }
            return string.Empty;
        }

        private string ValidateIndustries(XDocument fileToImport)
        {
            // A missing Industries element is a format error; any value other than the one
            // expected K id is an industry mismatch.
            var industryElement = XmlHelper.GetElement(fileToImport, "Industries");
            if (industryElement == null)
            {
                return Resource.ValidateImportStatementOfChangesFormat;
            }
            if (industryElement.Value != "de-gcd_genInfo.report.id.specialAccountingStandard.K")
            {
                return Resource.ValidateImportStatementOfChangesIndustries;
            }
            return string.Empty;
        }

        private string ValidateStatementType(XDocument fileToImport)
        {
            // The file's statement type must equal the id of the statement type currently set.
            var typeElement = XmlHelper.GetElement(fileToImport, "StatementType");
            if (typeElement == null)
            {
                return Resource.ValidateImportStatementOfChangesFormat;
            }
            if (typeElement.Value != GcdElementsRepository.Instance.GetStatementType().GetId())
            {
                return Resource.ValidateImportStatementOfChangesStatementType;
            }
            return string.Empty;
        }

        private string ValidateAccountingType(XDocument fileToImport)
        {
            var accountingTypeElement = XmlHelper.GetElement(fileToImport, "AccountingType");
            if (accountingTypeElement == null)
            {
                return Resource.ValidateImportStatementOfChangesFormat;
            }
            // A containment test, not equality: the file value passes when it appears anywhere
            // inside the current accounting type id.
            if (!GcdElementsRepository.Instance.GetAccountingType().GetId().Contains(accountingTypeElement.Value))
            {
                return Resource.ValidateImportStatementOfChangesAccountingType;
            }
            return string.Empty;
        }

        private string ValidateFiscalYear(XDocument fileToImport)
        {
            var fiscalYearBeginElement = XmlHelper.GetElement(fileToImport, "FiscalYearBegin");
            var fiscalYearEndElement = XmlHelper.GetElement(fileToImport, "FiscalYearEnd");
            if (fiscalYearBeginElement == null || fiscalYearEndElement == null)
            {
                return Resource.ValidateImportStatementOfChangesFormat;
            }
            // Both dates are compared as strings with the ToString form of the stored values; a
            // missing stored value also counts as a fiscal-year mismatch.
            var fiscalYearBeginGcd = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearBegin", "");
            var fiscalYearEndGcd = GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearEnd", "");
            if ((fiscalYearBeginGcd == null || fiscalYearBeginElement.Value != fiscalYearBeginGcd.Value.ToString()) ||
                (fiscalYearEndGcd == null || fiscalYearEndElement.Value != fiscalYearEndGcd.Value.ToString()))
            {
                return Resource.ValidateImportStatementOfChangesFiscalYear;
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the Gross block is checked, under the section for the current amount type. A file
        /// without that amount-type section passes, while one that has it but lacks a Gross block
        /// fails.
        /// </summary>
        private string ValidateStatementOfChangesType(XDocument fileToImport)
        {
            const StatementOfChangesType statementOfChangesType = StatementOfChangesType.Gross;
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
            var statementOfChangesTypeElement = XmlHelper.GetElement(fileToImport, "StatementOfChanges", "AmountType", amountType.GetDescription());
            if (statementOfChangesTypeElement != null)
            {
                var typeElement = XmlHelper.GetElement(statementOfChangesTypeElement, "StatementOfChangesType", "Type", statementOfChangesType.GetId());
                if (typeElement == null)
                {
                    return Resource.ValidateImportStatementOfChangesType;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Liest die Werte der Gcd-Elemente aus der Datei <paramref name="fileName"/> (z.B. aus der Übermittlung)
        /// und gibt diese zurück.
        /// </summary>
        /// <param name="fileName">
        /// Absoluter Pfad zur Datei, aus der die Werte der Gcd-Elemente gelesen werden.
        /// </param>
        /// <returns>
        /// Ein Dictionary mit dem Label als Schlüssel und dem Textwert als Wert.
        /// </returns>
        public Dictionary<string, string> GetInfoOfStatementOfChangesFileToImport(string fileName)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            XDocument fileToImport = FilesManager.GetXmlData(fileName, true);
            if (fileToImport != null)
            {
                // Each descendant of GcdValues adds a Label to TextValue pair; a label that
                // appears twice keeps the later value. An unreadable file or a missing GcdValues
                // gives an empty dictionary.
                var gcdValues = XmlHelper.GetElement(fileToImport, "GcdValues");
                if (gcdValues != null)
                {
                    // Erfasste Werte der Gcd-Elemente in das Dictionary packen
                    foreach (var gcdValueElement in gcdValues.Descendants())
                    {
                        values[XmlHelper.GetAttributeValue(gcdValueElement, "Label")] = XmlHelper.GetAttributeValue(gcdValueElement, "TextValue");
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Replaces the stored Gross block for the current amount type with the one from the file
        /// and returns true. It returns false when the file is unreadable, lacks that block, or
        /// when the stored document has no section for the amount type.
        /// </summary>
        public bool ImportStatementOfChanges(string fileName)
        {
            XDocument fileToImport = FilesManager.GetXmlData(fileName, true);
            if (fileToImport != null)
            {
                const StatementOfChangesType statementOfChangesType = StatementOfChangesType.Gross;
                AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
                var statementOfChangesTypeElementToRead = XmlHelper.GetElement(fileToImport, "StatementOfChanges", "AmountType", amountType.GetDescription());
                if (statementOfChangesTypeElementToRead != null)
                {
                    var statementOfChangesElementToRead = XmlHelper.GetElement(statementOfChangesTypeElementToRead, "StatementOfChangesType", "Type", statementOfChangesType.GetId());
                    if (statementOfChangesElementToRead != null)
                    {
                        // Only the stored document is changed here; the tree elements are filled
                        // from it when ReadStatementOfChanges runs, which Load does.
                        XDocument imported = FilesManager.GetStatementOfChangesData();
                        var statementOfChangesTypeElement = XmlHelper.GetElement(imported, "StatementOfChanges", "AmountType", amountType.GetDescription());
                        var statementOfChangesElement = XmlHelper.GetElement(statementOfChangesTypeElement, "StatementOfChangesType", "Type", statementOfChangesType.GetId());
                        if (statementOfChangesTypeElement != null)
                        {
                            if (statementOfChangesElement != null)
                            {
                                // The old Gross block is removed first so that the type section
                                // holds only one Gross block after the import.
                                statementOfChangesElement.Remove();
                            }
                            // LINQ to XML adds a copy when the added element already has a parent,
                            // so the block read from the import file is copied into the stored
                            // document.
                            statementOfChangesTypeElement.Add(statementOfChangesElementToRead);
                            FilesManager.SetStatementOfChangesData(imported);
                            return true;
                        }   
                    }
                }
            }
            return false;
        }
        #endregion

        #region Repository-Methods

        /// <summary>
        /// Liests die Werte des SpMR-Elements mit dem gegebenen Schlüssel aus und gibt diese zurück. 
        /// </summary>
        /// <param name="key">Technischer Schlüssel des SpMR-Elements, von dem die Werte gelesen werden sollen.</param>
        /// <param name="propertyName">Name des SpMR-Elements, von dem die Werte geladen werden sollen.</param>
        /// <returns>Eine Dictionary mit dem Bezeichner als Schlüssel und den dazugehörigen Werten als Dictionary-Wert</returns>
        public Dictionary<string, decimal?> GetStatementOfChangesValue(int key, string propertyName)
        {
            // Keys are the German labels shown to the user; an unknown key or an unset property
            // gives an empty dictionary.
            var statementOfChanges = new Dictionary<string, decimal?>();
            GaapElement statementChangesElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
            if (statementChangesElement != null)
            {
                var changes = statementChangesElement.GetPropertyValue<StatementOfChangesValue>(propertyName);
                if (changes != null)
                {
                    var accountingType = GcdElementsRepository.Instance.GetAccountingType();
                    if (accountingType == AccountingType.Trade)
                    {
                        statementOfChanges["Handelsbilanzwert"] = changes.TradeValue;
                        statementOfChanges["Überleitungswert"] = changes.DifferenceTradeToTaxValue;
                    }
                    // Tax accounting shows the tax value directly. Otherwise the tax value is
                    // trade plus difference, using whichever is present when one is null: trade
                    // 1000 with difference -50 gives 950, and trade null with difference 20 gives
                    // 20.
                    statementOfChanges["Steuerbilanzwert"] = accountingType == AccountingType.Tax ? changes.TaxValue : (changes.TradeValue == null ? changes.DifferenceTradeToTaxValue : (changes.DifferenceTradeToTaxValue == null ? changes.TradeValue : changes.TradeValue + changes.DifferenceTradeToTaxValue));
                }
            }
            return statementOfChanges;
        }

        /// <summary>
        /// Does nothing when values is null. Otherwise it sets comment, numbers and texts on the
        /// live element before persisting, so the file entry is written from the updated element.
        /// </summary>
        public void SaveOrUpdate(int key, Dictionary<string, Dictionary<string, decimal?>> values, Dictionary<string, Dictionary<string, string>> textValues, string comment)
        {
            if (values != null)
            {
                IStatementOfChanges statementOfChanges = (IStatementOfChanges)GaapElementsRepository.Instance.GetGaapElementByKey(key);
                if (statementOfChanges != null)
                {
                    ((GaapElement)statementOfChanges).Comment = comment;
                    statementOfChanges.SetValues(values);
                    statementOfChanges.SetTextValues(textValues);
                    SaveStatementOfChangesInFile(statementOfChanges);
                }
            }
        }

        /// <summary>
        /// Last step of the fixed-asset editing cycle: takes the edited XML from
        /// ChangesFixedAssetsRepository, clears the element, applies the XML and writes the file
        /// entry.
        /// </summary>
        public IEnumerable<BaseTreeNode> SaveChangesFixedAssets(int key, string comment)
        {
            IEnumerable<BaseTreeNode> colleaguesToReEvaluate = new List<BaseTreeNode>();
            IStatementOfChanges statementOfChanges = (IStatementOfChanges)GaapElementsRepository.Instance.GetGaapElementByKey(key);
            if (statementOfChanges != null)
            {
                GaapElement statementOfChangesElement = (GaapElement)statementOfChanges;
                statementOfChangesElement.Comment = comment;
                XElement valuesToSave = ChangesFixedAssetsRepository.Instance.GetValuesAsXml();
                // The reset before SetValues keeps values that are absent from the edited XML from
                // surviving on the element.
                statementOfChanges.ResetStatementOfChanges();
                statementOfChanges.SetValues(valuesToSave);
                SaveStatementOfChangesInFile(statementOfChanges);
                // The Where is deferred, so the ascendants are enumerated when the caller reads
                // the result.
                colleaguesToReEvaluate = statementOfChangesElement.Ascendants().Where(element => element is IStatementOfChanges);
            }
            return colleaguesToReEvaluate;
        }

        /// <summary>
        /// Löscht die Werte des SpMR-Elements mit dem gegebenen Schlüssel.
        /// </summary>
        /// <param name="key">Technischer Schlüssel des SpMR-Elements, deren Werte gelöscht werden sollen.</param>
        public void Delete(int key)
        {
            // Clears comment and values in memory and removes every stored entry with the
            // element's Id; an unknown key does nothing.
            IStatementOfChanges statementOfChanges = (IStatementOfChanges)GaapElementsRepository.Instance.GetGaapElementByKey(key);
            if (statementOfChanges != null)
            {
                ((GaapElement)statementOfChanges).Comment = string.Empty;
                statementOfChanges.ResetStatementOfChanges();
                DeleteStatementOfChangesInFile(statementOfChanges);
            }
        }

        /// <summary>
        /// Ließt die im Anlageverzeichnis erfassten SpMR-Elemente aus den Dateien aus und speichert diese in den entsprechenden Elementen
        /// Ließt die vorhandenen Spiegelstrichelemente aus der Datei ein und speichert die Werte in den zugehörigen
        /// Elementen im Taxonomiebaum.
        /// </summary>
        private void ReadStatementOfChanges()
        {
            // The section is made on demand, so reading a missing document or missing section also
            // writes an empty structure back through FilesManager.
            XDocument statementOfChangesDocument = FilesManager.GetStatementOfChangesData();
            var statementOfChangesType = GcdElementsRepository.Instance.GetStatementOfChangesType();
            XElement section = GetOrCreateSection(statementOfChangesDocument, statementOfChangesType.GetId());
            if (section != null)
            {
                var legalForms = GcdElementsRepository.Instance.GetLegalForms();
                var industries = GcdElementsRepository.Instance.GetIndustries();
                const SectionType filter = SectionType.StatementOfChangesFixedAssets;
                var accountingType = GcdElementsRepository.Instance.GetAccountingType();

                // Each stored Taxonomy entry is matched to the tree element with the same Id whose
                // GetId equals the current type's id, since several elements share an Id. It is
                // applied only when reported under the current legal forms, industries and
                // accounting type; unmatched entries stay in the file untouched.
                foreach (XElement savedItem in XmlHelper.GetElements(section, "Taxonomy"))
                {
                    string id = XmlHelper.GetAttributeValue(savedItem, "Id");
                    var taxonomyElement = GaapElementsRepository.Instance.GetGaapElementsById(id)
                                                                .FirstOrDefault(g => g.GetId() == statementOfChangesType.GetId());
                    if (taxonomyElement != null && IsReportedElement(taxonomyElement, legalForms, filter, accountingType, industries))
                    {
                        taxonomyElement.Comment = XmlHelper.GetAttributeValue(savedItem, "Comment");
                        ((IStatementOfChanges)taxonomyElement).SetValues(XmlHelper.GetElement(savedItem, "Columns"));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the section to save statement of changes.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="statementOfChangesType">Type of the statement of changes.</param>
        private static XElement GetOrCreateSection(XDocument xDocument, string statementOfChangesType)
        {
            // Walks or builds the path root, then StatementOfChanges for the current amount type,
            // then StatementOfChangesType for the given type. Each level it has to add is written
            // back at once.
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            if (xDocument == null)
            {
                xDocument = new XDocument();
                XElement main = new XElement("EBalanceStatementOfChanges");
                xDocument.Add(main);
                FilesManager.SetStatementOfChangesData(xDocument);
            }
            XElement rootElement = XmlHelper.GetElement(xDocument, "EBalanceStatementOfChanges");

            var element = XmlHelper.GetElement(xDocument, "StatementOfChanges", "AmountType", amountType.GetDescription());
            if (element == null)
            {
                element = new XElement("StatementOfChanges");
                element.SetAttributeValue("AmountType", amountType.GetDescription());
                rootElement.Add(element);
                FilesManager.SetStatementOfChangesData(xDocument);
            }

            var statementOfChangesElement = XmlHelper.GetElement(element, "StatementOfChangesType", "Type", statementOfChangesType);
            if (statementOfChangesElement == null)
            {
                statementOfChangesElement = new XElement("StatementOfChangesType");
                statementOfChangesElement.Add(new XAttribute("Type", statementOfChangesType));
                element.Add(statementOfChangesElement);
                FilesManager.SetStatementOfChangesData(xDocument);
            }
            return statementOfChangesElement;
        }

        /// <summary>
        /// Removes the StatementOfChanges element whose StatementOfChangesType attribute equals the
        /// given type and writes the document only when one was found.
        /// </summary>
        private static void DeleteSection(XDocument xDocument, string statementOfChangesType)
        {
            var statementOfChangesSection = XmlHelper.GetElement(xDocument, "StatementOfChanges", "StatementOfChangesType", statementOfChangesType);
            if (statementOfChangesSection != null)
            {
                statementOfChangesSection.Remove();
                FilesManager.SetStatementOfChangesData(xDocument);
            }
        }

        /// <summary>
        /// Deleting first leaves at most one entry per Id in the section; the document is then
        /// fetched again so the new entry is added to the version the delete wrote.
        /// </summary>
        private void SaveStatementOfChangesInFile(IStatementOfChanges statementOfChanges)
        {
            DeleteStatementOfChangesInFile(statementOfChanges);
            XDocument statementOfChangesDocument = FilesManager.GetStatementOfChangesData();
            // The section is chosen by the element's own GetId rather than by the current type.
            XElement section = GetOrCreateSection(statementOfChangesDocument, statementOfChanges.GetId());
            if (section != null)
            {
                GaapElement statementOfChangesElement = (GaapElement)statementOfChanges;
                XElement taxonomy = new XElement("Taxonomy");
                taxonomy.Add(new XAttribute("Id", ((BaseTreeNode)statementOfChanges).Id));
                // A null comment is stored as an empty attribute.
                taxonomy.Add(new XAttribute("Comment", string.IsNullOrEmpty(statementOfChangesElement.Comment) ? "" : statementOfChangesElement.Comment));
                taxonomy.Add(statementOfChanges.GetValuesAsXml());
                section.Add(taxonomy);
            }
            FilesManager.SetStatementOfChangesData(statementOfChangesDocument);
        }


        /// <summary>
        /// Every entry with the element's Id is removed, including duplicates, and the document is
        /// written even when nothing matched.
        /// </summary>
        private void DeleteStatementOfChangesInFile(IStatementOfChanges statementOfChanges)
        {
            XDocument statementOfChangesDocument = FilesManager.GetStatementOfChangesData();
            XElement section = GetOrCreateSection(statementOfChangesDocument, statementOfChanges.GetId());
            if (section != null)
            {
                var savedStatementOfChangesElements = XmlHelper.GetElements(section, "Taxonomy", "Id", ((BaseTreeNode)statementOfChanges).Id);
                for (int i = savedStatementOfChangesElements.Count - 1; i >= 0; i--)
                {
                    savedStatementOfChangesElements[i].Remove();
                }
                FilesManager.SetStatementOfChangesData(statementOfChangesDocument);
            }
        }
        #endregion
	}
}
