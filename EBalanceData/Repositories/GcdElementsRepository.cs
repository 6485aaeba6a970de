using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Configuration;
using System.IO;
using EBalanceData.Common;
using System.Globalization;
using Valvavel.Core.Diagnostics.Logging;

namespace EBalanceData.Repositories
{
    /// <summary>
    /// Holds the loaded elements for the singleton returned by Instance. A new instance is not
    /// filled until ReadGcdData runs, so callers use Instance rather than the private constructor.
    /// </summary>
    public class GcdElementsRepository: BaseRepository
    {
        /// <summary>
        /// Used in this file only to warn about legal form options that map to an unexpected legal
        /// form.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stays null until Instance is first read, and Reset sets it back to null so the next read
        /// rebuilds everything from the files.
        /// </summary>
        private static GcdElementsRepository _instance = null;
        /// <summary>
        /// Flat map from Key to element. It holds every element created from definitions, the extra
        /// elements and all cloned copies, and it is the collection most lookups, validation and
        /// report queries search.
        /// </summary>
        private Dictionary<int, GcdElement> _gcdElementsMappingByKey;
        /// <summary>
        /// Holds only the root elements, in build order, with extra elements and cloned roots
        /// appended. Nested elements are reached through each root's children list.
        /// </summary>
        private List<GcdElement> _gcdElements;
        /// <summary>
        /// Maps a type name, taken from a definition's elemType or cplxType attribute, to the
        /// control type used for input. Names that are not listed fall back to "text" in
        /// CreateGcdElement.
        /// </summary>
        private Dictionary<string, string> _typeMapping;
        
        /// <summary>
        /// Only prepares empty collections and the type table. Loading happens in ReadGcdData,
        /// which Instance calls right after construction.
        /// </summary>
        private GcdElementsRepository()
        {
            _gcdElementsMappingByKey = new Dictionary<int,GcdElement>();
            _gcdElements = new List<GcdElement>();

            _typeMapping = new Dictionary<string, string>();
            _typeMapping["stringItemType"] = "text";
            _typeMapping["dateItemType"] = "datebox";
            _typeMapping["datetimeItemType"] = "datetimebox";
            _typeMapping["numericItemType"] = "numberbox";
            _typeMapping["nonNegativeIntegerItemType"] = "text";
            _typeMapping["positiveIntegerItemType"] = "text";
            _typeMapping["booleanItemType"] = "radio";
            _typeMapping["choice"] = "combobox";
            _typeMapping["multiple_choice"] = "checkbox";
        }

        public static GcdElementsRepository Instance
        {
            get
            {
                // _instance is assigned before ReadGcdData runs. The load steps and the
                // AfterCreatedRepository raise read Instance again, and with the field still null
                // they would start another build.
                if (_instance == null)
                {
                    _instance = new GcdElementsRepository();
                    _instance.ReadGcdData();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Existing references that callers hold keep pointing at the old object. Only later reads
        /// of Instance get a freshly loaded repository.
        /// </summary>
        public static void Reset()
        {
            _instance = null;
        }

        /// <summary>
        /// Set from the de-gcd namespace declaration on the definition root in ReadGcdData and
        /// copied onto each element as it is created. It stays null when the definition root has no
        /// such declaration.
        /// </summary>
        public XNamespace GcdNamespace { get; set; }
         
        /// <summary>
        /// Static event, raised at the end of each ReadGcdData with the repository as sender and
        /// before SetDefaultValues runs.
        /// </summary>
        public static event EventHandler AfterCreatedRepository;

        /// <summary>
        /// Returns the internal roots list itself, not a copy, so callers that change it change the
        /// repository.
        /// </summary>
        public IList<GcdElement> GetGcdElements()
        {
            return _gcdElements;
        }

        /// <summary>
        /// Flattens each root, extra roots included, through its Descendants into a new list.
        /// </summary>
        public IEnumerable<BaseTreeNode> GetAllElements()
        {
            List<BaseTreeNode> result = new List<BaseTreeNode>();
            foreach (GcdElement gcElement in _gcdElements)
            {
                result.AddRange(gcElement.Descendants());
            }
            return result;
        }

        /// <summary>
        /// Skips extra roots first, then filters again so that no nested element flagged as extra
        /// gets through either.
        /// </summary>
        public IEnumerable<BaseTreeNode> GetPresentationElements()
        {
            List<BaseTreeNode> result = new List<BaseTreeNode>();
            foreach (GcdElement gcElement in _gcdElements)
            {
                if (!gcElement.IsExtraElement)
                    result.AddRange(gcElement.Descendants());
            }
            return result.Where(e=>!e.IsExtraElement);
        }

        /// <summary>
        /// result provides all elements for the BWA, i.e with value!=null and the relevant presentation parents 
        /// </summary>
        public IList<GcdElement> GetReportElements(bool withEmptyElements)
        {
            // Takes elements from the key map in ascending Key order and excludes extra elements.
            // When withEmptyElements is false, it also drops elements whose ReportValue is null or
            // empty.
            List<GcdElement> result = (withEmptyElements) ? _gcdElementsMappingByKey.Values.Where(e => e.IsExtraElement == false).OrderBy(e=>e.Key).ToList() : _gcdElementsMappingByKey.Values.Where(e => e.IsExtraElement == false && !string.IsNullOrEmpty(e.ReportValue)).OrderBy(e => e.Key).ToList();
            // The bound is Count, which is read again on each pass, so the loop also visits
            // parents that were inserted while it runs.
            for(int i=0;i <result.Count; i++)
            {
                // add relevant presentation parents
                BaseTreeNode currentParent = result[i].PresentationParent;
                // Missing presentation ancestors are inserted at the current position, so each one
                // ends up before its child. Example: the list [A] holds A, whose parent P and
                // grandparent G are missing; at i=0 P is inserted giving [P, A], then G giving [G,
                // P, A]; the following passes find each parent already present.
                while (currentParent != null && !result.Contains(currentParent))
                {
                    result.Insert(i, (GcdElement)currentParent);
                    currentParent = currentParent.PresentationParent;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the required, editable, non-Stammdaten elements whose IsValid is false. An empty
        /// list means every such must field passes.
        /// </summary>
        public IList<GcdElement> ValidateMustFields()
        {
            return _gcdElementsMappingByKey.Values.Where(e => e.Required == true && e.ReadOnly == false && e.IsStammdatenField == false && e.IsValid == false).ToList();
        }

        /// <summary>
        /// Returns null rather than throwing when no element has this key.
        /// </summary>
        public GcdElement GetGcdElement(int key)
        {
            if (_gcdElementsMappingByKey.ContainsKey(key))
                return _gcdElementsMappingByKey[key];
            return null;
        }

        public GcdElement GetGcdElement(string id, string parentId = "")
        {
            return GetGcdElement(id, parentId, 0);
        }

        /// <summary>
        /// With an empty parentId, an element matches on Id and occurrence alone, whatever
        /// definition parent it has. Otherwise its definition parent's Id must also equal parentId.
        /// When several elements match, the first one found is returned.
        /// </summary>
        public GcdElement GetGcdElement(string id, string parentId, int occurrence)
        {
            if (String.IsNullOrEmpty(parentId)) // only for roots
                return _gcdElementsMappingByKey.Values.FirstOrDefault(e => e.Id == id && e.Occurrence == occurrence);
            return _gcdElementsMappingByKey.Values.FirstOrDefault(e => e.Id == id && e.DefinitionParent != null && e.DefinitionParent.Id == parentId && e.Occurrence == occurrence);
        }

        /// <summary>
        /// Same filter as the occurrence-based lookup but without the occurrence test, so all
        /// occurrences come back.
        /// </summary>
        public IList<GcdElement> GetGcdElements(string id, string parentId = "")
        {
            if (String.IsNullOrEmpty(parentId)) // only for roots
                return _gcdElementsMappingByKey.Values.Where(e => e.Id == id).ToList();
            return _gcdElementsMappingByKey.Values.Where(e => e.Id == id && e.DefinitionParent != null && e.DefinitionParent.Id == parentId).ToList();
        }

        /// <summary>
        /// Looks up the element with this Id at occurrence 0 and returns "" when none exists. For
        /// option elements, the stored option id is replaced by that option's label. Example: Value
        /// "x.B" with an option {Id "x.B", Value "Beta"} gives "Beta".
        /// </summary>
        public string GetGcdElementValueName(string Id)
        {
            string sValue = "";
            GcdElement gcdElement = GetGcdElement(Id, "");
            if (gcdElement != null)
            {
                sValue = gcdElement.Value.ToString();
                GcdElementWithOptions gcdElementWithOptions = gcdElement as GcdElementWithOptions;
                if (gcdElementWithOptions != null)
                {
                    TreeNodeOption node = gcdElementWithOptions.NodeOptions.FirstOrDefault(n => n.Id == gcdElement.Value.ToString());
                    if (node != null)
                        sValue = node.Value.ToString(CultureInfo.InvariantCulture);
                }
            }
            return sValue;
        }

        /// <summary>
        /// Returns null for an unknown key. Otherwise the copy is attached next to its same-Id
        /// siblings, gets fresh keys and the next free occurrence, and is not written to the report
        /// data here.
        /// </summary>
        public GcdElement GetCloneOf(int key)
        {
            GcdElement gcdElement = GetGcdElement(key);
            GcdElement newElement = null;
            if (gcdElement != null)
            {
                newElement = (GcdElement) gcdElement.Clone();
                AddNewElement(newElement, GetNextOccurrence(gcdElement));
            }
            return newElement;
        }

        /// <summary>
        /// Deletes the element's whole subtree, children first. Each removed element loses its
        /// stored report entry, is detached from its presentation parent or from the roots list,
        /// and leaves the key map.
        /// </summary>
        public void DeleteGcdElement(int key)
        {
            GcdElement gcdElement = GetGcdElement(key);
            if (gcdElement != null)
            {
                // Walks backwards because each recursive call removes that child from this
                // element's children list. Counting down keeps the indices of the children not yet
                // visited valid.
                for (int i = gcdElement.children.Count - 1; i >= 0; i--)
                {
                    DeleteGcdElement(gcdElement.children[i].Key);
                }
                DeleteFromFile(gcdElement);
                if (gcdElement.PresentationParent != null)
                {
                    gcdElement.PresentationParent.children.Remove(gcdElement);
                }
                else
                {
                    _gcdElements.Remove(gcdElement);
                }
                _gcdElementsMappingByKey.Remove(key);
            }
        }

        /// <summary>
        /// A copy with no presentation parent becomes a new root. Otherwise it goes right after the
        /// last sibling that has the same Id, so repeated groups stay together. Example: children
        /// [X, Y0, Y1, Z] plus a new Y gives [X, Y0, Y1, Y, Z].
        /// </summary>
        private void AddNewElement(GcdElement newElement, int occurrence)
        {
            if (newElement != null)
            {
                if (newElement.PresentationParent == null)
                {
                    _gcdElements.Add(newElement);
                }
                else
                {
                    BaseTreeNode lastBrother = newElement.PresentationParent.children.LastOrDefault(e => e.Id == newElement.Id);
                    // When no sibling shares the Id, the lookup yields null, IndexOf gives -1 and
                    // the copy is inserted at position 0.
                    int index = newElement.PresentationParent.children.IndexOf(lastBrother);
                    newElement.PresentationParent.children.Insert(index+1 ,newElement);
                }
                // Keys are assigned before the occurrence is set, and both walk the copy's whole
                // subtree.
                SetKeyToElement(newElement);
                SetOccurrenceToElement(newElement, occurrence);
            }
        }
        
        public LegalForms GetLegalForms()
        {
            // First throws when no legalStatus element is loaded, and the cast needs the stored
            // value to be a string.
            GcdElement legalFormSelected = _gcdElementsMappingByKey.Values.First(e => e.Id == "de-gcd_genInfo.company.id.legalStatus");
            string legalFormId = (string)_gcdElementsMappingByKey[legalFormSelected.Key].Value;
            return GetLegalForms(legalFormId);
        }

        /// <summary>
        /// The mapping from a legal status option id to a LegalForms value lives in the
        /// configuration.
        /// </summary>
        public LegalForms GetLegalForms(string legalFormSelected)
        {
            return EBalanceConfiguration.Instance.GetLegalForms(legalFormSelected);
        }

        /// <summary>
        /// Each Has… method tests whether one report element id appears in the comma-separated
        /// selection held by the root reportElement element.
        /// </summary>
        public bool HasReconciliation()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.STU");
        }

        public bool HasTaxableProfitLoss()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.SGE");
        }

        public bool HasTaxableProfitLossPartnership()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.SGEP");
        }

        public bool HasIncomeUse()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.EV");
        }

        public bool HasStatementOfChanges()
        {
            // True when any one of the three statement-of-changes report elements is selected.
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.BAL")
            || HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.BAK")
            || HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.NA");
        }

        public bool HasSupplementBalance()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.SEF");
        }

        public bool HasSubmitProofOfAccounts()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.KS");
        }

