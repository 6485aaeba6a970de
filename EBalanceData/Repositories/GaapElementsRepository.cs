/*
 * Loads a GAAP taxonomy tree from presentation and definition XML into one shared instance, then
 * answers queries, consistency checks and hints over it. The first read of Instance builds every
 * node recursively, indexes each one by its integer key and keeps the roots separately. It then
 * links calculation arcs, definition parents, read-only and takeover flags and the calculated
 * flag, in that order, before loading dependent repositories and raising AfterCreatedRepository.
 * Many queries and checks also read the current state of GcdElementsRepository.Instance, so their
 * results change with it. The validators walk balance-sheet and income-statement nodes and compare
 * each calculated parent with the arc-weighted sum of its children, either as a yes/no answer or
 * as the list of failing parents.
 */
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;
using EBalanceData.Utils;
using Valvavel.Core.Diagnostics.Logging;
using System.Xml.Linq;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using System;

namespace EBalanceData.Repositories
{
    /// <summary>
    /// The private constructor leaves Instance as the only way to obtain an object. Reset discards
    /// that object, so the next access rebuilds it from the files.
    /// </summary>
    public class GaapElementsRepository : TaxonomyRepository
    {
        /// <summary>
        /// Used to warn when a presentation node has no matching definition node.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private static GaapElementsRepository _instance;

        /// <summary>
        /// Every node created from the presentation file, at any depth, keyed by its key attribute.
        /// When two nodes share a key, the one registered first stays.
        /// </summary>
        private Dictionary<int, GaapElement> _gaapElementsMappingByKey;
        /// <summary>
        /// Only the root node returned for each top-level presentation entry; descendants are
        /// reached through children, unlike the key map, which holds all nodes.
        /// </summary>
        private List<GaapElement> _gaapElements;

        private GaapElementsRepository() { }

        public static GaapElementsRepository Instance
        {
            get
            {
                // Creation is lazy: nothing is read until the first access.
                if (_instance == null)
                {
                    // _instance is assigned before ReadGaapData runs, so the Instance read at the
                    // end of ReadGaapData, used for the event, returns this same object instead of
                    // starting a second load.
                    _instance = new GaapElementsRepository();
                    _instance.ReadGaapData();
                }
                return _instance;
            }
        }

        public static void Reset()
        {
            // The next Instance access builds a fresh repository and reads all files again.
            // Handlers on the static AfterCreatedRepository stay attached and are notified again.
            _instance = null;
        }

        /// <summary>
        /// Raised once per load at the end of ReadGaapData, with the new repository as sender and
        /// empty event args.
        /// </summary>
        public static event EventHandler AfterCreatedRepository;

        /// <summary>
        /// Filled from the de-gaap-ci root attribute of the definition file and given to every
        /// non-industry node; BranchNamespace comes from de-bra and goes to industry nodes.
        /// </summary>
        public XNamespace GaapNamespace { get; set; }
        public XNamespace BranchNamespace { get; set; }

        /// <summary>
        /// Liefert Elemente zu den entsprechen Bereichen.
        /// </summary>
        public IEnumerable<GaapElement> GetGaapElements(SectionType sectionType)
        {
            // Only root nodes are searched. SectionType is used as a bit set, so an element
            // matches when it shares any bit with the requested mask.
            return _gaapElements.Where(g => (g.SectionType & sectionType) > 0);
        }

        /// <returns>Immer alle Gaap-Elemente.</returns>
        public IEnumerable<GaapElement> GetAllGaapElements()
        {
            // Every loaded node at any depth, in dictionary enumeration order, which is not sorted
            // by key.
            return _gaapElementsMappingByKey.Values;
        }

        public IEnumerable<GaapElement> GetAllGaapElements(SectionType sectionType)
        {
            // Same bitwise section test as GetGaapElements, but over all nodes instead of only
            // roots.
            return _gaapElementsMappingByKey.Values.Where(g => (g.SectionType & sectionType) > 0);
        }

        public IEnumerable<GaapElement> GetPresentationGaapElements()
        {
            // Nodes are returned by ascending key, and ordering before filtering keeps that order
            // in the result.
            IOrderedEnumerable<GaapElement> result = _gaapElementsMappingByKey.Values.OrderBy(e => e.Key);
            List<AccountingType> accountingTypes = new List<AccountingType>
                {
                    GcdElementsRepository.Instance.GetAccountingType()
                };

            // The mask always contains the balance sheet and gains one bit per feature that
            // GcdElementsRepository reports. For example, a closing statement with taxable profit
            // gives BalanceSheet | IncomeStatement | TaxableProfitLoss.
            SectionType sectionType = SectionType.BalanceSheet;

            if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Closing)
            {
                sectionType |= SectionType.IncomeStatement;
            }

            if (GcdElementsRepository.Instance.HasTaxableProfitLoss())
            {
                sectionType |= SectionType.TaxableProfitLoss;
            }

            if (GcdElementsRepository.Instance.HasTaxableProfitLossPartnership())
            {
                sectionType |= SectionType.TaxableProfitLossPartnership;
            }

            if (GcdElementsRepository.Instance.HasIncomeUse())
            {
                sectionType |= SectionType.AppropriationOfNetProfit;
            }

            if (GcdElementsRepository.Instance.HasTransitionProfitsLosses())
            {
                sectionType |= SectionType.TransitionProfitsLosses;
            }

            // A node is also dropped when its NotPermittedFor equals the current accounting type.
            // The query is deferred: the mask is fixed now, but the nodes are read when the caller
            // enumerates.
            return result.Where(
                e => (e.SectionType & sectionType) > 0 && !accountingTypes.Contains(e.FiscalReference.NotPermittedFor));
        }

