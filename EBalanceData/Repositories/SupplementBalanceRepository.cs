/*
 * Manages the single GAAP element that holds the special partner supplement balance sheet content
 * and persists it in an XML document obtained from FilesManager, with one SupplementBalanceSheet
 * section per amount type. On first access the singleton blanks the element's Text, Footnote and
 * Value, then fills them from a stored Taxonomy entry if one exists and the element is reported.
 * Save copies Text and Footnote from an edited element, derives Value as plain text from the
 * footnote's body and replaces the stored entry. In the file, Text goes to the Value child, the
 * derived plain text to NoteAsText and the footnote to Note as CDATA.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;

namespace EBalanceData.Repositories
{
    /// <summary>
    ///     Verwaltung des Aufstellung des Sonderkontos des Gesellschafters erstellt
    /// </summary>
    public class SupplementBalanceRepository : TaxonomyRepository
    {
        private static SupplementBalanceRepository _instance;
        /// <summary>
        /// Taxonomy id of the only element this repository reads into and writes.
        /// </summary>
        private const string SupplementBalanceContentId = "de-gaap-ci_hbst.specialPartner_SupplementBalanceSheet.content";

        private SupplementBalanceRepository()
        {
            InitSupplementBalanceElement();
        }

        public static SupplementBalanceRepository Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Construction blanks the element before ReadSupplementBalance runs, so
                    // without a stored entry the element stays empty instead of keeping values
                    // from a previous instance.
                    _instance = new SupplementBalanceRepository();
                    _instance.ReadSupplementBalance();
                }
                return _instance;
            }
        }

        public static void Reset()
        {
            _instance = null;
        }

        /// <summary>
        ///     Initialisiert das Sonderkonto Element
        /// </summary>
        private void InitSupplementBalanceElement()
        {
            // When the taxonomy has no element with this id, there is nothing to initialise and
            // the call has no effect.
            GaapElement supplementBalanceElement = GaapElementsRepository.Instance.GetGaapElementById(SupplementBalanceContentId);
            if (supplementBalanceElement != null)
            {
                supplementBalanceElement.Text = string.Empty;
                supplementBalanceElement.Footnote = string.Empty;
                supplementBalanceElement.Value = string.Empty;
            }
        }

        /// <summary>
        ///     Speichert die geänderten Einträge des Element
        /// </summary>
        public void Save(GaapElement supplementBalanceElement)
        {
            // The edited element only supplies values; the changes go to the repository's own
            // element, and with no such element nothing is saved.
            GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(SupplementBalanceContentId);
            if (gaapElement != null)
            {
                gaapElement.Text = supplementBalanceElement.Text;
                gaapElement.Footnote = supplementBalanceElement.Footnote;
                // Value is always rebuilt from the footnote, so whatever Value the edited element
                // carries is not used.
                gaapElement.Value = GetFootnoteAsText(supplementBalanceElement.Footnote);
                SaveInFile(gaapElement);
            }
        }

        /// <summary>
        ///     Liefert die Fußnote als Text (aus dem RTF Format erstellt) ohne Formatierungselemente
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string GetFootnoteAsText(string text)
        {
            string textFrame = string.Empty;
            // If "<body>" is missing, start stays -1 and the check fails; for example
            // "<body>\nAbc\n</body>" yields "Abc".
            int start = text.IndexOf("<body>", StringComparison.Ordinal);
            // Moving past the opening tag keeps "<body>" itself out of the result.
            if (start >= 0)
            {
                start += "<body>".Length;
            }
            int end = text.LastIndexOf("</body>", StringComparison.Ordinal);
            // Text is taken only when the opening tag ends before the last closing tag; for
            // "<body></body>" start and end are both 6, so the result is empty.
            if (start >= 0 && end >= 0 && start < end)
            {
                textFrame = text.Substring(start, end - start);
            }
            // Only newline characters are trimmed from both ends; for "\r\nAbc\r\n" the result is
            // "\r\nAbc\r".
            return textFrame.Trim(new[] {'\n'});
        }

        /// <summary>
        ///     Liefert das Sonderkonto Element
        /// </summary>
        public GaapElement GetSupplementBalance()
        {
            return GaapElementsRepository.Instance.GetGaapElementById(SupplementBalanceContentId);
        }

        /// <summary>
        ///     Ermittelt den "Aufstellung Sonderbilanz;-Eintrag.
        /// </summary>
        private void ReadSupplementBalance()
        {
            var xDocument = FilesManager.GetSupplementBalanceData();
            var xSection = GetSection(xDocument);
            if (xSection != null)
            {
                // Descendants finds Taxonomy entries at any depth in the section, and each
                // reported one overwrites the element's fields, so with several entries for the
                // same id the last one wins.
                var xTaxonomyElements = xSection.Descendants("Taxonomy");
                LegalForms legalForms = GcdElementsRepository.Instance.GetLegalForms();
                Industries industries = GcdElementsRepository.Instance.GetIndustries();
                SectionType availableSectionType = GcdElementsRepository.Instance.GetAvailableSections();
                AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

                foreach (var xTaxonomyElement in xTaxonomyElements)
                {
                    string key = XmlHelper.GetAttributeValue(xTaxonomyElement, "Id");
                    // Entries without an Id are skipped before the lookup.
                    if (string.IsNullOrEmpty(key))
                    {
                        continue;
                    }

                    GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(key);
                    // IsReportedElement returns false for a null element, so unknown ids are
                    // skipped here as well; a missing child element sets the matching field to an
                    // empty string.
                    if (IsReportedElement(gaapElement, legalForms, availableSectionType, accountingType, industries))
                    {
                        var xValueElement = xTaxonomyElement.GetElement("Value");
                        gaapElement.Text = xValueElement != null ? xValueElement.Value : string.Empty;

                        var xNoteElement = xTaxonomyElement.GetElement("Note");
                        gaapElement.Footnote = xNoteElement != null ? xNoteElement.Value : string.Empty;

                        var xNoteAsTextElement = xTaxonomyElement.GetElement("NoteAsText");
                        gaapElement.Value = xNoteAsTextElement != null ? xNoteAsTextElement.Value : string.Empty;
                    }
                }
            }
        }

        private static XElement GetSection(XDocument xDocument)
        {
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

            // A missing document is replaced by a new one with the root SupplementBalance. It
            // reaches FilesManager only through the store below, which runs because the new
            // document cannot contain the section yet.
            if (xDocument == null)
            {
                xDocument = new XDocument();
                var xRootSection = new XElement("SupplementBalance");
                xDocument.Add(xRootSection);
            }

            var xSection = xDocument.GetElement("SupplementBalanceSheet", "AmountType", amountType.GetDescription());
            // When no section exists for the current amount type, one is added under the root and
            // the document is stored; a document without a root yields null.
            if (xDocument.Root != null && xSection == null)
            {
                xSection = new XElement("SupplementBalanceSheet");
                xSection.SetAttributeValue("AmountType", amountType.GetDescription());
                xDocument.Root.Add(xSection);
                FilesManager.SetSupplementBalanceData(xDocument);
            }
            return xSection;
        }

        private static void SaveInFile(GaapElement gaapElement)
        {
            var xDocument = FilesManager.GetSupplementBalanceData();
            var xSection = GetSection(xDocument);
            if (xSection != null)
            {
                // The existing entry for the element id is removed first, so the section keeps a
                // single entry for it, rebuilt from the current values.
                var xTaxonomyElement = xSection.Descendants("Taxonomy").FirstOrDefault(e => e.GetAttributeValue("Id") == SupplementBalanceContentId);
                if (xTaxonomyElement != null)
                {
                    xTaxonomyElement.Remove();
                }

                xTaxonomyElement = new XElement("Taxonomy");
                xTaxonomyElement.SetAttributeValue("Id", SupplementBalanceContentId);
                xTaxonomyElement.Add(new XElement("Value", gaapElement.Text));
                xTaxonomyElement.Add(new XElement("NoteAsText", gaapElement.Value));
                var xNote = new XElement("Note");
                // The footnote is wrapped in CDATA, so markup in it, such as the body tags read
                // back by GetFootnoteAsText, is written unescaped as character data.
                xNote.Add(new XCData(gaapElement.Footnote));
                xTaxonomyElement.Add(xNote);
                xSection.Add(xTaxonomyElement);
            }

            // The document is stored even when no section could be obtained.
            FilesManager.SetSupplementBalanceData(xDocument);
        }
    }
}
