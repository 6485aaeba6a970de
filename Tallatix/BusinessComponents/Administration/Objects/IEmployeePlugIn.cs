using System.Collections.Generic;
using System.Windows.Forms;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Plug-In-Schnittstelle für Zusatzanwendungen, die die Schnittstelle des
    /// Hauptem PersMan um zusatzliche Daten erweitern möchten.
    /// </summary>
    public interface IEmployeePlugIn
    {
        #region Iformation about the Plug-In
        /// <summary>
        /// Marktsegment zu dem das PlugIn gehört
        /// </summary>
        ProductLine ProductLine { get;}

        /// <summary>
        /// Implementierende Anwendung
        /// </summary>
        Product Product { get;}
        #endregion

        #region
        /// <summary>
        /// Liste von Eigenschaften eines Mitarbeiters aus Sicht der 
        /// implementierenden Anwendung.
        /// </summary>
        IList<ShortInfoProperty> ShortInfoPropertyList { get;}

        /// <summary>
        /// Liste von ShortInfo-Daten für alle Mitarbeiter.
        /// </summary>
        IList<IEmployeeShortInfo> EmployeeShortInfoList { get;}

        /// <summary>
        /// Rebuilds EmployeeShortInfoList for all employees; the two methods below touch only one
        /// entry.
        /// </summary>
        void RenewEmployeeShortInfoList();

        void RenewEmployeeShortInfo(int employeeId);

        /// <summary>
        /// Adds a row for a newly created employee, unlike RenewEmployeeShortInfo, which refreshes
        /// an existing one.
        /// </summary>
        void AddEmployeeShortInfo(int newEmployeeId);


        #endregion

        #region methods called on employee delete
        /// <summary>
        /// Die implementierende Anwendung soll prüfen ob der Mitarbeiter gelöscht werden kann.
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        bool CanDeleteEmployee(int employeeId, out string reason);

        /// <summary>
        /// Die implementierende Anwendung soll den Mitarbeiter löschen.
        /// </summary>
        /// <param name="employeeId"></param>
        void DeleteEmployee(int employeeId);
        #endregion


    }
}