        public bool HasTransitionProfitsLosses()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.BGWG");
        }

        public bool HasCommercialPartnerships()
        {
            return HasReport("de-gcd_genInfo.report.id.reportElement.reportElements.KKE");
        }

        /// <summary>
        /// Splits the stored value on commas, trims each part and requires an exact match. Example:
        /// "…STU, …SGE" splits into "…STU" and "…SGE", so the SGE id matches. This is the ", " form
        /// written for multiple-choice defaults in CreateGcdElement. A missing element or a null
        /// value gives false.
        /// </summary>
        private bool HasReport(string reportId)
        {
            GcdElement gcdElement = GetGcdElement("de-gcd_genInfo.report.id.reportElement", "");
            if (gcdElement != null && gcdElement.Value != null)
            {
                string[] reports = gcdElement.Value.ToString().Split(',').Select(s => s.Trim()).ToArray();
                return reports.Any(r => r == reportId);
            }
            return false;
        }

        public StatementType GetStatementType()
        {
            GcdElement gcdElement = GetGcdElement("de-gcd_genInfo.report.id.statementType","");
            return GetStatementType(gcdElement != null ? (string)gcdElement.Value : "");
        }

        /// <summary>
        /// Takes the first member, in the order Enum.GetValues returns them, whose GetId() text
        /// contains the given value as a substring. A null, empty or unmatched value gives None.
        /// </summary>
        public StatementType GetStatementType(string statementValue)
        {
            StatementType statementType = StatementType.None;

            if (!string.IsNullOrEmpty(statementValue))
            {
                Enum typeSelected = Enum.GetValues(typeof (StatementType)).Cast<Enum>().FirstOrDefault(e => e.GetId().Contains(statementValue));
                if (typeSelected != null)
                    statementType = (StatementType)typeSelected;                
            }

            return statementType;
        }

        /// <summary>
        /// Works like GetStatementType, reading the special accounting standard element and mapping
        /// its value onto Industries.
        /// </summary>
        public Industries GetIndustries()
        {
            GcdElement gcdElement = GetGcdElement("de-gcd_genInfo.report.id.specialAccountingStandard", "");
            return GetIndustries(gcdElement != null ? (string)gcdElement.Value : "");
        }

        public Industries GetIndustries(string specialAccountingStandardValue)
        {
            Industries Industries = Industries.None;
            if (!string.IsNullOrEmpty(specialAccountingStandardValue))
            {
                Enum typeSelected = Enum.GetValues(typeof(Industries)).Cast<Enum>().FirstOrDefault(e => e.GetId().Contains(specialAccountingStandardValue));
                if (typeSelected != null)
                    Industries = (Industries)typeSelected;
            }

            return Industries;
        }

        /// <summary>
        /// Reads both inputs from the loaded elements and combines them with the table in the
        /// overload below.
        /// </summary>
        public AmountType GetAmountType()
        {
            AccountingType accountingType = GetAccountingType();
            StatementType statementType = GetStatementType();
            return GetAmountType(accountingType, statementType);
        }

