/*
 * Gives the repositories derived from it one check that decides whether a GAAP element is reported
 * under the current legal form, available sections, accounting type and industries; the callers
 * read those settings from the GCD repository and pass them in.
 */
using EBalanceData.Model;
using EBalanceData.Model.Enums;

namespace EBalanceData.Repositories
{
    public class TaxonomyRepository : BaseRepository
    {
        /// <summary>
        ///     Prüft, ob das GAAP-Element für Rechtsform, Abschnitte, Bilanzierungsart und Branche berichtet wird.
        /// </summary>
        /// <param name="gaapElement">GaapElement</param>
        /// <param name="legalForms">Rechtsform</param>
        /// <param name="availableSectionType">verfügbaren Abschnitt</param>
        /// <param name="accountingType">Bilanzierungsart</param>
        /// <param name="industries">Branchenschlüsseln</param>
        public bool IsReportedElement(GaapElement gaapElement, LegalForms legalForms, SectionType availableSectionType, AccountingType accountingType, Industries industries)
        {
            // The element's legal forms and section type must each share at least one flag with
            // the given ones, and a null element is never reported.
            if (gaapElement == null || (gaapElement.FiscalReference.LegalForms & legalForms) <= 0 || (gaapElement.SectionType & availableSectionType) <= 0)
            {
                return false;
            }

            // A NotPermittedFor of None means no restriction; any other value excludes the element
            // only for that one accounting type.
            if (gaapElement.FiscalReference.NotPermittedFor != AccountingType.None && gaapElement.FiscalReference.NotPermittedFor == accountingType)
            {
                return false;
            }
            // Industry elements need at least one industry flag in common with the selection,
            // while other elements must share none; for example, a non-industry element with
            // Industries 0 always passes this step.
            return ((!gaapElement.FiscalReference.IsIndustry && (gaapElement.FiscalReference.Industries & industries) == 0) ||
                    (gaapElement.FiscalReference.IsIndustry && (gaapElement.FiscalReference.Industries & industries) > 0));
        }
    }
}
