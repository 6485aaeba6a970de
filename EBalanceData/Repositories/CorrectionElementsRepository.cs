/*
 * Keeps per-element corrections in a dictionary and in an XML correction file, and copies each
 * correction onto the matching GaapElement. A lazily created singleton loads, on first access,
 * only the file section whose AmountType attribute equals the current amount type from
 * GcdElementsRepository, keeping entries that pass IsReportedElement. Save and delete change the
 * dictionary first, then the GaapElement fields, then reload, edit and rewrite the file through
 * FilesManager. When no section exists yet for the current amount type, the other accounting
 * type's section for the same statement type is copied in as its starting content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories.Interfaces;

namespace EBalanceData.Repositories
{
    public class CorrectionElementsRepository : TaxonomyRepository
    {
        /// <summary>
        /// Null until the first Instance access, and null again after Reset.
        /// </summary>
        private static CorrectionElementsRepository _instance;
        /// <summary>
        /// Keyed by element Id, so each Id holds one correction and a later write for the same Id
        /// replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, CorrectionElement> _corrections;

        private CorrectionElementsRepository()
        {
            _corrections = new Dictionary<string, CorrectionElement>();
        }

        public static CorrectionElementsRepository Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The instance is stored before ReadCorrections fills it; every later access
                    // returns this same object until Reset is called.
                    _instance = new CorrectionElementsRepository();
                    _instance.ReadCorrections();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The next Instance access builds a new repository and rereads the file; GaapElement
        /// fields set earlier keep their values.
        /// </summary>
        public static void Reset()
        {
            _instance = null;
        }

        public void Init()
        {
        }

        /// <summary>
        /// A null argument is ignored. Otherwise the dictionary, the GaapElement and the file are
        /// updated in that order.
        /// </summary>
        public void SaveOrUpdate(CorrectionElement correctionElement)
        {
            if (correctionElement != null)
            {
                // add or update
                _corrections[correctionElement.Id] = correctionElement;
                // An Id with no GaapElement is still stored and written to the file; only the copy
                // onto the element is skipped.
                GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(correctionElement.Id);
                if (gaapElement != null)
                {
                    gaapElement.CorrectionElement = correctionElement;
                    gaapElement.Comment = correctionElement.Comment;
                    gaapElement.Footnote = correctionElement.Footnote;
                    gaapElement.Correction = correctionElement.Value;
                    gaapElement.Text = correctionElement.Text;
                }

                SaveInFile(correctionElement);
            }
        }

        /// <summary>
        /// Removing an Id that is not in the dictionary does nothing there; the GaapElement is
        /// still reset to empty strings and a null correction.
        /// </summary>
        public void DeleteCorrection(string id)
        {
            // remove
            _corrections.Remove(id);
            GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
            if (gaapElement != null)
            {
                gaapElement.CorrectionElement = null;
                gaapElement.Comment = string.Empty;
                gaapElement.Footnote = string.Empty;
                gaapElement.Correction = null;
                gaapElement.Text = string.Empty;
            }

            // The file is rewritten only if a Taxonomy entry with this Id is found.
            DeleteFromFile(id);
        }

        /// <summary>
        /// Empties only the section for the current amount type and leaves other sections alone;
        /// the dictionary and GaapElement fields are not changed here.
        /// </summary>
        public void DeleteAllCorrections()
        {
            var xDocument = new XDocument();
            string fileName = FilesManager.GetCorrectionDataFileName();
            var amountType = GcdElementsRepository.Instance.GetAmountType();
            XElement xSection = null;

            if (System.IO.File.Exists(fileName))
            {
                xDocument = FilesManager.GetCorrectionData();
                xSection = XmlHelper.GetElement(xDocument, "EBalanceCorrections", "AmountType",
                                                 amountType.GetDescription());
            }

            // With no file or no matching section, nothing is written.
            if (xSection != null)
            {
                // delete all taxonomies
                xSection.Descendants().Remove();

                // save file
                FilesManager.SetCorrectionData(xDocument);
            }
        }
        #region Private

        /// <summary>
        /// Called once per instance from Instance. A missing file gets a new skeleton, otherwise
        /// matching entries are loaded into memory and onto GaapElements.
        /// </summary>
        private void ReadCorrections()
        {
            XDocument xDocument = FilesManager.GetCorrectionData();
            var amountType = GcdElementsRepository.Instance.GetAmountType();
            if (xDocument != null)
            {
                // May copy in the other accounting type's section and save the file before
                // anything is read.
                XElement xSection = GetSection(xDocument);
                if (xSection != null)
                {
                    IEnumerable<XElement> taxonomies = xSection.Descendants("Taxonomy");
                    // Fetched once before the loop because the filter is the same for every entry.
                    LegalForms legalForm = GcdElementsRepository.Instance.GetLegalForms();
                    Industries industry = GcdElementsRepository.Instance.GetIndustries();
                    SectionType sectionType = GcdElementsRepository.Instance.GetAvailableSections();
                    AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();
                    foreach (XElement taxonomy in taxonomies)
                    {
                        string id = XmlHelper.GetAttributeValue(taxonomy, "Id");
                        // Entries without an Id are skipped.
                        if (!string.IsNullOrEmpty(id))
                        {
                            GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
                            // Entries that fail the filter stay in the file but are not loaded, so
                            // they are neither in the dictionary nor on any GaapElement.
                            if (IsReportedElement(gaapElement, legalForm, sectionType, accountingType, industry))
                            {
                                // A missing Note element gives an empty footnote; Value is read as
                                // a nullable decimal.
                                var correctionElement = new CorrectionElement
                                {
                                    Id = id,
                                    Value = XmlHelper.GetAttributeValueAsNullableDecimal(taxonomy, "Value"),
                                    CorrectionType = (CorrectionType)XmlHelper.GetAttributeValueAsEnum<CorrectionType>(taxonomy, "Type"),
                                    Comment = XmlHelper.GetAttributeValue(taxonomy, "Comment"),
                                    Footnote = XmlHelper.GetElement(taxonomy, "Note") != null ? XmlHelper.GetElement(taxonomy, "Note").Value : string.Empty,
                                    Text = XmlHelper.GetAttributeValue(taxonomy, "Text")
                                };

                                // If the file holds the same Id twice, the later entry wins.
                                _corrections[id] = correctionElement;
                                gaapElement.CorrectionElement = correctionElement;
                                gaapElement.Comment = correctionElement.Comment;
                                gaapElement.Footnote = correctionElement.Footnote;
                                gaapElement.Correction = correctionElement.Value;
                                gaapElement.Text = correctionElement.Text;
                            }
                        }
                    }
                }
            }
            else
            {
                // Builds a root Corrections element holding one empty EBalanceCorrections section
                // for the current amount type, and writes it at once.
                xDocument = new XDocument();

                var element = new XElement("EBalanceCorrections");
                element.SetAttributeValue("AmountType", amountType.GetDescription());

                var corrections = new XElement("Corrections");
                corrections.Add(element);

                xDocument.Add(corrections);

                FilesManager.SetCorrectionData(xDocument);

            }
        }

        /// <summary>
        /// Returns the current amount type's section. If it is missing, a copy of the fallback
        /// section is added, renamed to the current amount type and saved. Null is returned when
        /// neither exists.
        /// </summary>
        private static XElement GetSection(XDocument xDocument)
        {
            var amountType = GcdElementsRepository.Instance.GetAmountType();
            XElement xSection = XmlHelper.GetElement(xDocument, "EBalanceCorrections", "AmountType", amountType.GetDescription());
            if (xSection == null)
            {
                xSection = GetCorrectionsPreviousSection(xDocument);
                if (xSection != null && xDocument.Root != null)
                {
                    // Adding an XElement that already has a parent adds a clone, so the source
                    // section stays under its own AmountType; LastNode fetches the clone.
                    xDocument.Root.Add(xSection);
                    xSection = (XElement)xDocument.Root.LastNode;
                    xSection.SetAttributeValue("AmountType", amountType.GetDescription());

                    // save file
                    FilesManager.SetCorrectionData(xDocument);
                }
            }
            return xSection;
        }

        /// <summary>
        /// determines xsection that should be taken for initial values:
        /// the section of the other accounting type with the same statement type;
        /// no section is returned if accounting type or statement type is not set
        /// </summary>
        private static XElement GetCorrectionsPreviousSection(XDocument xDocument)
        {
            var accountingType = GcdElementsRepository.Instance.GetAccountingType();
            var statementType = GcdElementsRepository.Instance.GetStatementType();
            if (accountingType == AccountingType.None || statementType == StatementType.None)
            {
                return null;
            }
            // Only Tax maps to Commercial; every other value, Commercial included, maps to Tax.
            var newAccountingType = accountingType == AccountingType.Tax ? AccountingType.Commercial : AccountingType.Tax;
            var newAmountType = GcdElementsRepository.Instance.GetAmountType(newAccountingType, statementType);
            XElement xSection = XmlHelper.GetElement(xDocument, "EBalanceCorrections", "AmountType", newAmountType.GetDescription());
            return xSection;
        }

        /// <summary>
        /// Reloads the file rather than writing from memory. It covers three cases: an existing
        /// section, a file without the section (one is appended to the root), and no file (a new
        /// skeleton is built).
        /// </summary>
        private static void SaveInFile(CorrectionElement correctionElement)
        {
            var xDocument = new XDocument();
            string fileName = FilesManager.GetCorrectionDataFileName();
            XElement xSection;
            var amountType = GcdElementsRepository.Instance.GetAmountType();

            if (System.IO.File.Exists(fileName))
            {
                xDocument = FilesManager.GetCorrectionData();
                xSection = XmlHelper.GetElement(xDocument, "EBalanceCorrections", "AmountType",
                                                 amountType.GetDescription());
                // If the loaded document has no root, xSection stays null and the document is
                // saved unchanged.
                if (xSection == null && xDocument.Root != null)
                {
                    xSection = new XElement("EBalanceCorrections");
                    xSection.SetAttributeValue("AmountType", amountType.GetDescription());
                    xDocument.Root.Add(xSection);
                }
            }
            else
            {
                xSection = new XElement("EBalanceCorrections");
                xSection.SetAttributeValue("AmountType", amountType.GetDescription());

                var corrections = new XElement("Corrections");
                corrections.Add(xSection);

                xDocument.Add(corrections);
            }

            if (xSection != null)
            {
                // remove taxonomy if exists
                XElement xTaxonomy = xSection.Descendants("Taxonomy").FirstOrDefault(e => XmlHelper.GetAttributeValue(e, "Id") == correctionElement.Id);
                if (xTaxonomy != null)
                {
                    xTaxonomy.Remove();
                }

                xTaxonomy = new XElement("Taxonomy");

                xTaxonomy.SetAttributeValue("Id", correctionElement.Id);
                // SetAttributeValue removes the attribute when the value is null, so a null Value,
                // Comment or Text leaves no attribute in the file.
                xTaxonomy.SetAttributeValue("Value", correctionElement.Value);
                xTaxonomy.SetAttributeValue("Type", correctionElement.CorrectionType.GetDescription());
                xTaxonomy.SetAttributeValue("Comment", correctionElement.Comment);
                xTaxonomy.SetAttributeValue("Text", correctionElement.Text);
                // save footnote even if empty
                if (correctionElement.Footnote != null)
                {
                    var footnote = new XElement("Note");
                    footnote.Add(new XCData(correctionElement.Footnote));
                    xTaxonomy.Add(footnote);
                }

                xSection.Add(xTaxonomy);
            }

            // save file
            FilesManager.SetCorrectionData(xDocument);
        }

        /// <summary>
        /// Only the first entry with a matching Id is removed, and the file is saved only when one
        /// is found.
        /// </summary>
        private static void DeleteFromFile(string id)
        {
            var xDocument = new XDocument();
            string fileName = FilesManager.GetCorrectionDataFileName();
            var amountType = GcdElementsRepository.Instance.GetAmountType();
            XElement xSection = null;

            if (System.IO.File.Exists(fileName))
            {
                xDocument = FilesManager.GetCorrectionData();
                xSection = XmlHelper.GetElement(xDocument, "EBalanceCorrections", "AmountType",
                                                 amountType.GetDescription());
            }

            if (xSection != null)
            {
                XElement xTaxonomy =
                    xSection.Descendants("Taxonomy").FirstOrDefault(
                        e => XmlHelper.GetAttributeValue(e, "Id") == id);
                if (xTaxonomy != null)
                {
                    xTaxonomy.Remove();

                    // save file
                    FilesManager.SetCorrectionData(xDocument);
                }
            }
        }
        #endregion
    }
}
