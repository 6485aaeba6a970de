/*
 * Keeps an in-memory dictionary from GAAP element id to MappingElement, the accounts assigned to
 * that element, and mirrors it into an XML mapping document from FilesManager that holds one
 * section per amount type, told apart by its AmountType attribute. ReadMapping rebuilds the
 * dictionary from the current amount type's section. It clears the account and GAAP element mapped
 * flags first, then keeps only entries that pass the reporting, section, statement type,
 * validation and legal form checks. Per-element edits (SaveOrUpdate,
 * RemoveAccountsFromMappingElement) change the dictionary and then rewrite that element's Taxonomy
 * node in the file. Section-wide operations (reset to template, load from another file, delete
 * all) edit the file and then call ReadMapping. One shared instance is built and read on first
 * access, and Reset discards it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;
using Valvavel.Core.Diagnostics.Tracking;

namespace EBalanceData.Repositories
{
    public class MappingElementsRepository : TaxonomyRepository
    {
        /// <summary>
        /// Shared instance, null until the first Instance access and again after Reset.
        /// </summary>
        private static MappingElementsRepository _instance;
        /// <summary>
        /// Keyed by GaapElement.Id. ReadMapping swaps in a new dictionary of new MappingElement
        /// objects, so objects a caller got before a read are not updated by it.
        /// </summary>
        private Dictionary<string, MappingElement> _mappingElements;

        /// <summary>
        /// Only Instance constructs the repository, and the dictionary stays null until ReadMapping
        /// has run.
        /// </summary>
        private MappingElementsRepository()
        {

        }

        #region Properties

        public static MappingElementsRepository Instance
        {
            get
            {
                // Creating the instance and reading the mapping file happen together on first
                // access, so later callers get the loaded dictionary.
                if (_instance == null)
                {
                    _instance = new MappingElementsRepository();
                    _instance.ReadMapping();
                }
                return _instance;
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// The next Instance access builds a fresh repository and rereads the file. Callers still
        /// holding the old instance keep its old dictionary.
        /// </summary>
        public static void Reset()
        {
            _instance = null;
        }

        /// <summary>
        /// Returns a new list, so callers can change it without touching the dictionary. Order
        /// follows dictionary enumeration.
        /// </summary>
        public IList<MappingElement> GetMappingElements()
        {
            return _mappingElements.Values.ToList();
        }

        /// <summary>
        /// Returns null for an id that has no mapping. A null id makes Dictionary.ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public MappingElement GetMappingElementByTaxonomyId(String taxonomyId)
        {
            if (_mappingElements.ContainsKey(taxonomyId))
            {
                return _mappingElements[taxonomyId];
            }

            return null;
        }

        /// <summary>
        /// Changes only the in-memory dictionary. The caller must rewrite the file itself, as
        /// RemoveAccountsFromMappingElement does through SaveMappingInFile.
        /// </summary>
        private void DeleteMappingElementByTaxonomyId(String taxonomyId)
        {
            if (_mappingElements.ContainsKey(taxonomyId))
            {
                _mappingElements.Remove(taxonomyId);
            }
        }

        /// <summary>
        /// Replaces the current amount type's section with the template mapping and then rebuilds
        /// the dictionary. When no mapping document exists yet, the template becomes the whole
        /// document.
        /// </summary>
        public void ResetToStandardMapping()
        {
            XDocument xDocument = FilesManager.GetMappingData();
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
            if (xDocument != null)
            {
                XElement element = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());
                if (element != null)
                {
                    element.Remove();
                }

                XDocument templateDocument = FilesManager.GetXmlData(FilesManager.GetTemplateMappingDataFileName(), false);
                if (templateDocument != null && templateDocument.Root != null && xDocument.Root != null)
                {
                    // Relabels the template root with the current amount type so that later
                    // lookups by AmountType find it as this amount type's section.
                    templateDocument.Root.SetAttributeValue((XName)"AmountType", amountType.GetDescription());
                    xDocument.Root.Add(templateDocument.Root);
                    FilesManager.SetMappingData(xDocument);
                }
            }
            else
            {
                // With no existing document, the template root itself serves as the section and is
                // labeled with the current amount type.
                XDocument templateDocument = FilesManager.GetXmlData(FilesManager.GetTemplateMappingDataFileName(), false);
                if (templateDocument != null && templateDocument.Root != null)
                {
                    templateDocument.Root.SetAttributeValue((XName)"AmountType", amountType.GetDescription());
                    FilesManager.SetMappingData(templateDocument);
                }
            }

            // Runs on every path, so flags and dictionary match whatever the file now holds.
            ReadMapping();
        }

        /// <summary>
        /// Copies the section for mappingSection.AmountType out of another mapping file into the
        /// current document under the current amount type. Nothing happens when mappingSection is
        /// null, its file is missing, or there is no current mapping document.
        /// </summary>
        public void LoadMappingSections(MappingSection mappingSection)
        {
            if (mappingSection != null && File.Exists(mappingSection.MappingDataFileName))
            {
                XDocument xDocument = FilesManager.GetMappingData();
                AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
                if (xDocument != null)
                {
                    XElement element = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());

                    if (element != null)
                    {
                        element.Remove();
                    }

                    XDocument readXmlDocument = FilesManager.GetXmlData(mappingSection.MappingDataFileName, false);

                    // The source section is chosen by the source's own amount type and relabeled
                    // on the next lines, so a mapping saved for one amount type can be reused for
                    // another.
                    XElement readElement = XmlHelper.GetElement(readXmlDocument, "EBalanceMapping", "AmountType", mappingSection.AmountType.GetDescription());
                    if (readElement != null && xDocument.Root != null)
                    {
                        readElement.SetAttributeValue((XName)"AmountType", amountType.GetDescription());
                        xDocument.Root.Add(readElement);
                        FilesManager.SetMappingData(xDocument);
                    }

                    // Rebuilds even when the source section was not found, so the dictionary
                    // follows the document as it now stands.
                    ReadMapping();
                }
            }
        }

        /// <summary>
        /// Empties the current section, keeping the section element itself, and rereads it. The
        /// rebuilt dictionary is therefore empty and every mapped flag stays cleared.
        /// </summary>
        public void DeleteAllMappings()
        {
            DeleteCurrentMappingSection();
            ReadMapping();
        }

        /// <summary>
        /// Accounts are matched by Id, not by reference. A null list or an unmapped taxonomyId
        /// leaves everything unchanged.
        /// </summary>
        public void RemoveAccountsFromMappingElement(String taxonomyId, IList<Account> accounts)
        {
            if (accounts != null)
            {
                MappingElement mappingElement = GetMappingElementByTaxonomyId(taxonomyId);
                if (mappingElement != null)
                {
                    // Walks backwards so that RemoveAt never shifts an index not yet visited. For
                    // example, with [A,B,C] and B to remove: i=2 keeps C, i=1 removes B, i=0 keeps
                    // A.
                    for (int i = mappingElement.Accounts.Count - 1; i >= 0; i--)
                    {
                        if (accounts.Any(a => a.Id == mappingElement.Accounts[i].Id))
                        {
                            mappingElement.Accounts.RemoveAt(i);
                        }
                    }

                    // An element left with no accounts leaves the dictionary and loses HasMapping.
                    // SaveMappingInFile then removes its Taxonomy node and writes no replacement,
                    // because the account list is empty.
                    if (mappingElement.Accounts.Count == 0)
                    {
                        DeleteMappingElementByTaxonomyId(mappingElement.GaapElement.Id);
                        mappingElement.GaapElement.HasMapping = false;
                    }

                    // Recomputed after the removal, so the element just left no longer counts.
                    // Mapped is true only if some other mapped GAAP element with a calculation
                    // still holds the repository's account.
                    foreach (Account account in accounts)
                    {
                        Account account1 = AccountsRepository.Instance.GetAccount(account.Id);
                        if (account1 != null)
                        {
                            account1.Mapped = GetGaapElementsHasAccountMapped(account1).Any(e => e.HasCalculation);
                        }
                    }

                    SaveMappingInFile(mappingElement);
                }
            }
        }

        /// <summary>
        /// Sorts with Account's default comparison and returns a new list. A null node or an
        /// unmapped id gives an empty list.
        /// </summary>
        public IList<Account> GetAccountsMappedToGaapElement(BaseTreeNode taxonomyElement)
        {
            List<Account> accounts = new List<Account>();

            if (taxonomyElement != null && _mappingElements.ContainsKey(taxonomyElement.Id))
            {
                return _mappingElements[taxonomyElement.Id].Accounts.OrderBy(a => a).ToList();
            }

            return accounts;
        }

        /// <summary>
        /// Linear scan over every mapping element with the result sorted by Key. During ReadMapping
        /// it sees only the elements already added in this pass.
        /// </summary>
        public IList<GaapElement> GetGaapElementsHasAccountMapped(Account account)
        {
            List<GaapElement> gaapElements = new List<GaapElement>();

            foreach (MappingElement mappingElement in _mappingElements.Values)
            {
                if (mappingElement.Accounts.Any(a => a.Id == account.Id))
                {
                    gaapElements.Add(mappingElement.GaapElement);
                }
            }

            return gaapElements.OrderBy(a => a.Key).ToList();
        }

        /// <summary>
        /// Each item goes through the private overload in turn, and each saves its own change to
        /// the file. Items whose GAAP element id is unknown are skipped by that overload.
        /// </summary>
        public void SaveOrUpdate(IEnumerable<MappingElement> mappingElement)
        {
            IList<MappingElement> mappingElements = new List<MappingElement>();

            if (mappingElement != null)
            {
                foreach (MappingElement element in mappingElement)
                {
                    MappingElement mappingElementSaved = SaveOrUpdate(element);
                    if (mappingElementSaved != null)
                    {
                        mappingElements.Add(mappingElementSaved);
                    }
                }
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Rebuilds the dictionary and the mapped flags from the current section. GetSection may
        /// first copy and save a section from another amount type. Messages for rejected accounts
        /// go to the tracker scope; no exception is raised.
        /// </summary>
        private void ReadMapping()
        {
            String scopeName = String.Format(CultureInfo.CurrentCulture,
                "{0}::{1}", "MappingElementsRepository", "ReadMapping()");

            using (ITrackerScope trackerScope = Track.Scopes["EBalanceCenter.MappingElementsRepository"].Start(scopeName))
            {
                // Both flags are read before the rebuild and checked at the end of the read.
                bool hasMappingData = FilesManager.HasMappingData();
                bool hasSubmitOfProof = GcdElementsRepository.Instance.HasSubmitProofOfAccounts();
                _mappingElements = new Dictionary<string, MappingElement>();
                XDocument xDocument = FilesManager.GetMappingData();

                // Clears every flag first, so only accounts accepted in this pass end up marked as
                // mapped.
                AccountsRepository.Instance.ResetMapped();
                GaapElementsRepository.Instance.ResetMapping();

                XElement elementSection = GetSection(xDocument);

                if (elementSection != null)
                {
                    // Descendants finds Taxonomy nodes at any depth within the section.
                    var taxonomies = elementSection.Descendants("Taxonomy");

                    LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
                    Industries industries = GcdElementsRepository.Instance.GetIndustries();
                    SectionType availableSections = GcdElementsRepository.Instance.GetAvailableSections();
                    AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();
                    StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

                    foreach (var taxonomyElement in taxonomies)
                    {
                        GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(
                            XmlHelper.GetAttributeValue(taxonomyElement, "Id"));

                        if (IsReportedElement(gaapElement, legalForms, availableSections, accountingType, industries))
                        {
                            // Only balance sheet and income statement elements enter the
                            // dictionary. Other Taxonomy nodes stay in the file but are ignored
                            // here.
                            if (gaapElement.SectionType == SectionType.BalanceSheet || gaapElement.SectionType == SectionType.IncomeStatement)
                            {
                                MappingElement temp = new MappingElement() { GaapElement = gaapElement };
                                XElement elementAccounts = taxonomyElement.Element("Accounts");

                                if (elementAccounts != null)
                                {
                                    foreach (var accountElement in elementAccounts.Elements())
                                    {
                                        Account account = AccountsRepository.Instance.GetAccount(XmlHelper.GetAttributeValue(accountElement, "Id"));
                                        if (account != null)
                                        {
                                            // Opening Balance : non compta le conti che hanno il segno G
                                            if (statementType != StatementType.Opening || !account.Mapping.Contains("G"))
                                            {
                                                // Validation looks at the dictionary built so far,
                                                // so an account's conflicts are checked only against
                                                // Taxonomy nodes that appear earlier in the file.
                                                string error = ValidateMapping(account, gaapElement, legalForms);
                                                // The company type letters are read from the file,
                                                // not from the account object.
                                                var companyTypeAccount = GetAccountCompanyType(accountElement);

                                                // A validation error wins over the company type
                                                // check. The account is rejected and only logged.
                                                if (!String.IsNullOrEmpty(error))
                                                {
                                                    trackerScope.Check(error);
                                                }
                                                else if ((companyTypeAccount & legalForms) > 0)
                                                {
                                                    // Accepted only when the company type letters stored
                                                    // for the account share a flag with the document's
                                                    // legal forms. For example, "KP" passes for a
                                                    // KSt-only document but fails for an EU-only one.
                                                    temp.Accounts.Add(account);
                                                    temp.GaapElement.HasMapping = true;
                                                    // Or-ed in, so an account mapped to any element with
                                                    // a calculation stays marked as mapped.
                                                    account.Mapped = account.Mapped || gaapElement.HasCalculation;
                                                }
                                                else
                                                {
                                                    // The message is prefixed with the scope name so the
                                                    // tracker entry shows where the account was dropped.
                                                    string msg = scopeName + String.Format(CultureInfo.CurrentCulture,
                                                        "The account: \"{0}\" was not mapped to gaap element: \"{1}\" because the account company type is: \"{2}\" and the document legal form is: \"{3}\"",
                                                        account.Id,
                                                        gaapElement.Id,
                                                        companyTypeAccount,
                                                        legalForms);
                                                    trackerScope.Check(msg);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Stored even when no account was accepted. A later Taxonomy node
                                // with the same Id replaces the earlier one.
                                _mappingElements[temp.GaapElement.Id] = temp;
                            }
                        }
                    }
                }

                // Runs only when proof of accounts is submitted and FilesManager.HasMappingData
                // returned false at the start of the read.
                if (hasSubmitOfProof && !hasMappingData)
                {
                    SubmitProofOfAccountsRepository.Instance.SubmitProofOfAccounts(selected: true);
                }
            }
        }

        /// <summary>
        /// Finds the current amount type's section. If it is missing, copies the closest other
        /// section in and saves the document, so a mapping made under another amount type carries
        /// over.
        /// </summary>
        private static XElement GetSection(XDocument xDocument)
        {
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            XElement element = XmlHelper.GetElement(xDocument,
                "EBalanceMapping", "AmountType", amountType.GetDescription());
            if (element == null)
            {
                element = GetMappingPreviousSection(xDocument);
                if (element != null && xDocument.Root != null)
                {
                    // LINQ to XML clones an element that already has a parent when it is added, so
                    // the source section stays in place and LastNode is the new copy.
                    xDocument.Root.Add(element);
                    element = xDocument.Root.LastNode as XElement;

                    // Only the copy is relabeled, so the source section keeps its own amount type.
                    element.SetAttributeValue("AmountType", amountType.GetDescription());

                    FilesManager.SetMappingData(xDocument);
                }
            }

            return element;
        }

        /// <summary>
        /// Tries other sections in a fixed order. Example for Tax/Closing: Commercial/Closing, then
        /// Tax/Opening, then Commercial/Opening. Returns null if none exist or if accounting or
        /// statement type is None.
        /// </summary>
        private static XElement GetMappingPreviousSection(XDocument xDocument)
        {
            AmountType amountType;
            StatementType statementType = GcdElementsRepository.Instance.GetStatementType();
            AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

            if (accountingType == AccountingType.None || statementType == StatementType.None)
            {
                return null;
            }

            // First fallback: same statement type, the other accounting type.
            amountType = GcdElementsRepository.Instance.GetAmountType(accountingType == AccountingType.Tax ? AccountingType.Commercial : AccountingType.Tax, statementType);
            XElement element = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());
            if (element == null)
            {
                // Second fallback: same accounting type, the other statement type. Any statement
                // type except Closing maps to Closing here.
                amountType = GcdElementsRepository.Instance.GetAmountType(accountingType, statementType == StatementType.Closing ? StatementType.Opening : StatementType.Closing);
                element = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());
            }

            if (element == null)
            {
                // Last fallback: both accounting type and statement type switched.
                amountType = GcdElementsRepository.Instance.GetAmountType(accountingType == AccountingType.Tax ? AccountingType.Commercial : AccountingType.Tax,
                                                                          statementType == StatementType.Closing ? StatementType.Opening : StatementType.Closing);
                element = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());
            }

            return element;
        }

        /// <summary>
        /// Removes every descendant of the current section but keeps the section element and its
        /// AmountType. The document is saved even when no section was found.
        /// </summary>
        private static void DeleteCurrentMappingSection()
        {
            XDocument xDocument = FilesManager.GetMappingData();
            if (xDocument != null)
            {
                AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

                XElement element = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());
                if (element != null)
                {
                    element.Descendants().Remove();
                }

                FilesManager.SetMappingData(xDocument);
            }
        }

        /// <summary>
        /// Turns the stored letters into flags. "K" gives KSt, "P" gives PG and "E" gives EU. For
        /// example, "KE" gives KSt|EU; other characters are ignored.
        /// </summary>
        private static LegalForms GetAccountCompanyType(XElement element)
        {
            string companyTypeAccount = XmlHelper.GetAttributeValue(element, "CompanyType");

            LegalForms companyType = LegalForms.None;
            if (companyTypeAccount.Contains("K"))
            {
                companyType |= LegalForms.KSt;
            }
            if (companyTypeAccount.Contains("P"))
            {
                companyType |= LegalForms.PG;
            }
            if (companyTypeAccount.Contains("E"))
            {
                companyType |= LegalForms.EU;
            }

            return companyType;
        }

        /// <summary>
        /// Inverse of GetAccountCompanyType, built from the document's current legal forms in the
        /// order K, P, E. Gives an empty string when none of the three flags is set.
        /// </summary>
        private static string GetCompanyTypeForAccount()
        {
            LegalForms companyLegalForm = GcdElementsRepository.Instance.GetLegalForms();

            string stringValue = "";
            if ((companyLegalForm & LegalForms.KSt) > 0)
            {
                stringValue += "K";
            }
            if ((companyLegalForm & LegalForms.PG) > 0)
            {
                stringValue += "P";
            }
            if ((companyLegalForm & LegalForms.EU) > 0)
            {
                stringValue += "E";
            }

            return stringValue;
        }

        /// <summary>
        /// Merges the element's accounts into the existing dictionary entry, or into a new entry
        /// for a known GAAP element. It returns null and changes nothing if the GAAP element id is
        /// unknown. No validation is run here.
        /// </summary>
        private MappingElement SaveOrUpdate(MappingElement mappingElement)
        {
            MappingElement mappingElement1 = null;
            if (mappingElement != null)
            {
                if (_mappingElements.ContainsKey(mappingElement.GaapElement.Id))
                {
                    mappingElement1 = _mappingElements[mappingElement.GaapElement.Id];
                }
                else
                {
                    // The stored entry uses the repository's GaapElement object, not the one
                    // passed in, so HasMapping is set on the shared object.
                    GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(mappingElement.GaapElement.Id);
                    if (gaapElement == null)
                    {
                        return null;
                    }

                    mappingElement1 = new MappingElement() { GaapElement = gaapElement };

                    _mappingElements[mappingElement1.GaapElement.Id] = mappingElement1;
                }


                // Set even if none of the accounts resolves.
                mappingElement1.GaapElement.HasMapping = true;
                // Accounts are resolved through AccountsRepository. Unknown ids are skipped, and
                // ids already present are not added twice.
                foreach (Account account in mappingElement.Accounts)
                {
                    Account account1 = AccountsRepository.Instance.GetAccount(account.Id);
                    if (account1 != null)
                    {
                        if (!mappingElement1.Accounts.Any(a => a.Id == account1.Id))
                        {
                            mappingElement1.Accounts.Add(account1);
                        }

                        // Recomputed after the add, so this element counts when it has a
                        // calculation.
                        account1.Mapped = GetGaapElementsHasAccountMapped(account1).Any(e => e.HasCalculation);
                    }
                }

                // Writes this node first and then prunes other nodes, since the pruning rereads
                // the document and relies on the dictionary entry added above.
                SaveMappingInFile(mappingElement1);
                DeleteMappingForElementsNotInCurrentTaxonomy(mappingElement1);
            }

            return mappingElement1;
        }

        /// <summary>
        /// Rewrites one element's Taxonomy node in the current section. It removes the first node
        /// with the same Id and appends a fresh one when accounts remain. Unlike GetSection, it
        /// does not fall back to another section when the current one is missing.
        /// </summary>
        private static void SaveMappingInFile(MappingElement mappingElement)
        {
            XDocument xDocument = FilesManager.GetMappingData();
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
            if (xDocument != null && mappingElement != null)
            {
                XElement section = XmlHelper.GetElement(xDocument, "EBalanceMapping", "AmountType", amountType.GetDescription());

                if (section != null)
                {
                    XElement elementTaxonomy = section.Descendants("Taxonomy")
                                                      .FirstOrDefault(e => XmlHelper.GetAttributeValue(e, "Id") == mappingElement.GaapElement.Id);
                    if (elementTaxonomy != null)
                    {
                        elementTaxonomy.Remove();
                    }

                    if (mappingElement.Accounts.Count > 0)
                    {
                        XElement elementAccounts = new XElement("Accounts");
                        foreach (Account account in mappingElement.Accounts)
                        {
                            XElement elementAccount = new XElement("Account");
                            elementAccount.Add(new XAttribute("Id", account.Id));
                            // Every account gets the document's current legal form letters, which
                            // ReadMapping later checks against the legal forms at read time.
                            elementAccount.Add(new XAttribute("CompanyType", GetCompanyTypeForAccount()));

                            elementAccounts.Add(elementAccount);
                        }

                        XElement elementTax = new XElement("Taxonomy");
                        elementTax.Add(new XAttribute("Id", mappingElement.GaapElement.Id));
                        // The Mapping attribute lets DeleteMappingForElementsNotInCurrentTaxonomy
                        // find nodes of the same category without loading their GAAP elements.
                        elementTax.Add(new XAttribute("Mapping", mappingElement.GaapElement.Mapping));

                        elementTax.Add(elementAccounts);
                        section.Add(elementTax);
                    }

                    FilesManager.SetMappingData(xDocument);
                }
            }
        }

        /// <summary>
        /// Returns String.Empty when the pairing is allowed, otherwise the first failing rule's
        /// message. Order: nulls, category, legal form, duplicate calculated mapping.
        /// </summary>
        public string ValidateMapping(Account account, GaapElement gaapElement, LegalForms legalForms)
        {
            if (account == null)
            {
                return String.Format(CultureInfo.CurrentCulture,
                                     "Validation mapping: {0}", "Account is null");
            }

            if (gaapElement == null)
            {
                return String.Format(CultureInfo.CurrentCulture,
                                     "Validation mapping: {0}", "Gaap element is null");
            }

            // Valido la mapping del conto con quella del gaap element
            if (!account.Mapping.Contains(gaapElement.Mapping))
            {
                // Reached when account.Mapping does not contain gaapElement.Mapping as a
                // substring. For example, an account with "AG" may go to an element with "G" but
                // not to one with "P".
                return String.Format(CultureInfo.CurrentCulture, Resource.Validate_mapping_category,
                                     account.Id,
                                     account.Name,
                                     account.CategoryName,
                                     account.SubcategoryName,
                                     gaapElement.MappingName
                                     );
            }

            // Applies only when the legal forms are exactly EU, PG and KSt together, and the
            // element's fiscal reference does not include EU.
            if (legalForms == (LegalForms.EU | LegalForms.PG | LegalForms.KSt) && (gaapElement.FiscalReference.LegalForms & LegalForms.EU) == 0)
            {
                return Resource.Validate_mapping_mitunternehmen;
            }

            if (gaapElement.HasCalculation)
            {
                // Considers only the calculated elements this account is already mapped to, as the
                // dictionary currently stands.
                IList<GaapElement> gaapElements = GetGaapElementsHasAccountMapped(account).Where(e => e.HasCalculation).ToList();
                // Rejects when any of them has the same Mapping, when the first by Key has "G", or
                // when the target is "G". For example, an account already on a calculated "A"
                // element cannot go to another calculated "A" element.
                if (gaapElements.Count > 0 && (gaapElements.Any(e => e.Mapping == gaapElement.Mapping) || gaapElements[0].Mapping == "G" || gaapElement.Mapping == "G"))
                {
                    return String.Format(CultureInfo.InvariantCulture, Resource.Validate_mapping_same_category,
                                         account.Id,
                                         account.Name,
                                         gaapElement.MappingName,
                                         gaapElement.MappingName
                                        );
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// In the file, strips the given element's accounts from Taxonomy nodes of the same Mapping
        /// category that are not in the dictionary, such as nodes filtered out by ReadMapping. Then
        /// it drops every Taxonomy node left with no Account.
        /// </summary>
        private void DeleteMappingForElementsNotInCurrentTaxonomy(MappingElement mappingElement)
        {
            XDocument xDocument = FilesManager.GetMappingData();
            XElement elementSection = GetSection(xDocument);
            if (elementSection != null)
            {
                var taxonomies = elementSection.Descendants("Taxonomy");

                IList<string> accountIds = mappingElement.Accounts.Select(a => a.Id).ToList();
                IList<XElement> elementsToRemove = new List<XElement>();

                foreach (var taxonomyElement in taxonomies)
                {
                    // Only nodes not loaded into the dictionary, with the same category and a
                    // different Id, lose accounts. Nodes in the dictionary keep theirs.
                    if (!_mappingElements.ContainsKey(XmlHelper.GetAttributeValue(taxonomyElement, "Id")) &&
                         (XmlHelper.GetAttributeValue(taxonomyElement, "Mapping") == mappingElement.GaapElement.Mapping &&
                          XmlHelper.GetAttributeValue(taxonomyElement, "Id") != mappingElement.GaapElement.Id))
                    {
                        // ToList takes a snapshot before removing, because removing nodes while
                        // lazily enumerating Descendants would disturb the enumeration.
                        foreach (XElement accountElement in taxonomyElement.Descendants("Account").Where(
                                                                 accountElement => accountIds.Contains(XmlHelper.GetAttributeValue(accountElement, "Id"))).ToList())
                        {
                            accountElement.Remove();
                        }
                    }

                    // Checked for every node, not only those stripped above, so any empty Taxonomy
                    // node in the section is collected.
                    if (!taxonomyElement.Descendants("Account").Any())
                    {
                        elementsToRemove.Add(taxonomyElement);
                    }
                }

                // Removal waits until the loop over taxonomies has finished, so the tree is not
                // changed while it is being enumerated.
                foreach (XElement elementToRemove in elementsToRemove)
                {
                    elementToRemove.Remove();
                }

                FilesManager.SetMappingData(xDocument);
            }
        }

        #endregion
    }
}