        /// <summary>
        /// Liefert Elemente als Bäume mit entsprechenden Bereichen und nach entsprechenden Filter.
        /// </summary>
        public IList<BaseTreeNode> GetGaapData(SectionType sectionType, TaxonomyFilterTypes taxonomyFilters)
        {
            // The single accounting type is wrapped in a list because the accounting-type filter
            // takes a collection.
            IList<AccountingType> accountingTypes = new List<AccountingType>
                {
                    GcdElementsRepository.Instance.GetAccountingType()
                };

            // Only root nodes are selected, and the filters below receive clones of them rather
            // than the stored nodes.
            var gaapElements = GetGaapElements(sectionType).Select(gaapElement => (BaseTreeNode)gaapElement.Clone()).ToList();

            GaapUtils.FilterElementsByLegalForm(gaapElements, GcdElementsRepository.Instance.GetLegalForms());
            GaapUtils.FilterElementsByIndustry(gaapElements, GcdElementsRepository.Instance.GetIndustries());
            // The filters run in this order: legal form, industry, operating result type with
            // Neutral and Gkv as the types passed, accounting type, and finally the caller's
            // taxonomy filters.
            GaapUtils.FilterElementsByOperatingResultType(gaapElements, new List<OperatingResultType>
				    { 
                        OperatingResultType.Neutral,
                        OperatingResultType.Gkv
				    });
            GaapUtils.FilterElementsByAccountingType(gaapElements, accountingTypes);
            GaapUtils.FilterElements(gaapElements, taxonomyFilters);

            return gaapElements;
        }

        /// <summary>
        /// Builds a flat report list over all nodes: those passing IsReportedElement for the given
        /// section and the current legal forms, industries and accounting type, sorted by key.
        /// </summary>
        public IList<GaapElement> GetReportElements(SectionType sectionType, TaxonomyFilterTypes taxonomyFilters)
        {
            LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
            Industries industries = GcdElementsRepository.Instance.GetIndustries();
            AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

            var result = _gaapElementsMappingByKey.Values.Where(e => IsReportedElement(e, legalForms, sectionType, accountingType, industries))
                .OrderBy(e => e.Key).ToList();

            // With any filter other than None, nodes without a report value are dropped before
            // their missing ancestors are added back.
            if (taxonomyFilters != TaxonomyFilterTypes.None)
            {
                result = result.Where(e => !string.IsNullOrEmpty(e.ReportValue)).ToList();
            }

            // Each missing presentation ancestor is inserted directly before its descendant,
            // walking up until an ancestor already in the list or the root. For C under B under A
            // with neither present, B goes in at i giving [B, C], then A at i giving [A, B, C].
            // The outer loop then passes over the inserted ancestors, whose parents are now
            // present, so the Contains check keeps anything from being inserted twice.
            for (int i = 0; i < result.Count; i++)
            {
                for (var parent = result[i].PresentationParent; parent != null && !result.Contains<BaseTreeNode>(parent); parent = parent.PresentationParent)
                {
                    result.Insert(i, (GaapElement)parent);
                }
            }

            return result;
        }

        public GaapElement GetGaapElementByKey(int key)
        {
            // An unknown key gives null instead of an exception.
            if (_gaapElementsMappingByKey.ContainsKey(key))
            {
                return _gaapElementsMappingByKey[key];
            }

            return null;
        }

        public GaapElement GetGaapElementById(string id)
        {
            // Ids are not enforced unique across nodes, so this returns whichever match the
            // dictionary yields first, or null; GetGaapElementsById returns all matches.
            return _gaapElementsMappingByKey.Values.FirstOrDefault(e => e.Id == id);
        }

        public IEnumerable<GaapElement> GetGaapElementsById(string id)
        {
            return _gaapElementsMappingByKey.Values.Where(e => e.Id == id);
        }

        public void ResetAllValues()
        {
            // Runs over the key map, so descendants are reset as well as roots; the same holds for
            // the other reset methods below.
            foreach (var gaapElement in _gaapElementsMappingByKey.Values)
            {
                gaapElement.ResetValue();
            }
        }

        public void ResetMapping()
        {
            foreach (var gaapElement in _gaapElementsMappingByKey.Values)
            {
                gaapElement.HasMapping = false;
            }
        }

        public void ResetReconciliations()
        {
            foreach (var gaapElement in _gaapElementsMappingByKey.Values)
            {
                gaapElement.ResetReconciliation();
            }
        }

        public void ResetCorrections()
        {
            foreach (var gaapElement in _gaapElementsMappingByKey.Values)
            {
                gaapElement.ResetCorrection();
            }
        }

        /// <summary>
        /// A node counts as calculated when at least one of its top-down arcs leads to a node
        /// passing IsReportedElement under the full section mask and the current legal forms,
        /// accounting type and industries. Nodes without top-down arcs become false, so the arcs
        /// must already be linked, as ReadGaapData ensures.
        /// </summary>
        public void SetIsCalculated()
        {
            var legalForm = GcdElementsRepository.Instance.GetLegalForms();
            var gaapSections = GetGaapSections();
            var accountingType = GcdElementsRepository.Instance.GetAccountingType();
            var industries = GcdElementsRepository.Instance.GetIndustries();

            foreach (GaapElement gaapElement in _gaapElementsMappingByKey.Values)
            {
                gaapElement.IsCalculated = gaapElement.TopDownCalculation.Any(e => IsReportedElement(e.GaapElement, legalForm, gaapSections, accountingType, industries));
            }
        }

