/*
 * Holds one company's summary row as public, mutable fields with no logic of their own: identity
 * and status, database versions, payroll check flags, tax contact details, and workflow sync dates
 * and running numbers. Id is typed object, so readers must cast it back to whatever type was
 * stored in it. Status is a CompanyStatus, so an instance whose Status was never set reads Normal,
 * which is zero.
 */
using System;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public class CompanyShortInfo
    {
        public object Id;
        public string Name;
        public string Owner;
        public CompanyStatus Status;
        public string DBVersion;
        public string NewDBVersion;
        public string Path;
        public string GlobalId;
        public bool IsOwnCompany;
        public string CustomerNumber;

        public int PayrollDatacheckDone;
        public bool PayrollHasErrors;
        public bool PayrollSVMeldungen;
        public bool PayrollBNMeldungen;
        public Boolean IsPayrollTestCompany;

        #region Sammelliste
        public bool InsuranceFusionsCheckDone;
        #endregion

        #region Steuer
        public string Telephone;
        public string Fax;
        public string Email;
        public string TaxNumber;
        public string TaxOfficeName;
        public string DocumentPath;
        #endregion

        #region KOALA SS2012
        //Daten für Datei-Abgleich aus Workflow: Status-Änderungsdatum
        public DateTime StatusYellowDate;
        /// <summary>
        /// Date fields that are never assigned read DateTime.MinValue, because DateTime is a
        /// non-nullable value type.
        /// </summary>
        public DateTime StatusRedDate;
        public String KoalaGlobalId;
        public int RunningNumber;
        public Boolean KoalaImported;
        public Boolean KoalaExported;

        /// <summary>
        /// The Has flags are plain fields, and nothing in this class ties them to the include bits
        /// of CompanyShortInfoFilter.
        /// </summary>
        public bool HasAccounting;
        public bool HasPayroll;
        public bool HasAbsentTimes;
        public bool HasTravelCosts;
        public bool HasTaxReturn;
        public bool HasErp;
        public int ExportRunningNumber;
        public int ImportRunningNumber;

        public string LogeGuid;
        #endregion
    }
}
