/*
 * Serves lookups over an XML configuration document obtained from
 * FilesManager.GetConfigurationData. The document is held in a static field behind a lazily
 * created singleton. The constructor loads it and then builds two cached collections, the takeover
 * map and the zero-report id list; every other method queries the document afresh on each call,
 * mostly by walking a fixed chain of element names and reading attributes through XmlHelper.
 * Several lookups, notably the report element list and the takeover methods, combine configuration
 * rules with current values fetched from GcdElementsRepository. Reset drops the instance so the
 * next Instance access runs the constructor again, and GetExtraGcdElements edits the loaded
 * document in place.
 */
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Repositories;
using Valvavel.Core.Diagnostics.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace EBalanceData.Configuration
{
    public class EBalanceConfiguration
    {
        /// <summary>
        /// Created on first access to Instance and cleared by Reset; while it is null, the next
        /// Instance access runs the constructor again.
        /// </summary>
        private static EBalanceConfiguration _instance;

        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Static and replaced on each constructor run; the private static report helpers read it
        /// directly, so they rely on Instance having been built already, which holds because only
        /// the instance method GetReportElements calls them.
        /// </summary>
        private static XDocument _configDocument;

        private EBalanceConfiguration()
        {
            // The document must be in place before the two Read calls below, since both walk it to
            // fill the cached properties.
            _configDocument = FilesManager.GetConfigurationData();

            ReadGaapTakeOverToElements();
            ReadGaapElementsWithZeroReportWithNull();
        }

        /// <summary>
        /// Maps a Gaap element id to the takeover targets configured under it; filled once by
        /// ReadGaapTakeOverToElements and searched in both directions by GetTakeoverElement and
        /// GetTakeoverElementToElements.
        /// </summary>
        public Dictionary<string, IList<TakeoverElement>> TakeoverToGaapElements { get;
        private set; }

        public IList<string> GaapElementsWithZeroReportWithNull { get;
        private set; }

        public static EBalanceConfiguration Instance
        {
            get
            {
                // Builds the instance on first use; the assignment inside the null-coalescing
                // expression stores it, so later calls return the same object until Reset.
                return _instance ?? (_instance = new EBalanceConfiguration());
            }
        }

        /// <summary>
        /// Only clears the reference; the static document keeps its old content until the next
        /// Instance access constructs a new instance, which reloads it.
        /// </summary>
        public static void Reset()
        {
            _instance = null;
        }

        public IEnumerable<XElement> GetBuchhalterData()
        {
            return _configDocument.Descendants("BuHa_eBilanz_Mapping");
        }

        public IEnumerable<XElement> GetPreviousYearFields()
        {
            return _configDocument.Descendants("PreviousYearValues").Descendants("Field");
        }

        public Model.Enums.LegalForms GetLegalForms(string rechtsFormId)
        {
            // Finds the first RechtsForm element whose id attribute equals rechtsFormId exactly;
            // elements without an id attribute are skipped rather than causing an exception.
            var legalFormsElement = _configDocument.Descendants("RechtsForm").FirstOrDefault(e =>
            {
                var attr = e.Attribute("id");
                return attr != null && attr.Value == rechtsFormId;
            });

            // The art attribute holds a comma-separated list of LegalForms names that
            // GetLegalFormsFromArt combines into one flags value; a result of None is logged as a
            // warning but still returned.
            var result = GetLegalFormsFromArt(XmlHelper.GetAttributeValue(legalFormsElement, "art"));
            if (result == Model.Enums.LegalForms.None)
            {
                _log.Warn("GetLegalForms::Not found definition for legal form id in Configuration.xml: " + rechtsFormId);
            }

            return result;
        }

        private Model.Enums.LegalForms GetLegalFormsFromArt(string art)
        {
            var legalFormIds = art.Split(',');
            Model.Enums.LegalForms result = Model.Enums.LegalForms.None;
            foreach (var legalFormId in legalFormIds)
            {
                // Each name is trimmed before conversion, so "A, B" and "A,B" give the same
                // result; converted values are OR-ed together, and a name whose conversion yields
                // null adds None, leaving the flags unchanged.
                result |= (Model.Enums.LegalForms?)legalFormId.Trim().GetEnum<Model.Enums.LegalForms>() ?? Model.Enums.LegalForms.None;
            }

            return result;
        }

        public IList<string> GetHint(string id, string mappingName)
        {
            var result = new List<string>();
            // Drops everything up to and including the first underscore, e.g. "prefix_bs.ass"
            // becomes "bs.ass"; without an underscore IndexOf gives -1, so the substring starts at
            // 0 and the id is kept whole.
            id = id.Substring(id.IndexOf('_') + 1);
            if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(mappingName))
            {
                XElement mappingsToDescription;
                // A mappingName that is not a valid XML name makes the element lookup throw
                // XmlException, which is treated like no match and yields an empty list.
                try
                {
                    mappingsToDescription = _configDocument.Descendants(mappingName).FirstOrDefault(e =>
                    {
                        var attr = e.Attribute("id");
                        return attr != null && attr.Value == id;
                    });
                }
                catch (XmlException)
                {
                    mappingsToDescription = null;
                }
                if (mappingsToDescription != null)
                {
                    // Takes the text of every descendant, nested ones included; since an element's
                    // Value also contains its children's text, a parent with children contributes
                    // their combined text as well as each child's own.
                    result.AddRange(mappingsToDescription.Descendants().Select(child => child.Value));
                }
            }

            return result;
        }


        public Dictionary<string, string> GetStammdatenFields()
        {
            var result = new Dictionary<string, string>();
            foreach (var element in _configDocument.Descendants("Stammdaten").Descendants("Fields").Descendants("Field"))
            {
                // Keys are field ids and values their parentId; the indexer assignment means a
                // repeated id keeps the parentId of its last occurrence instead of throwing.
                result[XmlHelper.GetAttributeValue(element, "id")] = XmlHelper.GetAttributeValue(element, "parentId");
            }

            return result;
        }

        public Dictionary<string, string> GetStammdatenMandatoryFields()
        {
            var result = new Dictionary<string, string>();
            // Same shape as GetStammdatenFields, read from the Mandatory_fields section.
            foreach (var element in _configDocument.Descendants("Stammdaten").Descendants("Mandatory_fields").Descendants("Field"))
            {
                result[XmlHelper.GetAttributeValue(element, "id")] = XmlHelper.GetAttributeValue(element, "parentId");
            }

            return result;
        }

        public Dictionary<string, string> GetStammdatenDescriptionMapping()
        {
            var result = new Dictionary<string, string>();
            foreach (var element in _configDocument.Descendants("Stammdaten").Descendants("Labels_mapping").Descendants("Label"))
            {
                // Maps each description attribute to its stammdatenDescription; a repeated
                // description keeps the last value.
                result[XmlHelper.GetAttributeValue(element, "description")] = XmlHelper.GetAttributeValue(element, "stammdatenDescription");
            }

            return result;
        }

        public Dictionary<string, string> GetStammdatenSubtitles()
        {
            var result = new Dictionary<string, string>();
            foreach (var element in _configDocument.Descendants("Stammdaten").Descendants("Subtitles").Descendants("Subtitle"))
            {
                // Maps subtitle ids to their subtitle text, the last occurrence winning.
                result[XmlHelper.GetAttributeValue(element, "id")] = XmlHelper.GetAttributeValue(element, "subtitle");
            }

            return result;
        }

        public Dictionary<string, bool> GetGaapReadOnly()
        {
            var result = new Dictionary<string, bool>();
            foreach (var element in _configDocument.Descendants("Gaap").Descendants("ReadOnlyElements").Descendants("Element"))
            {
                // The value attribute goes through XmlHelper.GetAttributeValueAsBool, so each id
                // maps to a flag rather than a string.
                result[XmlHelper.GetAttributeValue(element, "id")] = XmlHelper.GetAttributeValueAsBool(element, "value");
            }

            return result;
        }

        public Dictionary<string, string> GetGcdElementsWithMoreOccurrence()
        {
            var result = new Dictionary<string, string>();
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("MoreOccurrence").Descendants("Element"))
            {
                // Keys are element ids and values their parentId, the last occurrence winning.
                result[XmlHelper.GetAttributeValue(element, "id")] = XmlHelper.GetAttributeValue(element, "parentId");
            }

            return result;
        }

        public IList<string> GetGcdElementsNotAllowForLegalForm(Model.Enums.LegalForms legalForm)
        {
            IList<string> result = new List<string>();
            foreach (var legalFormElement in _configDocument.Descendants("Gcd").Descendants("NotAllowFor").Descendants("LegalForm"))
            {
                var value = XmlHelper.GetAttributeValue(legalFormElement, "value");
                // The section's value is parsed like a RechtsForm art list and must equal
                // legalForm exactly, so an entry listing two forms matches only a legalForm
                // carrying exactly those two flags, not either one alone.
                if (GetLegalFormsFromArt(value)  == legalForm)
                {
                    foreach (var element in legalFormElement.Descendants("Element"))
                    {
                        var id = XmlHelper.GetAttributeValue(element, "id");
                        // Empty ids and ids already listed by an earlier matching section are
                        // skipped, keeping the result free of duplicates in first-seen order.
                        if (!string.IsNullOrEmpty(id) && !result.Contains(id))
                        {
                            result.Add(id);
                        }
                    }
                }
            }

            return result;
        }


        public string GetRegExErrorMessage(string regEx)
        {
            string message = string.Empty;
            // Entries are RegExErrorMessages elements nested inside a RegExErrorMessages section
            // under RegEx; the first whose regEx attribute equals the argument exactly supplies
            // the message, and no match returns an empty string.
            foreach (var regExMessage in _configDocument.Descendants("RegEx").Descendants("RegExErrorMessages").Descendants("RegExErrorMessages"))
            {
                if (XmlHelper.GetAttributeValue(regExMessage, "regEx") == regEx)
                {
                    message = XmlHelper.GetAttributeValue(regExMessage, "errorMessage");
                    break;
                }
            }

            return message;
        }

        public IList<string> GetRegEx(string id, string parentId)
        {
            var result = new List<string>();
            // Collects every distinct, non-empty regEx attribute of entries matching both id and
            // parentId, so one element can carry several patterns, kept in document order.
            foreach (var element in _configDocument.Descendants("RegEx").Descendants("RegExToElements").Descendants("Element"))
            {
                if (XmlHelper.GetAttributeValue(element, "id") == id &&
                    XmlHelper.GetAttributeValue(element, "parentId") == parentId)
                {
                    var value = XmlHelper.GetAttributeValue(element, "regEx");
                    if (!string.IsNullOrEmpty(value) && !result.Contains(value))
                    {
                        result.Add(value);
                    }
                }
            }

            return result;
        }

        public string GetDefaultItemLabel(string id, string parentId)
        {
            // Fallback label returned when no DefaultItemLabel entry matches both id and parentId;
            // otherwise the first matching entry's label wins.
            string result = "bitte wählen";
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("DefaultItemLabel").Descendants("Element"))
            {
                if (XmlHelper.GetAttributeValue(element, "id") == id &&
                    XmlHelper.GetAttributeValue(element, "parentId") == parentId)
                {
                    result = XmlHelper.GetAttributeValue(element, "label");
                    break;
                }
            }

            return result;
        }

        public IEnumerable<string[]> GetGcdHelpNewsElements()
        {
            var result = new List<string[]>();
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("HelpNews").Descendants("Element"))
            {
                // Each array has three slots in the fixed order id, parentId, parameter, so
                // consumers must read them by position.
                result.Add(new string[]
                {
                    XmlHelper.GetAttributeValue(element, "id"),
                    XmlHelper.GetAttributeValue(element, "parentId"),
                    XmlHelper.GetAttributeValue(element, "parameter")
                });
            }

            return result;
        }

        /// <summary>
        /// Builds the list in four stages: ids enabled by the legal form and statement type, ids
        /// enabled by current element values, removal of ids excluded by current values, and
        /// finally the supplement id when HasSupplementBalance holds. Duplicates are skipped in the
        /// first two stages, so the order is first-seen. For example, legal-form ids [A, B], value
        /// ids [B, C] and excluded [A] give "B, C".
        /// </summary>
        public string GetReportElements()
        {
            var reports = new List<string>();
            var reportsByLegalForm = GetReportsByLegalForm();
            var reportsByValue = GetReportsByValue();
            var excludedReportsByValue = GetExcludedReportsByValue();
            foreach (string report in reportsByLegalForm.Where(report => !reports.Contains(report)))
            {
                reports.Add(report);
            }

            foreach (string report in reportsByValue.Where(report => !reports.Contains(report)))
            {
                reports.Add(report);
            }

            // Exclusion runs after both additions, so an id excluded by a value rule is dropped
            // even when the legal form or another value rule enabled it.
            foreach (string report in excludedReportsByValue.Where(reports.Contains))
            {
                reports.Remove(report);
            }

            // Added after the exclusions, so an ExcludedReportFor rule cannot remove the
            // supplement report.
            if (HasSupplementBalance() && !reports.Contains("de-gcd_genInfo.report.id.reportElement.reportElements.SEF"))
            {
                reports.Add("de-gcd_genInfo.report.id.reportElement.reportElements.SEF");
            }

            return string.Join(", ", reports);
        }

        private static bool HasSupplementBalance()
        {
            var shareholdersSpecialBalanceRequiredGcdElements =
                GcdElementsRepository.Instance.GetGcdElements(
                    "de-gcd_genInfo.company.id.shareholder.SpecialBalanceRequired", "de-gcd_genInfo.company.id.shareholder");
            var shareholdersExtensionGcdElements =
                GcdElementsRepository.Instance.GetGcdElements(
                    "de-gcd_genInfo.company.id.shareholder.extensionRequired",
                    "de-gcd_genInfo.company.id.shareholder");
            DateTime fiscalYearBegin;
            var fiscalYearBeginGcdElement =
                GcdElementsRepository.Instance.GetGcdElement("de-gcd_genInfo.report.period.fiscalYearBegin", "");
            // The fiscal year begin comes from the stored element when it parses as dd.MM.yyyy in
            // the invariant culture, e.g. "01.07.2014"; a missing element or any other format
            // falls back to BasicData.FiscalYearBegin.
            if (
                fiscalYearBeginGcdElement == null ||
                        !DateTime.TryParseExact((string)fiscalYearBeginGcdElement.Value, "dd.MM.yyyy", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out fiscalYearBegin))
            {
                fiscalYearBegin = BasicData.FiscalYearBegin;
            }

            // Only fiscal years starting before 2015 can need the supplement; then any shareholder
            // whose either flag holds the string "true" qualifies. From 2015 on the method returns
            // false whatever the flags say.
            if (fiscalYearBegin.Year < 2015)
            {
                return shareholdersSpecialBalanceRequiredGcdElements.Any(e => (string)e.Value == "true") ||
                    shareholdersExtensionGcdElements.Any(e => (string)e.Value == "true");
            }
            else
            {
                return false;
            }
        }

        private static List<string> GetReportsByLegalForm()
        {
            var result = new List<string>();
            var legalForms = GcdElementsRepository.Instance.GetLegalForms();
            var statementType = GcdElementsRepository.Instance.GetStatementType();
            // Without both a legal form and a statement type, no elements are selected and the
            // list stays empty.
            if (legalForms != Model.Enums.LegalForms.None && statementType != Model.Enums.StatementType.None)
            {
                // Only StatementType sections whose value attribute equals the statement type's
                // description are read; sections lacking the attribute are skipped.
                foreach (var element in _configDocument
                                            .Descendants("Gcd")
                                            .Descendants("ReportElements")
                                            .Descendants("LegalForms")
                                            .Descendants("StatementType")
                                            .Where(e => e.Attribute("value") != null && e.Attribute("value").Value == statementType.GetDescription())
                                            .Descendants("Element"))
                {
                    // The three checks test separate flag groups of legalForms against the
                    // legalFormEU, legalFormPG and legalFormKSt attributes; an element is added
                    // when any group applies, and the Contains checks stop it being added twice
                    // when several groups match.
                    if ((legalForms & Model.Enums.LegalForms.EinzelUndPersonengesellschaft) > 0 &&
                        XmlHelper.GetAttributeValueAsBool(element, "legalFormEU") && !result.Contains(XmlHelper.GetAttributeValue(element, "id")))
                    {
                        result.Add(XmlHelper.GetAttributeValue(element, "id"));
                    }
                    if ((legalForms & Model.Enums.LegalForms.Personengesellschaft) > 0 &&
                        XmlHelper.GetAttributeValueAsBool(element, "legalFormPG") && !result.Contains(XmlHelper.GetAttributeValue(element, "id")))
                    {
                        result.Add(XmlHelper.GetAttributeValue(element, "id"));
                    }
                    if ((legalForms & Model.Enums.LegalForms.KapitalgesellschaftUndAGes) > 0 &&
                        XmlHelper.GetAttributeValueAsBool(element, "legalFormKSt") && !result.Contains(XmlHelper.GetAttributeValue(element, "id")))
                    {
                        result.Add(XmlHelper.GetAttributeValue(element, "id"));
                    }
                }
            }

            return result;
        }

        private static List<string> GetReportsByValue()
        {
            var result = new List<string>();
            // Each rule names an element by id and parentId, the value it must hold and the report
            // id to add; the element's current value from GcdElementsRepository is compared as a
            // string, and elements not found are skipped.
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("ReportElements").Descendants("ElementsValue").Descendants("Element"))
            {
                var id = XmlHelper.GetAttributeValue(element, "id");
                var parentId = XmlHelper.GetAttributeValue(element, "parentId");
                var value = XmlHelper.GetAttributeValue(element, "value");
                var reportValue = XmlHelper.GetAttributeValue(element, "reportValue");

                var gcdElement = GcdElementsRepository.Instance.GetGcdElement(id, parentId);
                if (gcdElement != null && (string)gcdElement.Value == value && !result.Contains(reportValue))
                {
                    result.Add(reportValue);
                }
            }

            return result;
        }

        private static List<string> GetExcludedReportsByValue()
        {
            var result = new List<string>();
            // Same matching as GetReportsByValue but over the ExcludedReportFor section;
            // GetReportElements removes the ids returned here.
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("ReportElements").Descendants("ExcludedReportFor").Descendants("Element"))
            {
                var id = XmlHelper.GetAttributeValue(element, "id");
                var parentId = XmlHelper.GetAttributeValue(element, "parentId");
                var value = XmlHelper.GetAttributeValue(element, "value");
                var reportValue = XmlHelper.GetAttributeValue(element, "reportValue");

                var gcdElement = GcdElementsRepository.Instance.GetGcdElement(id, parentId);
                if (gcdElement != null && (string)gcdElement.Value == value && !result.Contains(reportValue))
                {
                    result.Add(reportValue);
                }
            }

            return result;
        }


        public int GetAdjustmentForAmount(string accountId)
        {
            // Takes the first Account under AdjustmentAmount with this id and returns its
            // adjustment attribute as an integer; an account with no entry gets 1.
            var account = _configDocument.Descendants("Accounts").Descendants("AdjustmentAmount").Descendants("Account")
                 .FirstOrDefault(e => e.Attribute("id").Value == accountId);
            if (account != null)
            {
                return XmlHelper.GetAttributeValueAsInt(account, "adjustment");
            }
            else
            {
                return 1;
            }
        }

        public int GetAdjustmentForTaxonomyElement(string taxonomyId)
        {
            // Same as GetAdjustmentForAmount but keyed by taxonomy id in the Gaap
            // AdjustmentMapping section, again returning 1 when no entry exists.
            var taxonomyElement = _configDocument.Descendants("Gaap").Descendants("AdjustmentMapping").Descendants("Element")
                .FirstOrDefault(e => e.Attribute("id").Value == taxonomyId);
            if (taxonomyElement != null)
            {
                return XmlHelper.GetAttributeValueAsInt(taxonomyElement, "adjustment");
            }
            else
            {
                return 1;
            }
        }

        public bool NotValidateForNull(string id, string parentId)
        {
            // True when some Element lists both this id and this parentId; elements lacking either
            // attribute never match.
            return _configDocument.Descendants("Gcd").Descendants("NotValidateForNull").Descendants("Element").ToList().Any(e =>
            {
                var parentAttr = e.Attribute("parentId");
                var idAttr = e.Attribute("id");
                return parentAttr != null && idAttr != null && parentAttr.Value == parentId && idAttr.Value == id;
            });
        }

        /// <summary>
        /// Reverse lookup of TakeoverToGaapElements: finds the key whose list holds a takeover
        /// element with this id, subject to the blocking and legal-form checks below, and returns
        /// that key.
        /// </summary>
        public string GetTakeoverElement(string id)
        {
            foreach (var pair in TakeoverToGaapElements)
            {
                var legalForms = GcdElementsRepository.Instance.GetLegalForms();

                foreach (var takeoverElement in pair.Value)
                {
                    if (takeoverElement.Id == id)
                    {
                        // NotTakeoverFor entries are checked against elements with an empty
                        // parentId; when one element's current value as a string equals the
                        // configured value, the method returns an empty string at once without
                        // searching further keys.
                        foreach (var notTakeover in takeoverElement.NotTakeoverFor)
                        {
                            var gcdElement = GcdElementsRepository.Instance.GetGcdElement(notTakeover.Key, "");
                            if (gcdElement != null && gcdElement.Value.ToString() == notTakeover.Value)
                            {
                                return string.Empty;
                            }
                        }
                        // The configured legal forms must equal the current flags exactly, not
                        // merely overlap; when none does, the search continues with the next
                        // entries and keys.
                        if (takeoverElement.LegalForms.Any(r => r == legalForms))
                        {
                            return pair.Key;
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Forward lookup: for the key id, returns the ids of its takeover elements that are not
        /// blocked by a NotTakeoverFor value and whose legal forms equal the current ones, in
        /// configured order.
        /// </summary>
        public IEnumerable<string> GetTakeoverElementToElements(string id)
        {
            var legalForms = GcdElementsRepository.Instance.GetLegalForms();
            List<string> takeoverElements = new List<string>();
            foreach (var pair in TakeoverToGaapElements)
            {
                // Dictionary keys are unique, so this matches at most one pair.
                if (pair.Key == id)
                {
                    foreach (var takeoverElement in pair.Value)
                    {
                        // A blocked takeover element is only skipped here, whereas in
                        // GetTakeoverElement a block ends the whole search.
                        var notTakeoverForCorporation = false;
                        foreach (var notTakeover in takeoverElement.NotTakeoverFor)
                        {
                            var gcdElement = GcdElementsRepository.Instance.GetGcdElement(notTakeover.Key, "");
                            if (gcdElement != null && gcdElement.Value.ToString() == notTakeover.Value)
                            {
                                notTakeoverForCorporation = true;
                                break;
                            }
                        }
                        if (!notTakeoverForCorporation)
                        {
                            if (takeoverElement.LegalForms.Any(r => r == legalForms))
                            {
                                takeoverElements.Add(takeoverElement.Id);
                            }
                        }
                    }
                }
            }

            return takeoverElements;
        }

        private void ReadGaapTakeOverToElements()
        {
            TakeoverToGaapElements = new Dictionary<string, IList<TakeoverElement>>();
            // Reads direct Element children of TakeOverToElements; each becomes a key whose list
            // holds one TakeoverElement per nested TakeOverTo.
            foreach (var element in _configDocument.Descendants("Gaap").Descendants("TakeOverToElements").Elements("Element"))
            {
                IList<TakeoverElement> takeoverElements = new List<TakeoverElement>();
                foreach (var takeOverTo in element.Descendants("TakeOverTo"))
                {
                    var takeoverElement = new TakeoverElement();
                    takeoverElement.Id = XmlHelper.GetAttributeValue(takeOverTo, "id");
                    foreach (var rechtsForms in takeOverTo.Descendants("RechtsForm").Descendants("Art"))
                    {
                        // Each Art value may name several legal forms and is combined into one
                        // flags value, so a takeover element keeps one entry per Art, and the
                        // takeover lookups compare the current legal forms against each entry.
                        takeoverElement.LegalForms.Add(GetLegalFormsFromArt(rechtsForms.Value));
                    }
                    foreach (var notTakeoverFor in takeOverTo.Descendants("NotTakeoverFor").Descendants("Element"))
                    {
                        string notTakeoverForId = XmlHelper.GetAttributeValue(notTakeoverFor, "id");
                        string notTakeoverForValue = XmlHelper.GetAttributeValue(notTakeoverFor, "value");
                        // Maps the id of a blocking element to the value that blocks; a repeated
                        // id keeps the last value.
                        takeoverElement.NotTakeoverFor[notTakeoverForId] = notTakeoverForValue;
                    }
                    takeoverElements.Add(takeoverElement);
                }
                // A repeated Element id replaces the earlier list rather than merging with it.
                TakeoverToGaapElements[XmlHelper.GetAttributeValue(element, "id")] = takeoverElements;
            }
        }

        private void ReadGaapElementsWithZeroReportWithNull()
        {
            GaapElementsWithZeroReportWithNull = new List<string>();
            // The section name is read as spelled here; ids are kept in document order, duplicates
            // included.
            foreach (var element in _configDocument.Descendants("Gaap").Descendants("ElementsWithZeroReportWithNill").Elements("Element").ToList())
            {
                var id = XmlHelper.GetAttributeValue(element, "id");
                GaapElementsWithZeroReportWithNull.Add(id);
            }
        }

        public bool IsGaapElementsWithZeroReportWithNull(string id)
        {
            // Membership test against the ids cached at construction; the document is not read
            // again.
            if (GaapElementsWithZeroReportWithNull != null && GaapElementsWithZeroReportWithNull.Contains(id))
            {
                return true;
            }
            return false;
        }

        public IEnumerable<GaapElement> GetExtraElementsForReconciliation()
        {
            var result = new List<GaapElement>();
            // Resolves each configured id through GaapElementsRepository; ids the repository does
            // not know are dropped, so the result may be shorter than the configured list.
            foreach (var element in _configDocument.Descendants("Gaap").Descendants("ExtraFields").Descendants("Reconciliation").Elements("Element").ToList())
            {
                var id = XmlHelper.GetAttributeValue(element, "id");
                var gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
                if (gaapElement != null)
                {
                    result.Add(gaapElement);
                }
            }

            return result;
        }

        public List<XElement> GetExtraGcdElements()
        {
            // Each Definition may carry Period children keyed by year; the one whose year
            // attribute equals BasicData.BasicYear in the invariant culture supplies nested
            // Definitions that replace all Period children. For example, with BasicYear 2016, a
            // Definition with Periods for 2015 and 2016 keeps only the 2016 Period's Definitions;
            // without a matching Period, all Periods are removed and nothing is added.
            var gcdElements = _configDocument.Descendants("Gcd").Descendants("Elements").Elements("Definition").ToList();
            foreach (var gcdElement in gcdElements)
            {
                var gcdElementPeriodForYear = gcdElement.Descendants("Period").FirstOrDefault(e => XmlHelper.GetAttributeValue(e, "year") == BasicData.BasicYear.ToString(CultureInfo.InvariantCulture));
                var elements = new List<XElement>();
                if (gcdElementPeriodForYear != null)
                {
                    elements = gcdElementPeriodForYear.Descendants("Definition").ToList();
                }
                // This edits the shared loaded document in place, so later calls find no Period
                // children and the year chosen on the first call stays in effect for this
                // document.
                gcdElement.Descendants("Period").Remove();
                gcdElement.Add(elements);
            }

            return gcdElements;
        }

        public Dictionary<string, string> GetStatementOfChangesGrossElementsToCompareWithBalance(Model.Enums.StatementOfChangesType statementOfChangesType)
        {
            var elements = new Dictionary<string, string>();
            // Picks the section for this statement-of-changes type through XmlHelper.GetElement
            // under the first StatementOfChanges node, passing the type's id; if nothing is found,
            // the dictionary is returned empty.
            var element = XmlHelper.GetElement(_configDocument.Descendants("Gaap").Descendants("StatementOfChanges").FirstOrDefault(),
                "Elements", "Type", statementOfChangesType.GetId());
            if (element != null)
            {
                foreach (var childElement in XmlHelper.GetElements(element, "Element"))
                {
                    // Attribute names here are capitalised, unlike other sections; a repeated Id
                    // keeps the last StatementOfChangesFieldId.
                    var id = XmlHelper.GetAttributeValue(childElement, "Id");
                    var bilanzId = XmlHelper.GetAttributeValue(childElement, "StatementOfChangesFieldId");
                    elements[id] = bilanzId;
                }
            }

            return elements;
        }

        public IList<int> GetYearsToIgnorePreviousMapping()
        {
            var ignoreYears = new List<int>();
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("IgnorePreviousMapping").Elements("Year").ToList())
            {
                // Each Year element's text is converted to an integer by
                // XmlHelper.GetElementValueAsInt.
                ignoreYears.Add(XmlHelper.GetElementValueAsInt(element));
            }

            return ignoreYears;
        }

        public IList<string> GetTaxonomyVersionsToApplyDefaultMapping()
        {
            var taxonomyVersions = new List<string>();
            foreach (var element in _configDocument.Descendants("Gcd").Descendants("ApplyDefaultMapping").Elements("TaxonomyVersion").ToList())
            {
                // Versions are kept as the raw element text, with no trimming or parsing.
                taxonomyVersions.Add(element.Value);
            }

            return taxonomyVersions;
        }

        public string GetReceiverAimValue(string taxNumber)
        {
            // A null or empty tax number returns an empty string before the prefix table is
            // consulted.
            if (string.IsNullOrEmpty(taxNumber))
            {
                return string.Empty;
            }

            Dictionary<string, string> finanzAemter = new Dictionary<string, string>{
                                                        { "5", "NW" },
                                                        { "9", "BY" },
                                                        { "10", "SL" },
                                                        { "11", "BE" },
                                                        { "21", "SH" },
                                                        { "22", "HH" },
                                                        { "23", "NI" },
                                                        { "24", "HB" },
                                                        { "26", "HE" },
                                                        { "27", "RP" },
                                                        { "28", "BW" },
                                                        { "30", "BB" },
                                                        { "31", "ST" },
                                                        { "32", "SN" },
                                                        { "40", "MV" },
                                                        { "41", "TH" }
                                                    };
            // Returns the code paired with the key that the tax number starts with. No key is a
            // prefix of another, so at most one key can match and the table's order does not
            // matter; for example, "2812345" matches only "28". A number matching no key gives an
            // empty string.
            foreach (var pair in finanzAemter)
            {
                if (taxNumber.StartsWith(pair.Key, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value;
                }
            }

            return string.Empty;
        }
    }
}
