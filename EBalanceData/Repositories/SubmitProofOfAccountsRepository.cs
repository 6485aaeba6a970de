/*
 * Keeps the submit-proof-of-accounts flags of balance sheet and income statement GAAP elements in
 * step with an XML document obtained from FilesManager. The flags live on the GaapElement objects
 * of GaapElementsRepository. The document holds one SubmitProofOfAccounts section per amount type,
 * with a section-wide flag attribute and one Taxonomy child per element written with a true flag.
 * A lazily created singleton reads the stored flags into the elements on first access. The public
 * setters change the flags in memory first and then rewrite the section for the current amount
 * type, and Reset drops the singleton so the next access reads the file again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;

namespace EBalanceData.Repositories
{
    /// <summary>
    ///     Verwaltung der Buchungsbestätigung
    /// </summary>
    public class SubmitProofOfAccountsRepository : TaxonomyRepository
    {
        /// <summary>
        /// Shared instance; it is null until first access through Instance or a call to Load, and
        /// again after Reset.
        /// </summary>
        private static SubmitProofOfAccountsRepository _instance;

        private SubmitProofOfAccountsRepository()
        {
        }

        public static SubmitProofOfAccountsRepository Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Load creates the instance and copies the stored flags onto the GAAP elements
                    // before the instance is handed out.
                    Load();
                }
                return _instance;
            }
        }

        public static void Reset()
        {
            _instance = null;
        }

        /// <summary>
        ///     Erstellt das Singleton-Objekt der Buchungsbestätigung (z.B. bei Erstellen einer neuen Übermittlung)
        ///     und liest die gespeicherten Buchungsbestätigungen der GAAP-Elemente ein.
        /// </summary>
        public static void Load()
        {
            // An existing instance is reused, so calling Load again only re-reads the file;
            // elements not listed in it keep whatever flag they currently have.
            if (_instance == null)
            {
                _instance = new SubmitProofOfAccountsRepository();
            }

            _instance.ReadSubmitProofOfAccounts();
        }

        /// <summary>
        ///     Aktualisiert ein GAAP-Element in der XML -Datei.
        /// </summary>
        /// <param name="key">Schlüssel des GAAP-Elements</param>
        /// <param name="submitProofOfAccounts">Buchungsbestätigung gesetzt</param>
        public void SaveOrUpdate(int key, bool submitProofOfAccounts)
        {
            // A key with no matching element is ignored and nothing is written.
            GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
            if (gaapElement != null)
            {
                gaapElement.SubmitProofOfAccounts = submitProofOfAccounts;
                // The single-element save replaces this element's entry in the section; a false
                // flag only removes it.
                SaveSubmitProofOfAccountsInFile(gaapElement);
            }
        }

        /// <summary>
        ///     Setzt die Buchungsbestätigung abhängig von der Auswahl
        /// </summary>
        public void SubmitProofOfAccounts(bool selected)
        {
            // Selecting applies the default rule for mandatory mapped elements, while deselecting
            // clears every flag; the section-wide attribute is then set to match.
            SetSubmitProofOfAccounts(selected ? SubmitProofOfAccountsType.Default : SubmitProofOfAccountsType.None);
            SetSectionSubmitProofOfAccountsValue(selected);
        }

        /// <summary>
        ///     Setzt die Buchungsbestätigung entsprechend der gewählten Art
        /// </summary>
        /// <param name="submitProofOfAccountsType">Art der Buchungsbestätigung</param>
        public void SetSubmitProofOfAccounts(SubmitProofOfAccountsType submitProofOfAccountsType)
        {
            // Values outside the three listed cases fall through without any change.
            switch (submitProofOfAccountsType)
            {
                case SubmitProofOfAccountsType.None:
                    ResetSubmitProofOfAccounts();
                    break;
                case SubmitProofOfAccountsType.Default:
                    DefaultSubmitProofOfAccounts();
                    break;
                case SubmitProofOfAccountsType.WithMapping:
                    SubmitProofOfAccountsForAllWithMapping();
                    break;
            }
        }

        /// <summary>
        ///     Ermittelt, ob der Gesamtstatus (Betrag ist buchungsbestätigt) als gesetzt ermittelt wurde.
        /// </summary>
        /// <returns>string status</returns>
        public string GetSectionSubmitProofOfAccountsValue()
        {
            var xDocument = FilesManager.GetSubmitProofOfAccountsData();
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            // A missing document, or a missing section for the current amount type, yields the
            // string "false". Otherwise the stored attribute text is returned as written, which
            // for a bool written through the XML API is "true" or "false".
            if (xDocument != null)
            {
                XElement xSection = XmlHelper.GetElement(xDocument, "SubmitProofOfAccounts", "AmountType", amountType.GetDescription());
                if (xSection != null)
                {
                    return XmlHelper.GetAttributeValue(xSection, "SubmitProofOfAccounts");
                }
            }
            return "false";
        }

        /// <summary>
        ///     Entfernt die Buchungsbestätigung von GAAP-Elementen ohne Mapping
        /// </summary>
        public void ApplyConstrainOnSubmitProofOfAccounts()
        {
            // The filter is materialized into a list so the flags can be cleared while iterating
            // it.
            IList<GaapElement> gaapElements =
                GaapElementsRepository.Instance.GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement)
                    .Where(e => e.SubmitProofOfAccounts && !e.HasMapping)
                    .ToList();
            foreach (var gaapElement in gaapElements)
            {
                gaapElement.SubmitProofOfAccounts = false;
            }
            SaveSubmitProofOfAccountsInFile(gaapElements);
        }

        /// <summary>
        ///     Überprüft, ob mindestens ein GAAP-Element mit Buchungsbestätigung ein gebuchtes Konto enthält.
        /// </summary>
        /// <returns>Verifiziert die Buchungsbestätigung</returns>
        public bool ValidateSubmitProofOfAccounts()
        {
            // When no proof of accounts is requested, the check passes without touching any flags.
            if (GcdElementsRepository.Instance.HasSubmitProofOfAccounts())
            {
                ApplyConstrainOnSubmitProofOfAccounts();

                // After unmapped elements lose their flag, validation needs at least one flagged
                // presentation element with a mapped account whose Booked is true; for example, a
                // flagged element whose only mapped account has Booked false does not count.
                return GaapElementsRepository.Instance.GetPresentationGaapElements()
                    .Any(e => e.SubmitProofOfAccounts && MappingElementsRepository.Instance.GetAccountsMappedToGaapElement(e).Any(a => a.Booked));
            }
            return true;
        }

#region Private or internal methods

        /// <summary>
        ///     Festlegung, ob alle Buchungen in der ausgewählten Betragsart bestätigt werden.
        /// </summary>
        /// <param name="submitProofOfAccounts">true or false</param>
        private bool SetSectionSubmitProofOfAccountsValue(bool submitProofOfAccounts)
        {
            var xDocument = FilesManager.GetSubmitProofOfAccountsData();
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            if (xDocument != null)
            {
                // Only an already existing section for the current amount type is updated; with no
                // document or no section nothing is stored.
                var xSection = XmlHelper.GetElement(xDocument, "SubmitProofOfAccounts", "AmountType", amountType.GetDescription());
                if (xSection != null)
                {
                    xSection.SetAttributeValue("SubmitProofOfAccounts", submitProofOfAccounts);
                    FilesManager.SetSubmitProofOfAccountsData(xDocument);
                }
            }
            return false;
        }

        /// <summary>
        ///     Setzt die Daten zurück
        /// </summary>
        private void ResetSubmitProofOfAccounts()
        {
            // Clears every balance sheet and income statement flag in memory, then removes all
            // Taxonomy entries of the current amount type's section, leaving the sections of other
            // amount types untouched.
            IEnumerable<GaapElement> gaapElements =
                GaapElementsRepository.Instance.GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement);
            foreach (GaapElement gaapElement in gaapElements)
            {
                gaapElement.SubmitProofOfAccounts = false;
            }

            DeleteAllSubmitProofOfAccountsInFile();
        }

        /// <summary>
        ///     Setzt die Buchungsbestätigung für alle abgebildeten Mussfelder der Kerntaxonomie.
        ///     Bei einem Abschluss wird auch die Gewinn- und Verlustrechnung berücksichtigt.
        /// </summary>
        private void DefaultSubmitProofOfAccounts()
        {
            SectionType sectionType = SectionType.BalanceSheet;
            // The income statement joins the balance sheet only for a Closing statement type; any
            // other type limits the default to balance sheet elements.
            if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Closing)
            {
                sectionType |= SectionType.IncomeStatement;
            }
            // Candidates are mapped elements whose fiscal reference marks them as MussfeldKe, and
            // elements without a fiscal reference are excluded. The list is built before the
            // reset, which works because the filter does not look at the flags.
            IList<GaapElement> gaapElements =
                GaapElementsRepository.Instance.GetAllGaapElements(sectionType)
                    .Where(e => e.HasMapping && e.FiscalReference != null && e.FiscalReference.FiscalRequirementType == FiscalRequirementType.MussfeldKe)
                    .ToList();
            // The reset empties the file section before the bulk save appends the new entries, so
            // entries from an earlier selection do not remain beside them.
            ResetSubmitProofOfAccounts();
            foreach (var gaapElement in gaapElements)
            {
                gaapElement.SubmitProofOfAccounts = true;
            }
            SaveSubmitProofOfAccountsInFile(gaapElements);
        }

        /// <summary>
        ///     Die Buchungsbestätigung nur für die abgebildete Konten wird gesetzt.
        /// </summary>
        private void SubmitProofOfAccountsForAllWithMapping()
        {
            // Unlike the default rule, every mapped element in both statements is flagged,
            // whatever the statement type or fiscal requirement.
            IList<GaapElement> gaapElements =
                GaapElementsRepository.Instance.GetAllGaapElements(SectionType.BalanceSheet | SectionType.IncomeStatement).Where(e => e.HasMapping).ToList();
            ResetSubmitProofOfAccounts();
            foreach (var gaapElement in gaapElements)
            {
                gaapElement.SubmitProofOfAccounts = true;
            }
            SaveSubmitProofOfAccountsInFile(gaapElements);
        }

        /// <summary>
        ///     Liest die gespeicherten Buchungsbestätigungen der GAAP-Elemente ein.
        /// </summary>
        private void ReadSubmitProofOfAccounts()
        {
            // GetOrCreateSection also creates and stores a missing document or section, so a first
            // run starts with an empty section for the current amount type.
            var xSubmitProofOfAccounts = GetOrCreateSection(FilesManager.GetSubmitProofOfAccountsData());
            if (xSubmitProofOfAccounts != null)
            {
                // The GCD settings are read once and reused for every entry that IsReportedElement
                // checks.
                LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
                Industries industries = GcdElementsRepository.Instance.GetIndustries();
                SectionType availableSectionType = GcdElementsRepository.Instance.GetAvailableSections();
                AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

                foreach (var xTaxonomyElement in xSubmitProofOfAccounts.GetElements("Taxonomy"))
                {
                    string key = XmlHelper.GetAttributeValue(xTaxonomyElement, "Id");
                    GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(key);
                    // Entries whose id is unknown, or whose element is not reported for the
                    // current legal form, sections, accounting type and industries, are skipped,
                    // and that element's flag stays unchanged.
                    if (gaapElement != null && IsReportedElement(gaapElement, legalForms, availableSectionType, accountingType, industries))
                    {
                        gaapElement.SubmitProofOfAccounts = XmlHelper.GetAttributeValueAsBool(xTaxonomyElement, "SubmitProofOfAccounts");
                    }
                }
            }
        }

        private static XElement GetOrCreateSection(XDocument xDocument)
        {
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            // With no stored document, a new one with the root EBalanceSubmitProofOfAccounts is
            // created and handed to FilesManager.
            if (xDocument == null)
            {
                xDocument = new XDocument();
                var xRootSection = new XElement("EBalanceSubmitProofOfAccounts");
                xDocument.Add(xRootSection);
                FilesManager.SetSubmitProofOfAccountsData(xDocument);
            }

            var xRootSection2 = XmlHelper.GetElement(xDocument, "EBalanceSubmitProofOfAccounts");
            var xSection = XmlHelper.GetElement(xDocument, "SubmitProofOfAccounts", "AmountType", amountType.GetDescription());
            // A missing section for the current amount type is added under the root with its
            // section-wide flag set to false, and the document is stored again.
            if (xSection == null)
            {
                xSection = new XElement("SubmitProofOfAccounts");
                xSection.SetAttributeValue("AmountType", amountType.GetDescription());
                xSection.Add(new XAttribute("SubmitProofOfAccounts", false));
                xRootSection2.Add(xSection);
                FilesManager.SetSubmitProofOfAccountsData(xDocument);
            }
            return xSection;
        }

        private void SaveSubmitProofOfAccountsInFile(GaapElement gaapElement)
        {
            if (gaapElement == null)
            {
                return;
            }

            // Any existing entry for this id is removed before a new one is added, and the removal
            // is stored even when the flag is false.
            DeleteSubmitProofOfAccountsInFile(gaapElement.Id);
            if (gaapElement.SubmitProofOfAccounts)
            {
                var xDocument = FilesManager.GetSubmitProofOfAccountsData();
                var xSection = GetOrCreateSection(xDocument);
                if (xSection != null)
                {
                    var xTaxonomyElement = new XElement("Taxonomy");
                    xTaxonomyElement.Add(new XAttribute("Id", gaapElement.Id));
                    xTaxonomyElement.Add(new XAttribute("SubmitProofOfAccounts", gaapElement.SubmitProofOfAccounts));
                    xSection.Add(xTaxonomyElement);
                }

                FilesManager.SetSubmitProofOfAccountsData(xDocument);
            }
        }

        private void SaveSubmitProofOfAccountsInFile(IEnumerable<GaapElement> gaapElements)
        {
            if (gaapElements == null)
            {
                return;
            }

            // Entries are appended without removing existing ones for the same id, which is why
            // callers clear the section first; elements whose flag is false are not written.
            var xDocument = FilesManager.GetSubmitProofOfAccountsData();
            var xSection = GetOrCreateSection(xDocument);
            foreach (GaapElement gaapElement in gaapElements)
            {
                if (gaapElement.SubmitProofOfAccounts && xSection != null)
                {
                    var xTaxonomyElement = new XElement("Taxonomy");
                    xTaxonomyElement.Add(new XAttribute("Id", gaapElement.Id));
                    xTaxonomyElement.Add(new XAttribute("SubmitProofOfAccounts", gaapElement.SubmitProofOfAccounts));
                    xSection.Add(xTaxonomyElement);
                }
            }

            FilesManager.SetSubmitProofOfAccountsData(xDocument);
        }

        private void DeleteSubmitProofOfAccountsInFile(string id)
        {
            var xDocument = FilesManager.GetSubmitProofOfAccountsData();
            var xSection = GetOrCreateSection(xDocument);
            if (xSection != null)
            {
                // Only the entry that XmlHelper.GetElement returns for this id is removed, and the
                // document is stored even when no entry matched.
                var xTaxonomyElement = XmlHelper.GetElement(xSection, "Taxonomy", "Id", id);
                if (xTaxonomyElement != null)
                {
                    xTaxonomyElement.Remove();
                }

                FilesManager.SetSubmitProofOfAccountsData(xDocument);
            }
        }

        /// <summary>
        ///     Löscht alle einzeln gespeicherten Werte; die Attribute des Abschnitts bleiben erhalten
        /// </summary>
        private void DeleteAllSubmitProofOfAccountsInFile()
        {
            var xDocument = FilesManager.GetSubmitProofOfAccountsData();
            var xSection = GetOrCreateSection(xDocument);
            if (xSection != null)
            {
                // RemoveNodes clears the child entries of the current amount type's section only.
                xSection.RemoveNodes();

                FilesManager.SetSubmitProofOfAccountsData(xDocument);
            }
        }

#endregion
    }
}