        public AmountType GetAmountType(AccountingType accountingType, StatementType statementType)
        {
            // Closing with Tax gives ClosingBalanceSR and Closing with Trade gives
            // ClosingBalanceHR. Opening with Tax gives OpeningBalanceSR and Opening with Trade
            // gives OpeningBalanceHR. Any other pair, including None on either side, keeps this
            // starting value, ClosingBalanceSR.
            AmountType amountType = AmountType.ClosingBalanceSR;
            if (statementType == StatementType.Closing)
            {
                if (accountingType == AccountingType.Tax)
                    amountType = AmountType.ClosingBalanceSR;
                else if (accountingType == AccountingType.Trade)
                    amountType = AmountType.ClosingBalanceHR;
            }
            else if (statementType == StatementType.Opening)
            {
                if (accountingType == AccountingType.Tax)
                    amountType = AmountType.OpeningBalanceSR;
                else if (accountingType == AccountingType.Trade)
                    amountType = AmountType.OpeningBalanceHR;
            }                
            return amountType;
        }

        public AccountingType GetAccountingType()
        {
            GcdElement gcdElement = GetGcdElement("de-gcd_genInfo.report.id.accountingStandard","");
            return GetAccountingType(gcdElement != null ? (string)gcdElement.Value : "");
        }

        public AccountingType GetAccountingType(string accountingStandardValue)
        {
            AccountingType accountingType = AccountingType.None;
            if (!string.IsNullOrEmpty(accountingStandardValue))
            {
                Enum typeSelected = Enum.GetValues(typeof (AccountingType)).Cast<Enum>().FirstOrDefault(e => e.GetId().Contains(accountingStandardValue));
                if (typeSelected != null)
                    accountingType = (AccountingType)typeSelected;
            }            

            return accountingType;
        }

        /// <summary>
        /// Unlike HasReport, this tests the raw value with a substring search. It checks BAL, then
        /// BAK, then NA, and the first hit decides the result.
        /// </summary>
        public StatementOfChangesType GetStatementOfChangesType()
        {
            GcdElement gcdElement = GetGcdElement("de-gcd_genInfo.report.id.reportElement", "");
            if (gcdElement.Value.ToString().Contains("de-gcd_genInfo.report.id.reportElement.reportElements.BAL"))
                return StatementOfChangesType.Gross;
            if (gcdElement.Value.ToString().Contains("de-gcd_genInfo.report.id.reportElement.reportElements.BAK"))
                return StatementOfChangesType.ShortGross;
            if (gcdElement.Value.ToString().Contains("de-gcd_genInfo.report.id.reportElement.reportElements.NA"))
                return StatementOfChangesType.Net;
            return StatementOfChangesType.None;
        }

        public string GetTaxonomyVersion()
        {
            // The result is the element's own ToString, not its Value. The lookup goes through
            // Instance, so after Reset it reads the current singleton, not this object.
            GcdElement element = Instance.GetGcdElement("de-gcd_genInfo.report.id.specialAccountingStandardVersion", "");
            if (element == null)
                return string.Empty;
            return element.ToString();
        }

        public decimal GetTaxonomyVersionValue()
        {
            decimal result;
            // Accepts only digits with an optional decimal point in en-US form. A failed parse
            // leaves the result at 0. Example: "6.5" gives 6.5; "6,5" or "" gives 0.
            decimal.TryParse(GetTaxonomyVersion(), System.Globalization.NumberStyles.AllowDecimalPoint, new CultureInfo("en-US"), out result);
            return result;
        }

        public SectionType GetAvailableSections()
        {
            // The balance sheet is always available. The other sections are added as flags
            // according to the statement type and the selected report elements. The
            // reconciliation report enables the Reconciliation section.
            SectionType availableSections = SectionType.BalanceSheet;

            if (GetStatementType() == StatementType.Closing)
            {
                availableSections |= SectionType.IncomeStatement;
            }

            if (HasTaxableProfitLoss())
            {
                availableSections |= SectionType.TaxableProfitLoss;
            }

            if (HasTaxableProfitLossPartnership())
            {
                availableSections |= SectionType.TaxableProfitLossPartnership;
            }

            if (HasIncomeUse())
            {
                availableSections |= SectionType.AppropriationOfNetProfit;
            }

            if (HasReconciliation())
            {
                availableSections |= SectionType.Reconciliation;
            }

            if (HasTransitionProfitsLosses())
            {
                availableSections |= SectionType.TransitionProfitsLosses;
            }

            if (HasCommercialPartnerships())
            {
                availableSections |= SectionType.CommercialPartnerships;
            }
            // The statement-of-changes, supplement balance and proof-of-accounts reports add no
            // section here.
            return availableSections;
        }

