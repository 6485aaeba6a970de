using System;
using System.Collections.ObjectModel;
using Tallatix.BusinessComponents.Core.Objects;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Administratives Management (Person Manager, Company Manager, 
    /// Kostenrechnungs-Objekt Manager,  Währungen, ...)
    /// </summary>
    public interface ICompanyManager : IBusinessObjectManager, IDisposable
    {
        /// <summary>
        /// Returns a BindingList so the result can be bound straight to a grid.
        /// </summary>
        BindingList<CompanyShortInfo> GetCompanyShortInfoList(CompanyShortInfoFilter filter);

        /// <summary>
        /// Same as the overload above, but runs against the given session instance.
        /// </summary>
        BindingList<CompanyShortInfo> GetCompanyShortInfoList(CompanyShortInfoFilter filter, ISessionInstance inst);

        bool IsApplicationEnabled(string applicationShortName);

        /// <summary>
        /// Aktiven Mandanten bestimmen
        /// </summary>
        /// <param name="companyId"></param>
        void ActiveCompanyChanged(object companyId);

        /// <summary>
        /// Liefert das aktive Arbeitsobjekt (Mandant).
        /// </summary>
        ICompany ActiveCompany
        {
            get;
            set;
        }

        /// <summary>
        /// Ermöglicht das temporäre Bearbeiten eines anderen Mandanten als ActiveCompany.
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        ICompany OpenAlternateCompany(object companyId);

        ICompanyInfo GetActiveCompanyInfo();

        /// <summary>
        /// Takes the smaller CompanyInfoFilter, which has no per-product flags.
        /// </summary>
        ReadOnlyCollection<ICompanyInfo> LoadCompanyInfoList(CompanyInfoFilter filter);

    }
}