        /// <summary>
        /// Picks one hint by priority: takeover elements first, then monetary elements without a
        /// calculation arc, then calculated elements. An unknown id, or none of these cases, gives
        /// an empty string.
        /// </summary>
        public string GetCorrectionHint(string id)
        {
            string result = "";
            GaapElement gaapElement = GetGaapElementById(id);

            if (gaapElement != null)
            {
                if (gaapElement.IsTakeoverElement)
                {
                    // The configuration maps the source id to the id of its target. If that target
                    // is not loaded, no hint is produced.
                    string targetElementId = EBalanceConfiguration.Instance.GetTakeoverElement(gaapElement.Id);
                    GaapElement targetGaapElement = GetGaapElementById(targetElementId);

                    if (targetGaapElement != null)
                    {
                        string section = "";
                        // For a closing statement, a section label is chosen from the target's
                        // section bits and placed before the target's full name, separated by " |
                        // "; if neither bit group matches, the label stays empty. An opening
                        // statement uses only the source display name, and other statement types
                        // give no hint.
                        if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Closing)
                        {
                            if ((targetGaapElement.SectionType & (SectionType.BalanceSheet | SectionType.IncomeStatement)) > 0)
                                section = "E-Bilanz";
                            else if ((targetGaapElement.SectionType & (SectionType.TaxableProfitLoss | SectionType.TaxableProfitLossPartnership)) > 0)
                                section = "Steuerliche Gewinnermittlung";
                            result = string.Format(CultureInfo.CurrentCulture,
                                               Resource.Hint_takeover_closing_balance,
                                               gaapElement.DisplayName,
                                               section + " | " + targetGaapElement.FullName);
                        }
                        else if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Opening)
                        {
                            result = string.Format(CultureInfo.CurrentCulture,
                                               Resource.Hint_takeover_opening_balance,
                                               gaapElement.DisplayName);
                        }
                    }
                }
                else if (gaapElement.ElementType == ElementType.Monetary
                         && !gaapElement.HasCalculation)
                {
                    // Checked only for elements that are not takeover elements, so a takeover
                    // element never gets this hint or the calculated-field hint.
                    result = Resource.Correction_hint_no_calculation;
                }
                else if (gaapElement.IsCalculated)
                {
                    result = Resource.Correction_hint_calculated_field;
                }
            }

            return result;
        }

        public decimal GetCheckSummForEBilanz()
        {
            // The Financial value of the first fixed id minus that of the second, with a missing
            // value counted as zero. The result is also zero when either element is not loaded.
            GaapElement gaapElement1 = GetGaapElementById("de-gaap-ci_bs.ass");
            GaapElement gaapElement2 = GetGaapElementById("de-gaap-ci_bs.eqLiab");
            decimal result = decimal.Zero;

            if (gaapElement1 != null && gaapElement2 != null)
            {
                result = (gaapElement1.Financial ?? decimal.Zero) - (gaapElement2.Financial ?? decimal.Zero);
            }

            return result;
        }

        public decimal GetCheckSummForReconciliation()
        {
            // Same difference as GetCheckSummForEBilanz, but over ReconciliationPreviousValue.
            GaapElement gaapElement1 = GetGaapElementById("de-gaap-ci_bs.ass");
            GaapElement gaapElement2 = GetGaapElementById("de-gaap-ci_bs.eqLiab");
            decimal result = decimal.Zero;

            if (gaapElement1 != null && gaapElement2 != null)
            {
                result = (gaapElement1.ReconciliationPreviousValue ?? decimal.Zero) - (gaapElement2.ReconciliationPreviousValue ?? decimal.Zero);
            }

            return result;
        }

        public decimal GetEquityBalance()
        {
            // Subtracts the second element's reconciliation balance from the first's. When
            // Subtract yields null, or either element is missing, the result is zero.
            GaapElement gaapElementPrepaid = GetGaapElementById("de-gaap-ci_bs.eqLiab.equity");
            GaapElement gaapElementAssets = GetGaapElementById("de-gaap-ci_bs.ass.deficitNotCoveredByCapital");
            decimal? result = decimal.Zero;

            if (gaapElementPrepaid != null && gaapElementAssets != null)
            {                
                result = gaapElementPrepaid.ReconciliationBalance.Subtract(gaapElementAssets.ReconciliationBalance);
            }
            
            return result ?? decimal.Zero;
        }

        /// <summary>
        /// Checks the Value of each balance-sheet or income-statement node. A calculated node with
        /// a value must equal the sum of child value times the weight of that child's arc to this
        /// node, over children having a value and an arc; for example, 100 with children 150 at
        /// weight 1 and 50 at weight -1 passes. A writable node without a value fails when any
        /// child has one, and the first failure returns false.
        /// </summary>
        public bool ValidateMappings()
        {
            foreach (GaapElement gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.IsCalculated && gaapElement.Value != null)
                {
                    decimal sum = (decimal)gaapElement.Value;
                    IList<GaapElement> children = gaapElement.children.Cast<GaapElement>().Where(c => c.Value != null && c.HasCalculation).ToList();
                    if (children.Count > 0)
                    {
                        decimal shouldSum = default(decimal);
                        foreach (GaapElement child in children)
                        {
                            if (child.HasCalculation)
                            {
                                // The weight comes from the child's own arc back to this parent,
                                // found by id; a child whose arcs all point elsewhere adds
                                // nothing.
                                AddToElement addToElement = child.Calculation.FirstOrDefault(c => c.GaapElement.Id == gaapElement.Id);

                                if (addToElement != null)
                                {
                                    shouldSum += (decimal)child.Value * addToElement.ArcWeight;
                                }
                            }
                        }

                        if (sum != shouldSum)
                        {
                            return false;
                        }
                    }
                }
                else if (!gaapElement.ReadOnly && gaapElement.Value == null)
                {
                    // Reached when the node is not calculated or has no value; an empty writable
                    // parent with any filled child fails.
                    if (gaapElement.children.Cast<GaapElement>().Any(c => c.Value != null))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Applies the same rules as ValidateMappings, but collects every failing parent instead of
        /// stopping at the first.
        /// </summary>
        public IEnumerable<BaseTreeNode> GetInvalidSumFields()
        {
            IList<GaapElement> result = new List<GaapElement>();

            foreach (GaapElement gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.IsCalculated && gaapElement.Value != null)
                {
                    decimal sum = (decimal)gaapElement.Value;
                    IList<GaapElement> children = gaapElement.children.Cast<GaapElement>().Where(c => c.Value != null && c.HasCalculation).ToList();
                    if (children.Count > 0)
                    {
                        decimal shouldSum = default(decimal);
                        foreach (GaapElement child in children)
                        {
                            if (child.HasCalculation)
                            {
                                AddToElement addToElement = child.Calculation.FirstOrDefault(c => c.GaapElement.Id == gaapElement.Id);

                                if (addToElement != null)
                                {
                                    shouldSum += (decimal)child.Value * addToElement.ArcWeight;
                                }
                            }
                        }

                        if (sum != shouldSum)
                        {
                            // Parent als Fehler anzeigen
                            result.Add(gaapElement);
                        }
                    }
                }
                else if (!gaapElement.ReadOnly && gaapElement.Value == null)
                {
                    if (gaapElement.children.Cast<GaapElement>().Any(c => c.Value != null))
                    {
                        result.Add(gaapElement);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same idea as ValidateMappings, but on Financial. The sum check runs only when some child
        /// with an arc has a Financial amount but no Value. Every other writable node, calculated
        /// or not, falls through to the check that an empty Financial has no filled child.
        /// </summary>
        public bool ValidateBalance()
        {
            foreach (var gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.IsCalculated && gaapElement.Financial != null
                    && gaapElement.children.Cast<GaapElement>().Any(c => c.Value == null && c.Financial.HasValue && c.HasCalculation))
                {
                    decimal? sum = gaapElement.Financial;

                    var childs = gaapElement.children.Cast<GaapElement>().Where(c => c.Financial.HasValue && c.HasCalculation).ToList();

                    if (childs.Count > 0)
                    {
                        // Starts at zero rather than null, so adding the first product does not
                        // leave the nullable sum null.
                        decimal? shouldSum = default(decimal);
                        foreach (var children in childs)
                        {
                            if (children.HasCalculation)
                            {
                                var addToElement = children.Calculation.FirstOrDefault(c => c.GaapElement.Id == gaapElement.Id);

                                if (addToElement != null)
                                {
                                    if (children.Financial != null) shouldSum += children.Financial * addToElement.ArcWeight;
                                }
                            }
                        }

                        if (sum != shouldSum)
                        {
                            return false;
                        }
                    }
                }
                else if (!gaapElement.ReadOnly)
                {
                    if (gaapElement.Financial == null && gaapElement.children.Cast<GaapElement>().Any(c => c.Financial != null))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Collecting counterpart of ValidateBalance, with the same conditions, returning each
        /// failing parent.
        /// </summary>
        public IEnumerable<GaapElement> GetInvalidBalance()
        {
            IList<GaapElement> result = new List<GaapElement>();

            foreach (var gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.IsCalculated && gaapElement.Financial != null
                    && gaapElement.children.Cast<GaapElement>().Any(c => c.Value == null && c.Financial.HasValue && c.HasCalculation))
                {
                    decimal? sum = gaapElement.Financial;

                    var childs = gaapElement.children.Cast<GaapElement>().Where(c => c.Financial.HasValue && c.HasCalculation).ToList();

                    if (childs.Count > 0)
                    {
                        decimal? shouldSum = default(decimal);
                        foreach (var children in childs)
                        {
                            if (children.HasCalculation)
                            {
                                var addToElement = children.Calculation.FirstOrDefault(c => c.GaapElement.Id == gaapElement.Id);

                                if (addToElement != null)
                                {
                                    if (children.Financial != null) shouldSum += children.Financial * addToElement.ArcWeight;
                                }
                            }
                        }

                        if (sum != shouldSum)
                        {
                            result.Add(gaapElement);
                        }
                    }
                }
                else if (!gaapElement.ReadOnly)
                {
                    if (gaapElement.Financial == null && gaapElement.children.Cast<GaapElement>().Any(c => c.Financial != null))
                    {
                        result.Add(gaapElement);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reconciliation counterpart of ValidateBalance. The sum check on ReconciliationBalance
        /// runs only when some child with an arc has at least one reconciliation component set. A
        /// writable node without a balance fails when any child has a component set.
        /// </summary>
        public bool ValidateReconciliationsBalance()
        {
            foreach (var gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.IsCalculated && gaapElement.ReconciliationBalance.HasValue && gaapElement.children.Cast<GaapElement>().Any(c => HasChildWithReconciliationBalance(c) && c.HasCalculation))
                {
                    decimal? sum = gaapElement.ReconciliationBalance;

                    var childs = gaapElement.children.Cast<GaapElement>().Where(c => c.ReconciliationBalance.HasValue && c.HasCalculation).ToList();

                    if (childs.Count > 0)
                    {
                        decimal? shouldSum = default(decimal);
                        foreach (var children in childs)
                        {
                            if (children.HasCalculation)
                            {
                                var addToElement = children.Calculation.FirstOrDefault(c => c.GaapElement.Id == gaapElement.Id);

                                if (addToElement != null)
                                {
                                    if (children.ReconciliationBalance.HasValue)
                                        shouldSum += children.ReconciliationBalance * addToElement.ArcWeight;
                                }
                            }
                        }

                        if (sum != shouldSum)
                        {
                            return false;
                        }
                    }
                }
                else if (!gaapElement.ReadOnly)
                {
                    if (!gaapElement.ReconciliationBalance.HasValue &&
                        gaapElement.children.Cast<GaapElement>().Any(HasChildWithReconciliationBalance))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Collecting counterpart of ValidateReconciliationsBalance, returning each failing parent.
        /// </summary>
        public IEnumerable<GaapElement> GetInvalidReconciliationsBalance()
        {
            IList<GaapElement> result = new List<GaapElement>();

            foreach (var gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
            {
                if (gaapElement.IsCalculated && gaapElement.ReconciliationBalance.HasValue && gaapElement.children.Cast<GaapElement>().Any(c => HasChildWithReconciliationBalance(c) && c.HasCalculation))
                {
                    decimal? sum = gaapElement.ReconciliationBalance;

                    var childs = gaapElement.children.Cast<GaapElement>().Where(c => c.ReconciliationBalance.HasValue && c.HasCalculation).ToList();

                    if (childs.Count > 0)
                    {
                        decimal? shouldSum = default(decimal);
                        foreach (var children in childs)
                        {
                            if (children.HasCalculation)
                            {
                                var addToElement = children.Calculation.FirstOrDefault(c => c.GaapElement.Id == gaapElement.Id);

                                if (addToElement != null)
                                {
                                    if (children.ReconciliationBalance.HasValue)
                                        shouldSum += children.ReconciliationBalance * addToElement.ArcWeight;
                                }
                            }
                        }

                        if (sum != shouldSum)
                        {
                            result.Add(gaapElement);
                        }
                    }
                }
                else if (!gaapElement.ReadOnly)
                {
                    if (!gaapElement.ReconciliationBalance.HasValue &&
                        gaapElement.children.Cast<GaapElement>().Any(HasChildWithReconciliationBalance))
                    {
                        result.Add(gaapElement);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True when the given element itself has a previous value, adjustment or reclassification;
        /// its own children are not inspected.
        /// </summary>
        private bool HasChildWithReconciliationBalance(GaapElement gaapElement)
        {
            return gaapElement.ReconciliationPreviousValue != null ||
                   gaapElement.ReconciliationAdjustment != null ||
                   gaapElement.ReconciliationReclassification != null;
        }

        /// <summary>
        /// Applies only when reconciliation is enabled; otherwise the result is true. Any
        /// balance-sheet or income-statement node whose NotPermittedFor is set to an accounting
        /// type other than the current one must have no non-zero reconciliation balance. For
        /// example, a balance of 5 on such a node returns false, while 0 or no balance passes.
        /// </summary>
        public bool ValidateReconciliations()
        {
            if (GcdElementsRepository.Instance.HasReconciliation())
            {
                var accountingType = GcdElementsRepository.Instance.GetAccountingType();
                foreach (GaapElement taxonomyElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement))
                {
                    if (!(taxonomyElement.FiscalReference.NotPermittedFor == AccountingType.None || taxonomyElement.FiscalReference.NotPermittedFor == accountingType))
                    {
                        var reconciliationBalance = taxonomyElement.ReconciliationBalance;
                        if (reconciliationBalance != null)
                        {
                            var reconciliationBalanceValue = reconciliationBalance;

                            if (reconciliationBalanceValue != default(decimal) ||
                                !reconciliationBalance.HasValue)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        public void CalculateAllReconciliations()
        {
            // Only nodes already holding a reconciliation balance are recalculated, in descending
            // PresentationLevel order, so nodes with a higher level are processed before those
            // with a lower one.
            foreach (var gaapElement in GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement).Where(e => e.ReconciliationBalance.HasValue).OrderByDescending(e => e.PresentationLevel))
            {
                gaapElement.CalculateReconciliation();
            }
        }

        /// <summary>
        ///  Prüft ob bei dem Übergangsknoten Zahlen vorhanden sind.
        /// </summary>
        /// <returns>true wenn diese existieren, sonst false.</returns>
        public bool ValidateTransitionProfitsLosses()
        {
            // With transition profits and losses enabled, at least one node of that section needs
            // a Financial amount; otherwise the check passes.
            if (GcdElementsRepository.Instance.HasTransitionProfitsLosses())
            {
                return GetAllGaapElements(SectionType.TransitionProfitsLosses).Any(e => e.Financial.HasValue);
            }

            return true;
        }

        public bool ValidateIncomeUse()
        {
            if (GcdElementsRepository.Instance.HasIncomeUse())
            {
                GaapElement element1 = GetGaapElementById("de-gaap-ci_is.netIncome");
                GaapElement element2 = GetGaapElementById("de-gaap-ci_incomeUse.gainLoss.netIncome");
                // Both net-income elements must carry equal reconciliation balances, with missing
                // balances read as zero. Both ids are expected to be loaded, because the lookups
                // are used without a null check.
                decimal value1 = element1.ReconciliationBalance ?? decimal.Zero;
                decimal value2 = element2.ReconciliationBalance ?? decimal.Zero;

                if (value1 != value2)
                {
                    return false;
                }

                // When the legal forms include the Kapitalgesellschaft bit, a second pair must
                // match in the same way.
                if ((GcdElementsRepository.Instance.GetLegalForms() & LegalForms.Kapitalgesellschaft) > 0)
                {
                    GaapElement gaapElement1 = GetGaapElementById("de-gaap-ci_bs.eqLiab.equity.profitLoss");
                    GaapElement gaapElement2 = GetGaapElementById("de-gaap-ci_incomeUse.gainLoss");
                    decimal value3 = gaapElement1.ReconciliationBalance ?? decimal.Zero;
                    decimal value4 = gaapElement2.ReconciliationBalance ?? decimal.Zero;

                    if (value3 != value4)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Order matters here. SetCalculationElements creates the arcs that the industry step
        /// copies and that SetIsCalculated reads, and configured read-only flags are applied after
        /// node creation so they replace the values taken from the definition file. If either file
        /// is missing, both collections stay empty, but the dependent repositories still load and
        /// the event still fires.
        /// </summary>
        private void ReadGaapData()
        {
            _gaapElementsMappingByKey = new Dictionary<int, GaapElement>();
            _gaapElements = new List<GaapElement>();
            int nodeKey = 1;
            var gaapConfigPres = FilesManager.GetGaapConfigPres();
            var gaapConfigDef = FilesManager.GetGaapConfigDef();

            if (gaapConfigPres != null && gaapConfigDef != null && gaapConfigDef.Root != null)
            {
                ReadNamespaces(gaapConfigDef);

                // Definition nodes are indexed by key; for duplicate keys the first in document
                // order is kept.
                var definitions = gaapConfigDef.Descendants("Definition");
                var definitionNodeMapping = new Dictionary<int, XElement>();

                foreach (var definition in definitions)
                {
                    var key = XmlHelper.GetAttributeValueAsInt(definition, "key");

                    if (!definitionNodeMapping.ContainsKey(key))
                    {
                        definitionNodeMapping[key] = definition;
                    }
                }

                var gaapSections = GetGaapSections();

                // Each child of a Presentations element names its section through its element
                // name. Only sections in the full mask are read, and each of their children
                // becomes a root node.
                foreach (var presentations in gaapConfigPres.Descendants("Presentations"))
                {
                    foreach (var presentation in presentations.Elements())
                    {
                        var sectionType = (SectionType)XmlHelper.GetEnumFromElementName<SectionType>(presentation);

                        if ((gaapSections & sectionType) > 0)
                        {
                            foreach (var elements in presentation.Elements())
                            {
                                var gaapElement = CreateTaxonomyNode(elements, definitionNodeMapping, ref nodeKey, sectionType);

                                if (gaapElement != null)
                                {
                                    _gaapElements.Add(gaapElement);
                                }
                            }
                        }
                    }
                }

                // Setze jetzt noch die Beziehung zw. GaapElement und seinem Vater im Definition-Teil
                foreach (var gaapElementKeyPair in _gaapElementsMappingByKey)
                {
                    // Runs over the key map, so arcs and definition parents are set at every
                    // depth, not only on roots.
                    SetCalculationElements(gaapElementKeyPair.Value, definitionNodeMapping);

                    var definitionElemet = definitionNodeMapping.ContainsKey(gaapElementKeyPair.Key)
                                   ? definitionNodeMapping[gaapElementKeyPair.Key]
                                   : null;

                    if (definitionElemet != null)
                    {
                        // The definition parent is the loaded node whose key sits on the enclosing
                        // XML element of this definition node.
                        gaapElementKeyPair.Value.DefinitionParent = GetDefinitionParentGaapElement(definitionElemet);
                    }
                }

                SetCalculationElementsForBrancheElements();
                SetReadOnlyFromConfig();
                SetTakeoverElements();
                SetIsCalculated();
            }

            // These loads run after the tree is built, whether or not the files were found.
            ReconciliationElementsRepository.Load();
            StatementOfChangesRepository.Load();
            SubmitProofOfAccountsRepository.Load();

            OnAfterCreateRepository(Instance);
        }

        /// <summary>
        /// The fixed mask of every section the repository reads. It is also the section argument
        /// when SetIsCalculated tests reported elements.
        /// </summary>
        private SectionType GetGaapSections()
        {
            return SectionType.BalanceSheet
                 | SectionType.IncomeStatement
                 | SectionType.TaxableProfitLoss
                 | SectionType.TaxableProfitLossPartnership
                 | SectionType.AppropriationOfNetProfit
                 | SectionType.Reconciliation
                 | SectionType.StatementOfChangesFixedAssets
                 | SectionType.DetailedInformation
                 | SectionType.TransitionProfitsLosses
                 | SectionType.CommercialPartnerships;
        }

        private void ReadNamespaces(XDocument gaapConfigDef)
        {
            if (gaapConfigDef != null && gaapConfigDef.Root != null)
            {
                // Attributes are matched by local name, so a root declaration such as
                // xmlns:de-gaap-ci is found and its value becomes the namespace. A missing
                // attribute leaves the property unchanged.
                var gaapAttribute = gaapConfigDef.Root.Attributes().FirstOrDefault(a => a.Name.LocalName == "de-gaap-ci");

                if (gaapAttribute != null)
                {
                    GaapNamespace = gaapAttribute.Value;
                }

                var branchAttribute = gaapConfigDef.Root.Attributes().FirstOrDefault(a => a.Name.LocalName == "de-bra");

                if (branchAttribute != null)
                {
                    BranchNamespace = branchAttribute.Value;
                }
            }
        }

        /// <summary>
        /// Walks from the element itself up through its presentation parents and returns the first
        /// node whose id matches, or null. An arc therefore counts only when its target is the
        /// element or one of its presentation ancestors.
        /// </summary>
        private static GaapElement GetAddToElement(GaapElement gaapElement, string id)
        {
            while (gaapElement != null)
            {
                if (gaapElement.Id == id)
                {
                    return gaapElement;
                }

                gaapElement = (GaapElement)gaapElement.PresentationParent;
            }

            return null;
        }

        /// <summary>
        /// For each AddsTo entry beneath the element's definition node, adds a bottom-up arc to the
        /// matching ancestor with the entry's arcWeight. When one of the target's direct children
        /// has the element's id, the same weight is also stored as a top-down arc on the target.
        /// Elements without a definition node get no arcs.
        /// </summary>
        private static void SetCalculationElements(GaapElement gaapElement, Dictionary<int, XElement> definitionNodesMapping)
        {
            if (gaapElement != null && definitionNodesMapping.ContainsKey(gaapElement.Key))
            {
                foreach (var addsToElement in definitionNodesMapping[gaapElement.Key].Descendants("AddsTo"))
                {
                    var id = XmlHelper.GetAttributeValue(addsToElement, "id");
                    var element = GetAddToElement(gaapElement, id);

                    if (element != null)
                    {
                        gaapElement.Calculation.Add(new AddToElement
                        {
                            GaapElement = element,
                            ArcWeight = XmlHelper.GetAttributeValueAsDecimal(addsToElement, "arcWeight")
                        });

                        if (element.children.Any(c => c.Id == gaapElement.Id))
                        {
                            element.TopDownCalculation.Add(new AddToElement
                            {
                                GaapElement = gaapElement,
                                ArcWeight = XmlHelper.GetAttributeValueAsDecimal(addsToElement, "arcWeight")
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Industry nodes inherit the arcs of their first non-industry target. Each of that
        /// target's arcs is copied unless the industry node already has one to the same id, always
        /// with the weight of the industry node's own arc. For example, if industry X adds to A
        /// with weight 1 and A adds to B with weight -1, X also adds to B with weight 1. A top-down
        /// entry is added wherever the inherited target lists X among its children.
        /// </summary>
        private void SetCalculationElementsForBrancheElements()
        {
            foreach (GaapElement brancheElement in _gaapElementsMappingByKey.Values.Where(e => e.FiscalReference.IsIndustry))
            {
                var brancheAddToElement = brancheElement.Calculation.FirstOrDefault(e => !e.GaapElement.FiscalReference.IsIndustry);

                if (brancheAddToElement != null)
                {
                    foreach (var addToElement in brancheAddToElement.GaapElement.Calculation.OrderByDescending(e => e.GaapElement.PresentationLevel))
                    {
                        if (brancheElement.Calculation.All(c => c.GaapElement.Id != addToElement.GaapElement.Id))
                        {
                            brancheElement.Calculation.Add(new AddToElement
                            {
                                GaapElement = addToElement.GaapElement,
                                ArcWeight = brancheAddToElement.ArcWeight
                            });
                        }

                        if (addToElement.GaapElement.children.Any(c => c.Id == brancheElement.Id))
                        {
                            addToElement.GaapElement.TopDownCalculation.Add(new AddToElement
                            {
                                GaapElement = brancheElement,
                                ArcWeight = brancheAddToElement.ArcWeight
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configured read-only flags override those set in CreateTaxonomyNode. Ids that are not
        /// loaded are ignored, and only the first node with a given id is changed.
        /// </summary>
        private void SetReadOnlyFromConfig()
        {
            foreach (var key in EBalanceConfiguration.Instance.GetGaapReadOnly())
            {
                var gaapElement = GetGaapElementById(key.Key);

                if (gaapElement != null)
                {
                    gaapElement.ReadOnly = key.Value;
                }
            }
        }

        /// <summary>
        /// For each configured takeover element, the flag starts true and turns false when any
        /// configured GcdElementsRepository entry matches by its value string. Each configured id
        /// must be loaded, since the lookup result is used directly.
        /// </summary>
        public void SetTakeoverElements()
        {
            var legalForms = GcdElementsRepository.Instance.GetLegalForms();

            foreach (var keyPairs in EBalanceConfiguration.Instance.TakeoverToGaapElements)
            {
                foreach (var takeoverElement in keyPairs.Value)
                {
                    var gaapElement = GetGaapElementById(takeoverElement.Id);
                    bool value = true;

                    foreach (var notTakeOverFor in takeoverElement.NotTakeoverFor)
                    {
                        var gcdElement = GcdElementsRepository.Instance.GetGcdElement(notTakeOverFor.Key, "");

                        if (gcdElement != null && gcdElement.Value.ToString() == notTakeOverFor.Value)
                        {
                            value = false;
                            break;
                        }
                    }

                    // Equality compares the whole flag value, so a combination of two legal-form
                    // bits matches only an entry holding that exact combination.
                    value &= takeoverElement.LegalForms.Any(l => l == legalForms);
                    gaapElement.IsTakeoverElement = value;
                }
            }
        }

        private GaapElement GetDefinitionParentGaapElement(XElement definitionElemet)
        {
            // The key is read from the XML parent of the definition node; null is returned when no
            // loaded node has that key.
            var key = XmlHelper.GetAttributeValueAsInt(definitionElemet.Parent, "key");

            if (_gaapElementsMappingByKey.ContainsKey(key))
            {
                return _gaapElementsMappingByKey[key];
            }

            return null;
        }

        /// <summary>
        /// Recursively builds a node and its subtree from a presentation element. A node without an
        /// id or label gives null, and so does one without a definition node of the same key, with
        /// a warning in that case; a null child is left out of its parent.
        /// </summary>
        private GaapElement CreateTaxonomyNode(XElement xElement, Dictionary<int, XElement> definition, ref int nodeKey, SectionType sectionType)
        {
            GaapElement gaapElement = null;
            var key = XmlHelper.GetAttributeValueAsInt(xElement, "key");
            var id = XmlHelper.GetAttributeValue(xElement, "id");
            var name = XmlHelper.GetAttributeValue(xElement, "label");

            if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(name))
            {
                XElement definitionNode = definition.ContainsKey(key) ? definition[key] : null;

                if (definitionNode != null)
                {
                    var fiscalReference = CreateFiscalReference(definitionNode);
                    gaapElement = CreateGaapElement(sectionType, definitionNode, xElement);
                    // Industry nodes take the branch namespace and all others the GAAP namespace,
                    // which ReadNamespaces sets before any node is created.
                    gaapElement.Namespace = fiscalReference.IsIndustry ? BranchNamespace : GaapNamespace;
                    gaapElement.Key = XmlHelper.GetAttributeValueAsInt(xElement, "key");
                    gaapElement.Id = id;
                    gaapElement.Name = name;
                    gaapElement.DisplayName = name;
                    gaapElement.Mapping = XmlHelper.GetAttributeValue(definitionNode, "mapping");
                    gaapElement.MappingName = XmlHelper.GetAttributeValue(definitionNode, "mappingName");
                    gaapElement.Nillable = XmlHelper.GetAttributeValueAsBool(definitionNode, "nillable");
                    gaapElement.SubstGroupType = (SubstGroupType)XmlHelper.GetAttributeValueAsEnum<SubstGroupType>(definitionNode, "substGroup");
                    gaapElement.ElementType = (ElementType)XmlHelper.GetAttributeValueAsEnum<ElementType>(definitionNode, "elemType");
                    gaapElement.ComplexElementType = (ComplexElementType)XmlHelper.GetAttributeValueAsEnum<ComplexElementType>(definitionNode, "cplxType");
                    gaapElement.BalanceType = (BalanceType)XmlHelper.GetAttributeValueAsEnum<BalanceType>(definitionNode, "balance");
                    gaapElement.PeriodType = (PeriodType)XmlHelper.GetAttributeValueAsEnum<PeriodType>(definitionNode, "periodType");
                    gaapElement.FiscalReference = fiscalReference;
                    // Required is true only for the four requirement types listed.
                    gaapElement.Required = fiscalReference.FiscalRequirementType == FiscalRequirementType.Mussfeld
                                           || fiscalReference.FiscalRequirementType == FiscalRequirementType.MussfeldKe
                                           || fiscalReference.FiscalRequirementType == FiscalRequirementType.Summenmussfeld
                                           || fiscalReference.FiscalRequirementType == FiscalRequirementType.MussfeldHL;
                    gaapElement.ReadOnly = GetReadOnly(definitionNode);
                    gaapElement.SectionType = sectionType;

                    // Choice elements take their presentation children as options rather than
                    // child nodes. If any option lacks a definition node, the whole element is
                    // discarded before it is registered in the key map.
                    if (gaapElement.ComplexElementType == ComplexElementType.Choice)
                    {
                        var gaapElementWithOption = (GaapElementWithOption)gaapElement;
                        gaapElementWithOption.NodeOptions = new List<TreeNodeOption>();

                        foreach (var element in xElement.Elements())
                        {
                            var chilKey = XmlHelper.GetAttributeValueAsInt(element, "key");
                            var id2 = XmlHelper.GetAttributeValue(element, "id");
                            var name2 = XmlHelper.GetAttributeValue(element, "label");
                            XElement definitionNode2 = definition.ContainsKey(chilKey) ? definition[chilKey] : null;

                            if (definitionNode2 == null)
                            {
                                return null;
                            }

                            var periodType2 = (PeriodType)XmlHelper.GetAttributeValueAsEnum<PeriodType>(definitionNode2, "periodType");
                            gaapElementWithOption.NodeOptions.Add(new TreeNodeOption
                            {
                                Key = chilKey,
                                Id = id2,
                                Value = name2,
                                PeriodType = periodType2
                            });
                        }
                    }

                    nodeKey++;
                    if (gaapElement.ComplexElementType != ComplexElementType.Choice)
                    {
                        foreach (XElement child in xElement.Elements())
                        {
                            var childGaapElement = CreateTaxonomyNode(child, definition, ref nodeKey, sectionType);

                            if (childGaapElement != null)
                            {
                                childGaapElement.PresentationParent = gaapElement;
                                gaapElement.HasChildren = true;
                                gaapElement.children.Add(childGaapElement);
                            }
                        }
                    }
                }
                else
                {
                    _log.Warn("CreateTaxonomyNode::Not found definition for element with id = " + id + " from presentation");
                }

                // Registration happens after the children are built, so descendants enter the map
                // first. If the key is already mapped, the element is still returned and attached,
                // but the map keeps the earlier node.
                if (gaapElement != null && !_gaapElementsMappingByKey.ContainsKey(gaapElement.Key))
                {
                    _gaapElementsMappingByKey[gaapElement.Key] = gaapElement;
                }
            }

            return gaapElement;
        }

        /// <summary>
        /// Chooses the concrete node type in order. Every CommercialPartnerships node becomes an
        /// EquityAccount, and a choice complex type becomes an option element. Fixed-asset
        /// statement nodes are typed by which of four group ids appears on the node or an ancestor,
        /// tested in the order written. Anything else is a plain GaapElement.
        /// </summary>
        private GaapElement CreateGaapElement(SectionType sectionType, XElement definitionNode, XElement presentationNode)
        {
            if (sectionType == SectionType.CommercialPartnerships)
            {
                return new EquityAccount();
            }

            if (XmlHelper.GetAttributeValue(definitionNode, "cplxType") == "choice")
            {
                return new GaapElementWithOption();
            }

            if (sectionType == SectionType.StatementOfChangesFixedAssets)
            {
                if (presentationNode.AncestorsAndSelf().Any(xElement => XmlHelper.GetAttributeValue(xElement, "id") == "de-gaap-ci_piTitle.nt.ass.gross"))
                {
                    return new ChangesFixedAssets();
                }
            }

            if (sectionType == SectionType.StatementOfChangesFixedAssets)
            {
                if (presentationNode.AncestorsAndSelf().Any(xElement => XmlHelper.GetAttributeValue(xElement, "id") == "de-gaap-ci_dim_changes.nt.ass.gross"))
                {
                    // The three statement-of-changes types are created with the Tax accounting
                    // filter.
                    return new StatementOfChangesGross { AccountingFilter = AccountingType.Tax };
                }
            }

            if (sectionType == SectionType.StatementOfChangesFixedAssets)
            {
                if (presentationNode.AncestorsAndSelf().Any(xElement => XmlHelper.GetAttributeValue(xElement, "id") == "de-gaap-ci_dim_changes.nt.ass.gross_short"))
                {
                    return new StatementOfChangesShortGross { AccountingFilter = AccountingType.Tax };
                }
            }

            if (sectionType == SectionType.StatementOfChangesFixedAssets)
            {
                if (presentationNode.AncestorsAndSelf().Any(xElement => XmlHelper.GetAttributeValue(xElement, "id") == "de-gaap-ci_dim_changes.nt.ass.net"))
                {
                    return new StatementOfChangesNet { AccountingFilter = AccountingType.Tax };
                }
            }

            return new GaapElement();
        }

        private static bool GetReadOnly(XElement definitionNode)
        {
            // A node is read-only when its definition is abstract or has the sequence complex
            // type; SetReadOnlyFromConfig may later override this.
            return XmlHelper.GetAttributeValueAsBool(definitionNode, "abstract")
                   || XmlHelper.GetAttributeValue(definitionNode, "cplxType") == "sequence";
        }

        private static void OnAfterCreateRepository(GaapElementsRepository instance)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot leave a null to invoke.
            EventHandler handler = AfterCreatedRepository;
            if (handler != null) handler(instance, new EventArgs());
        }
    }
}