        /// <summary>
        /// Copies an edited node's value onto the stored element with the same key, writes it to
        /// the report data, then does the same for the edited node's children. A node whose key is
        /// unknown, or whose date text does not parse, is skipped together with its whole subtree.
        /// </summary>
        public void SaveOrUpdate(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                var gcdElement = (GcdElement)baseTreeNode;
                // The edited node may be a separate object; only its Key links it to the stored
                // element that actually gets changed.
                if (_gcdElementsMappingByKey.ContainsKey(baseTreeNode.Key) && ValidateValue(gcdElement))
                {
                    GcdElement sourceNode = _gcdElementsMappingByKey[baseTreeNode.Key];
                    sourceNode.Value = GetValue(gcdElement);
                    SaveInFile(sourceNode);
                    foreach (BaseTreeNode childNode in baseTreeNode.children)
                    {
                        SaveOrUpdate(childNode);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per built instance. When the definition or presentation document is missing,
        /// it builds no elements, but it still raises the event and applies the default values.
        /// </summary>
        private void ReadGcdData()
        {
            XDocument gcdDefinition = FilesManager.GetGcdConfigDef();
            XDocument gcdPresentation = FilesManager.GetGcdConfigPres();
            if (gcdDefinition != null && gcdPresentation != null && gcdDefinition.Root != null)
            {
                // A namespace declaration such as xmlns:de-gcd has the prefix as its local name,
                // which is how the namespace value is found here.
                XAttribute gcdNamespaceAttr = gcdDefinition.Root.Attributes().FirstOrDefault(a => a.Name.LocalName == "de-gcd");
                if (gcdNamespaceAttr != null)
                {
                    GcdNamespace = gcdNamespaceAttr.Value;
                }

                IEnumerable<XElement> gcdDefinitions = gcdDefinition.Descendants("Definition");
                Dictionary<int, XElement> definitionGcds = new Dictionary<int, XElement>();
                foreach (XElement definitionElement in gcdDefinitions)
                {
                    // A key of 0 counts as no key and is skipped. When two definitions share a
                    // key, the later one wins.
                    int key = XmlHelper.GetAttributeValueAsInt(definitionElement, "key");
                    if (key != 0)
                        definitionGcds[key] = definitionElement;
                }
                // Holds the stored values keyed in the form built by GetReportValues. Elements
                // look them up through their UniqueDefinitionId.
                Dictionary<string, string> values = GetReportValues();
                // Elements() on an XDocument yields its single root element. That root is built
                // only when it is named Element, and its nested nodes are built recursively.
                foreach (XElement presentationElement in gcdPresentation.Elements())
                {
                    if (presentationElement.Name == "Element")
                    {
                        GcdElement rootNode = CreateGcdElement(presentationElement, definitionGcds, values);
                        if (rootNode != null)
                            _gcdElements.Add(rootNode);
                    }
                }

                // Parents are resolved again here because at creation time a definition parent may
                // not have been built yet. By now every element is in the key map, so the lookup
                // can succeed. Regular expressions from the configuration are added to those
                // already read from the definition.
                foreach (KeyValuePair<int, GcdElement> i in _gcdElementsMappingByKey.ToArray())
                {
                    XElement definitionNode = (definitionGcds.ContainsKey(i.Key)) ? definitionGcds[i.Key] : null;
                    if (definitionNode != null)
                    {
                        i.Value.DefinitionParent = GetDefinitionParentGcdElement(definitionNode);
                        i.Value.RegularExpressions.AddRange(EBalanceConfiguration.Instance.GetRegEx(i.Value.Id, i.Value.DefinitionParentId));
                    }
                }

                // Bookkeeping values are applied before the extra elements exist, so only
                // definition-based elements can receive them.
                SetBuhaValue(values);
                CreateExtraElements(values);
                MarkStammdatenFields();
                // Repeatable flags have to be set before the next step, which climbs to a flagged
                // ancestor to create missing occurrences.
                SetFlagCanHaveMoreOccurrence();
                SetValueToElementsWithMoreOccurrence();
                SetHelpNews();
                // Runs last, so it also sees values set by the earlier steps and by the extra
                // elements.
                CleanUpOblsoleteValues();
            }            
            // Handlers see the repository before SetDefaultValues, so statementType may still be
            // empty at that point.
            OnAfterCreateRepository(GcdElementsRepository.Instance);
            SetDefaultValues();
        }
             
        /// <summary>
        /// Builds the extra elements listed in the configuration as additional roots, with the
        /// configuration node serving as their definition. Registration in the key map replaces
        /// entries by key, so their keys must differ from definition keys. Their values are set in
        /// memory here and are not written through SaveInFile.
        /// </summary>
        private void CreateExtraElements(Dictionary<string, string> values)
        {
            foreach (XElement element in EBalanceConfiguration.Instance.GetExtraGcdElements())
            {
                GcdElement gcdElement = CreateGcdElement(XmlHelper.GetAttributeValueAsInt(element, "key"), XmlHelper.GetAttributeValue(element, "id"), XmlHelper.GetAttributeValue(element, "label"), element);
                gcdElement.IsExtraElement = true;
                _gcdElements.Add(gcdElement);
                GcdElementWithOptions gcdElementWithOptions = gcdElement as GcdElementWithOptions;
                if (gcdElementWithOptions != null)
                {
                    // The combobox control comes from the type table entry for choice and is empty
                    // for abstract or sequence definitions. In this branch, options are read from
                    // nested Definition nodes of the configuration entry.
                    if (gcdElementWithOptions.ControlType == "combobox")
                    {
                        foreach (XElement definitionElement in element.Descendants("Definition"))
                        {
                            gcdElementWithOptions.NodeOptions.Add(new TreeNodeOption
                                                                      {
                                                                          Key = XmlHelper.GetAttributeValueAsInt(definitionElement, "key"),
                                                                          Id = XmlHelper.GetAttributeValue(definitionElement, "id"),
                                                                          Value = XmlHelper.GetAttributeValue(definitionElement, "label"),
                                                                          Checked = XmlHelper.GetAttributeValueAsBool(definitionElement, "selected")
                                                                      });
                        }
                        if (gcdElementWithOptions.Id == "de-gcd_genInfo.report.id.specialAccountingStandardVersion")
                        {
                            // The taxonomy version option is chosen by the version stored in the
                            // user configuration, then by the first option marked selected, and is
                            // otherwise left empty. The result is written back and saved on each
                            // load.
                            var item = gcdElementWithOptions.NodeOptions.FirstOrDefault(n => n.Id == UserConfiguration.Instance.TaxonomyVersion) ??
                                       gcdElementWithOptions.NodeOptions.FirstOrDefault(n => n.Checked);
                            gcdElementWithOptions.Value = item !=null ? item.Id : "";
                            UserConfiguration.Instance.TaxonomyVersion = (string)gcdElementWithOptions.Value;
                            UserConfiguration.Save();
                        }
                        else
                        {
                            // Other comboboxes take the stored value when present and otherwise
                            // stay empty.
                            gcdElementWithOptions.Value = values.ContainsKey(gcdElement.UniqueDefinitionId) ? values[gcdElement.UniqueDefinitionId] : "";
                        }
                    }
                    else if (gcdElement.ElementType == ElementType.Boolean)
                    {
                        // Boolean elements get fixed true and false options labelled ja and nein.
                        // Their value is the stored one or, failing that, the entry's default
                        // attribute.
                        gcdElementWithOptions.NodeOptions.Add(new TreeNodeOption
                        {
                            Id = "true",
                            Value = "ja",
                            Name = gcdElement.Name
                        });
                        gcdElementWithOptions.NodeOptions.Add(new TreeNodeOption
                        {
                            Id = "false",
                            Value = "nein",
                            Name = gcdElement.Name
                        });
                        gcdElementWithOptions.Value = values.ContainsKey(gcdElement.UniqueDefinitionId) ? values[gcdElement.UniqueDefinitionId] : XmlHelper.GetAttributeValue(element, "default");
                    }
                }
            }
        }
        
        /// <summary>
        /// Each configuration pair is an Id and a parent Id. Only the occurrence-0 element is
        /// flagged, since GetGcdElement defaults to that occurrence.
        /// </summary>
        private void SetFlagCanHaveMoreOccurrence()
        {
            foreach (KeyValuePair<string, string> definitionKey in EBalanceConfiguration.Instance.GetGcdElementsWithMoreOccurrence())
            {
                GcdElement gcdElement = GetGcdElement(definitionKey.Key, definitionKey.Value);
                if (gcdElement != null)
                    gcdElement.CanHaveMoreOccurrence = true;
            }
        }

        /// <summary>
        /// Reads stored entries with an occurrence above 0 straight from the report data and makes
        /// sure a matching element exists. When it does not, the nearest repeatable ancestor is
        /// cloned with that occurrence and the lookup is retried. Example: Id X, parent P,
        /// occurrence 2, where X's presentation ancestor G is repeatable; G's subtree is cloned
        /// with occurrence 2, then X at occurrence 2 gets the value.
        /// </summary>
        private void SetValueToElementsWithMoreOccurrence()
        {
            XDocument values = FilesManager.GetReportData();
            if (values != null)
            {
                List<XElement> valueElements = values.Descendants("Value").Where(e => XmlHelper.GetAttributeValueAsInt(e, "Occurrence") > 0).ToList();
                foreach (XElement valueElement in valueElements)
                {
                    string elementId = XmlHelper.GetAttributeValue(valueElement, "Id");
                    string parentId = XmlHelper.GetAttributeValue(valueElement, "ParentId");
                    int occurrence = XmlHelper.GetAttributeValueAsInt(valueElement, "Occurrence");
                    string value = XmlHelper.GetAttributeValue(valueElement, "Value");
                    GcdElement editedGcdElement = GetGcdElement(elementId, parentId, occurrence);
                    if (editedGcdElement != null)
                    {
                        editedGcdElement.Value = value;
                    }
                    else
                    {
                        // The occurrence comes from the stored entry, not from GetNextOccurrence,
                        // so gaps in the stored numbering are kept.
                        CreateGcdElementWithMoreOccurrence(elementId, parentId, occurrence);
                        editedGcdElement = GetGcdElement(elementId, parentId, occurrence);
                        if (editedGcdElement != null)
                        {
                            editedGcdElement.Value = value;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Each configuration entry is an array of Id, parent Id and help parameter. The first two
        /// find the occurrence-0 element, and the third is stored on it.
        /// </summary>
        private void SetHelpNews()
        {
            foreach (string[] gcdElementId in EBalanceConfiguration.Instance.GetGcdHelpNewsElements())
            {
                GcdElement gcdElement = GetGcdElement(gcdElementId[0], gcdElementId[1]);
                if (gcdElement != null)
                {
                    gcdElement.HasHelpNews = true;
                    gcdElement.HelpNewsParameter = gcdElementId[2];
                }
            }
        }
       
        /// <summary>
        /// Copies bookkeeping data into the elements the configuration maps them to. A field is
        /// filled only when the element is still empty and the report data holds no value for it,
        /// so user-stored values always win.
        /// </summary>
        private void SetBuhaValue(Dictionary<string, string> values)
        {
            //Get bookkeeping fields from config             
            IEnumerable<XElement> concurrency = EBalanceConfiguration.Instance.GetBuchhalterData();
            //Get bookkeeping data from bwa file
            XDocument basicData = FilesManager.GetBasicData();

            if (basicData != null)
            {
                foreach (XElement bookKeepingElement in concurrency)
                {
                    XElement buhaField = bookKeepingElement.Element("buha");
                    XElement eBalanceField = bookKeepingElement.Element("eBalance");
                    // The source value is the first element anywhere in the basic data whose name
                    // equals the configured fieldName.
                    XElement basicDataValue = basicData.Descendants(XmlHelper.GetAttributeValue(buhaField, "fieldName")).FirstOrDefault();
                    GcdElement gcdElement = GetGcdElement(XmlHelper.GetAttributeValue(eBalanceField, "id"), XmlHelper.GetAttributeValue(eBalanceField, "parentId"));
                    if (basicDataValue != null && gcdElement != null && string.IsNullOrEmpty((string)gcdElement.Value) && !values.ContainsKey(gcdElement.UniqueDefinitionId))
                    {
                        // This one field is filled from the sibling ST13 element with the same
                        // parent and occurrence, not from the basic data. It takes at most its
                        // first four characters. Example: "1234567" gives "1234", "12" stays "12",
                        // and a missing ST13 element gives "".
                        if (gcdElement.Id == "de-gcd_genInfo.company.id.idNo.type.companyId.BF4")
                        {
                            GcdElement federalState = GetGcdElement("de-gcd_genInfo.company.id.idNo.type.companyId.ST13", gcdElement.DefinitionParentId, gcdElement.Occurrence);
                            string stateString = (string)(federalState != null && federalState.Value != null ? federalState.Value : "");
                            string stateSort = stateString.Substring(0, Math.Min(4, stateString.Length));
                            SetValueToGcdElement(gcdElement, stateSort);
                        }
                        else 
                        {
                            SetValueToGcdElement(gcdElement, basicDataValue.Value);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Clears every non-required element that holds a non-empty string value, unless its Id and
        /// definition parent Id match a bookkeeping mapping from the configuration. Each cleared
        /// value is written to the report data.
        /// </summary>
        private static void CleanUpOblsoleteValues()
        {
            Dictionary<string, string> bookkeeperData = new Dictionary<string, string>();
            IEnumerable<XElement> buchhalterData = EBalanceConfiguration.Instance.GetBuchhalterData();
            foreach (XElement bookKeepingElement in buchhalterData)
            {
                XElement eBalanceField = bookKeepingElement.Element("eBalance");
                // Keyed by Id, so when several mappings share an Id only the last parent Id is
                // kept.
                bookkeeperData[XmlHelper.GetAttributeValue(eBalanceField, "id")] = XmlHelper.GetAttributeValue(eBalanceField, "parentId");
            }

            // The matches are copied into a list first, so the values can be changed while
            // looping. Example: a mapping for A under P keeps A's value under P but clears A under
            // Q.
            foreach (GcdElement notRequireFiled in Instance.GetAllElements().Cast<GcdElement>().Where(g => g.Required == false && !string.IsNullOrEmpty(g.Value as string)).ToList())
            {
                if (!bookkeeperData.Any(key => key.Key == notRequireFiled.Id && key.Value == notRequireFiled.DefinitionParentId))
                {
                    SetValueToGcdElement(notRequireFiled, string.Empty);
                }
            }
        }

        /// <summary>
        /// For single-choice elements the value may be an option label or an option id, and the
        /// option's id is what gets stored. Example: "Alpha" with option {Id "x.A", Value "Alpha"}
        /// stores "x.A". An unmatched value leaves the old one in place, but the element is still
        /// saved.
        /// </summary>
        private static void SetValueToGcdElement(GcdElement gcdElement, string value)
        {
            if (gcdElement != null)
            {
                if (gcdElement.ComplexElementType == ComplexElementType.Choice)
                {
                    // The cast relies on choice elements having been created as
                    // GcdElementWithOptions, which CreateGcdElement does for the choice type.
                    GcdElementWithOptions gcdOptionElement = (GcdElementWithOptions)gcdElement;
                    TreeNodeOption nodeOption = gcdOptionElement.NodeOptions.FirstOrDefault(o => o.Value == value || o.Id == value);
                    if (nodeOption != null)
                        gcdOptionElement.Value = nodeOption.Id;
                }
                else
                {
                    gcdElement.Value = value;
                }
                SaveInFile(gcdElement);
            }
        }

        /// <summary>
        /// Only when a previous mapping exists, an empty statementType is set to its E option.
        /// Because SetValueToGcdElement is used, this takes effect only if that id is one of the
        /// options.
        /// </summary>
        private void SetDefaultValues()
        {
            if (FilesManager.HasPreviousMapping())
            {
                GcdElement gcdElement = GetGcdElement("de-gcd_genInfo.report.id.statementType", "");
                if(gcdElement != null && string.IsNullOrEmpty((string)gcdElement.Value))
                {
                    SetValueToGcdElement(gcdElement, "de-gcd_genInfo.report.id.statementType.statementType.E");
                }
            }
        }

        /// <summary>
        /// Searches from the occurrence-0 element upward through presentation parents for the first
        /// one flagged as repeatable, starting with the element itself. That element is cloned and
        /// added with the given occurrence. Nothing happens if no flagged element is found.
        /// </summary>
        private void CreateGcdElementWithMoreOccurrence(string id, string parentId, int occurrence)
        {
            GcdElement gcdElement = GetGcdElement(id, parentId);
            if (gcdElement == null)
            {
                return;
            }
            GcdElement parentCanHaveMoreOccurrence = null;
            if (gcdElement.CanHaveMoreOccurrence)
            {
                parentCanHaveMoreOccurrence = gcdElement;
            }
            else
            {
                GcdElement currentParent = (GcdElement)gcdElement.PresentationParent;
                while (currentParent != null)
                {
                    if (currentParent.CanHaveMoreOccurrence)
                    {
                        parentCanHaveMoreOccurrence = currentParent;
                        break;
                    }
                    currentParent = (GcdElement)currentParent.PresentationParent;
                }
            }
            if (parentCanHaveMoreOccurrence != null)
            {
                AddNewElement((GcdElement)parentCanHaveMoreOccurrence.Clone(), occurrence);
            }
        }

        /// <summary>
        /// Builds one presentation node and, for plain elements, its subtree. It returns null when
        /// the node lacks a non-zero key, an id or a label, or when its key has no definition, and
        /// in that case the node's whole subtree is dropped.
        /// </summary>
        private GcdElement CreateGcdElement(XElement presNode, Dictionary<int, XElement> definition, Dictionary<string, string> values)
        {
            GcdElement gcdElement = null;
            int key = XmlHelper.GetAttributeValueAsInt(presNode, "key");
            string id = XmlHelper.GetAttributeValue(presNode, "id");
            string name = XmlHelper.GetAttributeValue(presNode, "label");           
            if (key != 0 && !String.IsNullOrEmpty(id) && !String.IsNullOrEmpty(name))
            {
                if (!definition.ContainsKey(key))
                    return null;
                XElement definitionNode = definition[key];
                gcdElement = CreateGcdElement(key, id, name, definitionNode);
                // Starts from the stored value, or empty. Later steps may replace it with a
                // default and save that.
                gcdElement.Value = values.ContainsKey(gcdElement.UniqueDefinitionId) ? values[gcdElement.UniqueDefinitionId] : string.Empty;
                GcdElementWithOptions reportNodeWithOption = gcdElement as GcdElementWithOptions;
                // For choice and multiple-choice elements, the presentation children are options,
                // not child elements, so these elements get no children.
                if ((gcdElement.ComplexElementType == ComplexElementType.Choice || gcdElement.ComplexElementType == ComplexElementType.MultipleChoice) && reportNodeWithOption != null)
                {
                    List<TreeNodeOption> nodeOptions = new List<TreeNodeOption>();
                    foreach (XElement item in presNode.Elements())
                    {
                        int optionKey = XmlHelper.GetAttributeValueAsInt(item, "key");
                        string optionId = XmlHelper.GetAttributeValue(item, "id");
                        string optionName = XmlHelper.GetAttributeValue(item, "label");
                        // An option needs a key, an id, a label and a definition. Its disabled and
                        // selected flags, requirement and period type all come from that option's
                        // definition.
                        if (optionKey != 0 && !String.IsNullOrEmpty(optionId) && !String.IsNullOrEmpty(optionName) && definition.ContainsKey(optionKey))
                        {
                            XElement definitionNode2 = definition[optionKey];
                            nodeOptions.Add(new TreeNodeOption
                            {
                                Key = optionKey,
                                Id = optionId,
                                Value = optionName,
                                Disabled = XmlHelper.GetAttributeValueAsBool(definitionNode2, "disabled"),
                                Checked = XmlHelper.GetAttributeValueAsBool(definitionNode2, "selected"),
                                Required = IsRequired(CreateFiscalReference(definitionNode2)),
                                PeriodType = (PeriodType)XmlHelper.GetAttributeValueAsEnum<PeriodType>(definitionNode2, "periodType")
                            });
                        }
                    }

                    // Only logs. Options whose legal form is not EU, KSt or PG are kept but
                    // produce a warning.
                    if (gcdElement.Id == "de-gcd_genInfo.company.id.legalStatus")
                    {
                        foreach (var item in nodeOptions)
                        {
                            var legalForm = EBalanceConfiguration.Instance.GetLegalForms(item.Id);
                            switch (legalForm)
                            {
                                case LegalForms.EU:
                                case LegalForms.KSt:
                                case LegalForms.PG:
                                    break;

                                default:
                                    var log = "Legal form: " + EBalanceConfiguration.Instance.GetLegalForms(item.Id) + " id: " + item.Id;
                                    _log.Warn(log);
                                    break;
                            }

                        }
                    }

                    // Single-choice options are sorted by label unless the definition sets
                    // notSorted. Multiple-choice options keep presentation order.
                    if (gcdElement.ComplexElementType == ComplexElementType.Choice && !XmlHelper.GetAttributeValueAsBool(definitionNode, "notSorted"))
                        nodeOptions = nodeOptions.OrderBy(n => n.Value).ToList();
                    reportNodeWithOption.NodeOptions = nodeOptions;
                    // An empty first option is added only when there are at least two real options
                    // and the definition does not set withoutEmptyItem. Its label comes from the
                    // configuration.
                    if (reportNodeWithOption.ComplexElementType == ComplexElementType.Choice && reportNodeWithOption.NodeOptions.Count>1 && !XmlHelper.GetAttributeValueAsBool(definitionNode, "withoutEmptyItem"))
                        reportNodeWithOption.NodeOptions.Insert(0,new TreeNodeOption{ Key=0, Id="", Value = EBalanceConfiguration.Instance.GetDefaultItemLabel(reportNodeWithOption.Id, reportNodeWithOption.DefinitionParentId)});//add empty option
                    // A stored value that is no longer one of the option ids is cleared and saved.
                    if(reportNodeWithOption.ComplexElementType == ComplexElementType.Choice && !string.IsNullOrEmpty((string)reportNodeWithOption.Value) && !reportNodeWithOption.NodeOptions.Any(i => i.Id == (string)reportNodeWithOption.Value))
                    {
                        reportNodeWithOption.Value = string.Empty;
                        SaveInFile(reportNodeWithOption);
                    }
                    // With exactly one option and no value, that option is selected and saved. A
                    // single real option never gets the empty entry, since that needs more than
                    // one.
                    if (string.IsNullOrEmpty(reportNodeWithOption.Value as string) && reportNodeWithOption.ComplexElementType == ComplexElementType.Choice && reportNodeWithOption.NodeOptions.Count == 1)
                    {
                        reportNodeWithOption.Value = reportNodeWithOption.NodeOptions[0].Id; //Select the default value
                        SaveInFile(reportNodeWithOption);
                    }
                }
                else if (gcdElement.ElementType == ElementType.Boolean && reportNodeWithOption != null)
                {
                    reportNodeWithOption.NodeOptions.Add(new TreeNodeOption
                    {
                        Id = "true",
                        Value = "ja",
                        Name = gcdElement.Name
                    });
                    reportNodeWithOption.NodeOptions.Add(new TreeNodeOption
                    {
                        Id = "false",
                        Value = "nein",
                        Name = gcdElement.Name
                    });
                }
                else
                {
                    // Children are built before being attached. HasChildren is set only when at
                    // least one child is actually created.
                    foreach (XElement childNode in presNode.Elements())
                    {
                        GcdElement child = CreateGcdElement(childNode, definition, values);
                        if (child != null)
                        {
                            child.PresentationParent = gcdElement;
                            gcdElement.HasChildren = true;
                            gcdElement.children.Add(child);
                        }
                    }
                }
                
                // Defaults apply only when no value was stored. Multiple choice joins the ids of
                // options marked selected with ", ", choice takes the first selected option and
                // overrides a single-option auto selection, and other elements use the
                // definition's default attribute.
                if (reportNodeWithOption != null && !values.ContainsKey(gcdElement.UniqueDefinitionId) && reportNodeWithOption.ComplexElementType == ComplexElementType.MultipleChoice)
                {
                    string selected = string.Join(", ", reportNodeWithOption.NodeOptions.Where(n => n.Checked).Select(n => n.Id));
                    if (!string.IsNullOrEmpty(selected))
                    {
                        reportNodeWithOption.Value = selected;
                        SaveInFile(reportNodeWithOption);
                    }
                }
                else if (reportNodeWithOption != null && !values.ContainsKey(gcdElement.UniqueDefinitionId) && reportNodeWithOption.ComplexElementType == ComplexElementType.Choice)
                {
                    string singleSelection = reportNodeWithOption.NodeOptions.Where(n => n.Checked).Select(n => n.Id).FirstOrDefault();
                    if (!string.IsNullOrEmpty(singleSelection))
                    {
                        reportNodeWithOption.Value = singleSelection;
                        SaveInFile(reportNodeWithOption);
                    }
                }
                else if (!values.ContainsKey(gcdElement.UniqueDefinitionId))
                {
                    string value = XmlHelper.GetAttributeValue(definitionNode, "default");
                    if(!string.IsNullOrEmpty(value))
                    {
                        gcdElement.Value = value;
                        SaveInFile(gcdElement);
                    }
                }
            }
            return gcdElement;
        }
       
        /// <summary>
        /// Creates the element object from one definition node and registers it in the key map,
        /// replacing any entry with the same key. Returns null when there is no definition node.
        /// </summary>
        private GcdElement CreateGcdElement(int key, string id, string name, XElement definitionNode)
        {
            GcdElement gcdElement = null;
            if (definitionNode != null)
            {
                string gcdElementType = GetGcdElementType(definitionNode);

                // Choice, multiple-choice and boolean types get the options subclass. All other
                // types get the plain element.
                switch (gcdElementType)
                {
                    case "choice":
                    case "multiple_choice":
                    case "booleanItemType":
                        {
                            gcdElement = new GcdElementWithOptions();
                            break;
                        }
                    default:
                        {
                            gcdElement = new GcdElement();
                            break;
                        }
                }

                FiscalReference fiscalReference = CreateFiscalReference(definitionNode);
                // May return null at this point if the parent has not been built yet. ReadGcdData
                // resolves it again after all elements exist.
                gcdElement.DefinitionParent = GetDefinitionParentGcdElement(definitionNode);
                gcdElement.Namespace = GcdNamespace;
                gcdElement.Key = key;
                gcdElement.Id = id;
                gcdElement.Name = name;
                gcdElement.MaxLength = XmlHelper.GetAttributeValueAsInt(definitionNode, "maxLength");
                gcdElement.DisplayName = name;
                // Abstract, sequence and disabled definitions are read-only, and abstract and
                // sequence ones also get no control. Example: elemType "dateItemType" gives
                // "datebox"; no elemType with cplxType "choice" gives "combobox"; an unlisted type
                // gives "text".
                gcdElement.ReadOnly = XmlHelper.GetAttributeValueAsBool(definitionNode, "abstract") || XmlHelper.GetAttributeValue(definitionNode, "cplxType") == "sequence" || XmlHelper.GetAttributeValueAsBool(definitionNode, "disabled");
                gcdElement.ControlType = XmlHelper.GetAttributeValueAsBool(definitionNode, "abstract") || XmlHelper.GetAttributeValue(definitionNode, "cplxType") == "sequence" ? "" : (_typeMapping.ContainsKey(gcdElementType) ? _typeMapping[gcdElementType] : "text");
                gcdElement.Required = IsRequired(fiscalReference);
                // Marks editable elements whose enclosing definition node is a sequence.
                gcdElement.IsSequenceElement = XmlHelper.GetAttributeValue(definitionNode.Parent, "cplxType") == "sequence" && !gcdElement.ReadOnly;                
                gcdElement.Nillable = XmlHelper.GetAttributeValueAsBool(definitionNode, "nillable");
                gcdElement.SubstGroupType = (SubstGroupType)XmlHelper.GetAttributeValueAsEnum<SubstGroupType>(definitionNode, "substGroup");
                gcdElement.ElementType = (ElementType)XmlHelper.GetAttributeValueAsEnum<ElementType>(definitionNode, "elemType");
                gcdElement.ComplexElementType = (ComplexElementType)XmlHelper.GetAttributeValueAsEnum<ComplexElementType>(definitionNode, "cplxType");
                gcdElement.PeriodType = (PeriodType)XmlHelper.GetAttributeValueAsEnum<PeriodType>(definitionNode, "periodType");
                gcdElement.FiscalReference = fiscalReference;
                // A missing minOccurs attribute means 1 for elements with a definition parent.
                // Otherwise the attribute is read as an integer.
                gcdElement.MinOccurrences = (string.IsNullOrEmpty(XmlHelper.GetAttributeValue(definitionNode, "minOccurs")) && gcdElement.DefinitionParent != null) ? 1 : XmlHelper.GetAttributeValueAsInt(definitionNode, "minOccurs");
                string regularExpression = XmlHelper.GetAttributeValue(definitionNode, "regEx");
                if(!string.IsNullOrEmpty(regularExpression))
                    gcdElement.RegularExpressions.Add(regularExpression);
                _gcdElementsMappingByKey[gcdElement.Key] = gcdElement;
            }
            return gcdElement;
        }

        /// <summary>
        /// Uses the key of the definition node's XML parent. A parent key that is not in the key
        /// map yields null.
        /// </summary>
        private GcdElement GetDefinitionParentGcdElement(XElement definitionElemet)
        {
            int parentKey = XmlHelper.GetAttributeValueAsInt(definitionElemet.Parent, "key");
            return GetGcdElement(parentKey);
        }
        
        /// <summary>
        /// Reads stored values from the report data, or from the previous year when there is no
        /// report data, into a dictionary keyed by parent, id and occurrence. Later duplicates
        /// overwrite earlier ones.
        /// </summary>
        private static Dictionary<string, string> GetReportValues()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            XDocument report = FilesManager.GetReportData();
            if (report == null)
                report = TakeValuesFromPreviousYear();
            if (report != null)
            {
                IEnumerable<XElement> valueNodes = report.Descendants("Value");
                foreach (XElement valueElement in valueNodes)
                {
                    string id = XmlHelper.GetAttributeValue(valueElement, "Id");
                    string parentId = XmlHelper.GetAttributeValue(valueElement, "ParentId");
                    string value = XmlHelper.GetAttributeValue(valueElement, "Value");
                    string occurrence = XmlHelper.GetAttributeValue(valueElement, "Occurrence");
                    if (!string.IsNullOrEmpty(id))
                        values[(String.IsNullOrEmpty(parentId) ? id + "_" + occurrence : parentId + "_" + id + "_" + occurrence)] = value;
                }
            }
            return values;
        }

        /// <summary>
        /// Builds a new report document from the previous year's entries for the fields listed in
        /// the configuration, saves it as the current report data and returns it. Returns null when
        /// the previous year has no values.
        /// </summary>
        private static XDocument TakeValuesFromPreviousYear()
        {
            XDocument values = null;
            Dictionary<string, XElement> previousValues = GetPreviousYearReportValues();
            if (previousValues.Count > 0)
            {
                values = new XDocument();
                XElement valuesElement = new XElement("Values");
                values.Add(valuesElement);
                foreach (XElement copyValueElement in EBalanceConfiguration.Instance.GetPreviousYearFields())
                {
                    string id = XmlHelper.GetAttributeValue(copyValueElement, "id");
                    string parentId = XmlHelper.GetAttributeValue(copyValueElement, "parentId");
                    string previousYearKey = String.IsNullOrEmpty(parentId) ? id : parentId + "_" + id;
                    // Keys that begin with parentId_id, compared without regard to case, match, so
                    // every occurrence of a listed field is copied.
                    foreach (string key in previousValues.Keys.Where(k => k.StartsWith(previousYearKey, StringComparison.OrdinalIgnoreCase)))
                    {
                        if (id == "de-gcd_genInfo.report.id.accordingTo.yearEnd" && parentId == "de-gcd_genInfo.report.id.accordingTo")
                        {
                            XElement element = previousValues[key];
                            DateTime? value = XmlHelper.GetAttributeValueAsDateTime(element, "Value", "dd.MM.yyyy", ".");
                            if (value.HasValue)
                            {
                                // The year-end date is parsed as day.month.year and written back
                                // one year later in the same format. A value that does not parse
                                // is copied unchanged.
                                element.SetAttributeValue("Value", value.Value.AddYears(1).ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
                            }
                            valuesElement.Add(element);
                        }
                        else
                        {
                            valuesElement.Add(previousValues[key]);
                        }                            
                    }
                }
                // Saving makes later GetReportData calls, such as the one in
                // SetValueToElementsWithMoreOccurrence, return this carried-over data.
                FilesManager.SetReportData(values);
            }
            return values;
        }

        /// <summary>
        /// Returns an empty dictionary when there is no previous working folder or no report file
        /// in it. Otherwise it maps each stored entry to its XML element, using the same key format
        /// as GetReportValues.
        /// </summary>
        private static Dictionary<string, XElement> GetPreviousYearReportValues()
        {
            Dictionary<string, XElement> values = new Dictionary<string, XElement>();
            XDocument prevReport = null;
            string previousWorkingFolder = FilesManager.GetPreviousWorkingFolder();
            if (!string.IsNullOrEmpty(previousWorkingFolder))
            {
                string tempReportFile = Path.Combine(previousWorkingFolder, @"EBalanceReportTemp.xml");
                if (File.Exists(tempReportFile))
                {
                    prevReport = FilesManager.GetXmlData(tempReportFile, true);
                }
            }
            if (prevReport != null)
            {
                IEnumerable<XElement> valueNodes = prevReport.Descendants("Value");
                foreach (XElement valueElement in valueNodes)
                {
                    string id = XmlHelper.GetAttributeValue(valueElement, "Id");
                    string parentId = XmlHelper.GetAttributeValue(valueElement, "ParentId");
                    string occurrence = XmlHelper.GetAttributeValue(valueElement, "Occurrence");
                    if (!string.IsNullOrEmpty(id))
                        values[(String.IsNullOrEmpty(parentId) ? id + "_" + occurrence : parentId + "_" + id + "_" + occurrence)] = valueElement;
                }
            }
            return values;
        }

        /// <summary>
        /// elemType takes priority. Otherwise cplxType is used unless it is sequence, and the
        /// fallback is stringItemType. Example: elemType empty with cplxType "sequence" gives
        /// "stringItemType".
        /// </summary>
        private static string GetGcdElementType(XElement definitionNode)
        {
            string gcdElementType = "stringItemType";
            string elemType = XmlHelper.GetAttributeValue(definitionNode, "elemType");
            string cplxType = XmlHelper.GetAttributeValue(definitionNode, "cplxType");
            if (!string.IsNullOrEmpty(elemType))
                gcdElementType = elemType;
            else if (cplxType != "sequence")
                gcdElementType = cplxType;
            return gcdElementType;
        }

        /// <summary>
        /// A null fiscal reference means not required.
        /// </summary>
        private static bool IsRequired(FiscalReference fiscalReference)
        {
            return fiscalReference != null && (fiscalReference.FiscalRequirementType == FiscalRequirementType.Mussfeld || fiscalReference.FiscalRequirementType == FiscalRequirementType.MussfeldHL);
        }

        /// <summary>
        /// Only dateboxes with a value are checked. The text, or the first item of an object array,
        /// must be empty or parse as a German-culture date; every other element passes.
        /// </summary>
        private static bool ValidateValue(GcdElement gcdElement)
        {
            bool validate = true;
            if (gcdElement.ControlType == "datebox" && gcdElement.Value != null)
            {
                var val = (gcdElement.Value is Object[]) ? (string)((Object[]) gcdElement.Value)[0] : (string)gcdElement.Value;
                DateTime result;
                validate = String.IsNullOrEmpty(val) || DateTime.TryParse(val, new CultureInfo("de-DE"), DateTimeStyles.None, out result);
            }
            return validate;
        }

        /// <summary>
        /// A parseable datebox value is normalised to dd.MM.yyyy text. Anything else, including
        /// unparseable date input, is returned as it is.
        /// </summary>
        private static object GetValue(GcdElement gcdElement)
        {
            if (gcdElement == null)
                return null;
            if (gcdElement.ControlType == "datebox" && gcdElement.Value != null)
            {
                var val = (gcdElement.Value is Object[]) ? (string)((Object[]) gcdElement.Value)[0] : (string)gcdElement.Value;
                DateTime result;
                if (DateTime.TryParse(val, new CultureInfo("de-DE"), DateTimeStyles.None, out result))
                {
                    return result.ToString("dd.MM.yyyy", new CultureInfo("de-DE"));
                }
            }
            return gcdElement.Value;
        }

        /// <summary>
        /// Flags the occurrence-0 element for each configured Id and parent Id. ValidateMustFields
        /// leaves flagged elements out.
        /// </summary>
        private void MarkStammdatenFields()
        {
            foreach (KeyValuePair<string, string> definitionKey in EBalanceConfiguration.Instance.GetStammdatenFields())
            {
                GcdElement gcdElement = GetGcdElement(definitionKey.Key, definitionKey.Value);
                if (gcdElement != null)
                    gcdElement.IsStammdatenField = true;
            }
        }

        /// <summary>
        /// Updates the stored entry matching the element's Id, occurrence and definition parent Id,
        /// or appends one. It starts a new document with a Values root when there is no report
        /// data. Each call reads and writes the whole report data once.
        /// </summary>
        private static void SaveInFile(GcdElement gcdElement)
        {
            XDocument report = new XDocument();
            XElement rootXmlElement = new XElement("Values");
            XDocument curReport = FilesManager.GetReportData();
            if (curReport != null)
            {
                report = curReport;
                rootXmlElement = curReport.Root;
            }
            else
                report.Add(rootXmlElement);

            if (rootXmlElement != null)
            {
                var valueElement = rootXmlElement.Descendants("Value").FirstOrDefault(e => XmlHelper.GetAttributeValue(e, "Id") == gcdElement.Id 
                    && XmlHelper.GetAttributeValue(e, "Occurrence") == gcdElement.Occurrence.ToString(CultureInfo.InvariantCulture) 
                    && XmlHelper.GetAttributeValue(e, "ParentId") == gcdElement.DefinitionParentId);
                if (valueElement != null)
                {
                    valueElement.SetAttributeValue("Value", gcdElement.Value != null ? gcdElement.Value.ToString() : "");
                }
                else
                {
                    XElement newElement = new XElement("Value");
                    newElement.SetAttributeValue("Id", gcdElement.Id);
                    newElement.SetAttributeValue("ParentId", gcdElement.DefinitionParentId);
                    // The integer occurrence is written in XML format, which matches the
                    // invariant-culture text compared when entries are looked up.
                    newElement.SetAttributeValue("Occurrence", gcdElement.Occurrence);
                    newElement.SetAttributeValue("Value", gcdElement.Value != null ? gcdElement.Value.ToString() : "");
                    rootXmlElement.Add(newElement);
                }
            }
            FilesManager.SetReportData(report);
        }

        /// <summary>
        /// Does nothing when the report data file does not exist. Otherwise it removes the first
        /// entry matching Id, occurrence and definition parent Id, then writes the document back.
        /// </summary>
        private static void DeleteFromFile(GcdElement gcdElement)
        {
            if (File.Exists(FilesManager.GetReportDataFileName()))
            {
                XDocument report = FilesManager.GetReportData();
                XElement rootXmlElement = report.Root;
                if (rootXmlElement != null)
                {
                    var valueElement = rootXmlElement.Descendants("Value").FirstOrDefault(e => XmlHelper.GetAttributeValue(e, "Id") == gcdElement.Id 
                        && XmlHelper.GetAttributeValue(e, "Occurrence") == gcdElement.Occurrence.ToString(CultureInfo.InvariantCulture)
                        && XmlHelper.GetAttributeValue(e, "ParentId") == gcdElement.DefinitionParentId);
                    if (valueElement != null)
                        valueElement.Remove();
                }
                FilesManager.SetReportData(report);
            }
        }
        
        /// <summary>
        /// Each element in the subtree gets the current highest key plus one and is registered at
        /// once, so the next call sees it. Example: with a highest key of 500, a copied root and
        /// its two children get 501, 502 and 503. The original keeps its old entry.
        /// </summary>
        private void SetKeyToElement(GcdElement gcdElement)
        {
                gcdElement.Key = GetNewKey();
                _gcdElementsMappingByKey[gcdElement.Key] = gcdElement;
                foreach (GcdElement child in gcdElement.children)
                {
                    SetKeyToElement(child);
                }
        }

        /// <summary>
        /// The whole subtree shares one occurrence number, which is how stored entries find the
        /// right copy of a repeated group.
        /// </summary>
        private void SetOccurrenceToElement(GcdElement gcdElement, int occurrence)
        {
            gcdElement.Occurrence = occurrence;
            foreach (GcdElement child in gcdElement.children)
            {
                SetOccurrenceToElement(child, occurrence);
            }
        }

        /// <summary>
        /// An empty key map gives 1.
        /// </summary>
        private int GetNewKey()
        {
            return Convert.ToInt32(_gcdElementsMappingByKey.Keys.OrderByDescending(k => k).FirstOrDefault(), CultureInfo.InvariantCulture) + 1;
        }

        /// <summary>
        /// Returns the highest occurrence among elements with the same Id, and the same definition
        /// parent Id when there is one, plus one. Example: occurrences 0, 1 and 3 give 4; gaps are
        /// not reused.
        /// </summary>
        private int GetNextOccurrence(GcdElement gcdElement)
        {
            int nextOccurrence = 0;
            IList<GcdElement> sameElements = (gcdElement.DefinitionParent == null)
                                   ? _gcdElementsMappingByKey.Values.Where(e => e.Id == gcdElement.Id).OrderByDescending(c => c.Occurrence).ToList()
                                   : _gcdElementsMappingByKey.Values.Where(e => e.Id == gcdElement.Id && e.DefinitionParent != null && e.DefinitionParent.Id == gcdElement.DefinitionParent.Id).OrderByDescending(c => c.Occurrence).ToList();
            if (sameElements.Count > 0)
                nextOccurrence = sameElements[0].Occurrence + 1;
            return nextOccurrence;
        }
        
        private static void OnAfterCreateRepository(GcdElementsRepository instance)
        {
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call.
            var handler = AfterCreatedRepository;
            if (handler != null)
            {
                handler(instance, new EventArgs());
            }
        }

        
    }
}
