/*
 * Holds the active company for a session and answers queries about which companies a user may see,
 * leaving the loading of company data to derived classes. Both public overloads of
 * GetCompanyShortInfoList funnel into one private routine. That routine loads query rows for all
 * companies or for the session user, then filters them by blocked status and by module flags, and
 * copies each kept row into a CompanyShortInfo. IsApplicationEnabled reuses that routine to find
 * the active company's row. The active company is owned here: it is disposed when it is replaced
 * or when the manager is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Tallatix.BusinessComponents.Administration.Objects.Interfaces;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Base class for the company manager.
    /// </summary>
    public abstract class CompanyManagerBase : BusinessObjectManagerBase, ICompanyManager
    {
        /// <summary>
        /// Owned by this manager; the setter and Dispose(bool) both call Dispose on it, so callers
        /// should not dispose it themselves.
        /// </summary>
        private ICompany _activeCompany;

        /// <summary>
        /// Guards Dispose(bool) so the active company is released at most once per assignment; the
        /// setter clears it again.
        /// </summary>
        private bool _isDisposed;

        #region Public methods

        public abstract void ActiveCompanyChanged(object companyId);
        public abstract ICompany OpenAlternateCompany(object companyId);

        public abstract IAddress GetAddress(ICompany company);

        public abstract ITaxInfo GetTaxInfo(ICompany company);

        public abstract ITaxOffice GetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType);

        public abstract IAddress GetAddress(ITaxOffice taxOffice);

        public abstract ITaxOffice SetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType, ITaxOffice taxOfficeSource);

        public abstract IGroup CreateGroup(IGroupCollection groupCollection);
        public abstract IEmployeeGroup CreateEmployeeGroup(IEmployeeGroupCollection employeeGroupCollection);

        public abstract IGroupCollection GetGroupList(ICompany company);

        public abstract IEmployeeGroupCollection GetEmployeeGroupList(ICompany company);

        public abstract ICompanyInfo GetActiveCompanyInfo();

        public abstract System.Collections.ObjectModel.ReadOnlyCollection<ICompanyInfo> LoadCompanyInfoList(CompanyInfoFilter filter);

        /// <summary>
        /// Gets or sets the active company.
        /// </summary>
        public ICompany ActiveCompany
        {
            get
            {
                return _activeCompany;
            }
            set
            {
                // The previous company is disposed before it is replaced, so assigning a new
                // company ends the old one's lifetime.
                if (_activeCompany != null)
                    _activeCompany.Dispose();

                _activeCompany = value;
                // Clearing the flag lets a later Dispose release the new company even if the
                // manager was disposed before this assignment.
                _isDisposed = false;
            }
        }

        public BindingList<CompanyShortInfo> GetCompanyShortInfoList(CompanyShortInfoFilter filter, ISessionInstance inst)
        {
            return GetCompanyShortInfoListPrivate(filter, inst);
        }

        /// <summary>
        /// Passes a null session, so the private routine falls back to the current SessionInstance.
        /// </summary>
        public BindingList<CompanyShortInfo> GetCompanyShortInfoList(CompanyShortInfoFilter filter)
        {
            return GetCompanyShortInfoListPrivate(filter, null);
        }

        private BindingList<CompanyShortInfo> GetCompanyShortInfoListPrivate(CompanyShortInfoFilter filter, ISessionInstance inst)
        {
            ISessionInstance instance = null;
            // The session is read only when the filter lacks AllCompanies, because only the
            // per-user query needs the user's Id.
            if (inst == null)
            {
                instance = SessionInstance.Instance;
            }
            else
            {
                instance = inst;
            }

            QueryEntityAccessor<CompanyShortInfoQuery> qea = new QueryEntityAccessor<CompanyShortInfoQuery>();
            SqlParameterCollection parameters = new SqlParameterCollection();

            IList<CompanyShortInfoQuery> queryResultList;
            // AllCompanies loads every row with no parameters. Otherwise the ByUser select runs
            // with the session user's Id as its only parameter.
            if ((filter & CompanyShortInfoFilter.AllCompanies) > 0)
            {
                queryResultList = qea.LoadEntities(parameters);
            }
            else
            {
                parameters.Add(new SqlParameter(CompanyShortInfoQuery.Parameters.UserId, instance.User.Id));
                queryResultList = qea.LoadEntities(parameters, CompanyShortInfoQuery.Selects.ByUser);
            }

            // A new list is built on every call. It is empty, not null, when no row passes the
            // filters.
            BindingList<CompanyShortInfo> companyShortInfoList = new BindingList<CompanyShortInfo>();
            bool addCompanyShortInfo;
            foreach (CompanyShortInfoQuery entry in queryResultList)
            {
                // Rows with a nonzero Status are dropped unless InclusiveBlockedCompanies is set.
                // For example, a row with Status 1 and a filter of OnlyLG is skipped before any
                // module check. Inside, OnlyTallatixItPayment also removes rows flagged
                // IsOwnCompany.
                if ((filter & CompanyShortInfoFilter.InclusiveBlockedCompanies) > 0 || entry.Status == 0)
                {
                    // single filtering
                    if ((filter & CompanyShortInfoFilter.OnlyTallatixItPayment) > 0 && entry.IsOwnCompany)
                        continue;

                    // block filtering         
                    addCompanyShortInfo = false;
                    // The module flags are ORed: a row is kept if any requested module flag
                    // matches a module the row has. With filter OnlyLG | OnlyFK, a row with only
                    // HasAccounting is kept through the OnlyFK branch. A filter with no module
                    // flag adds nothing, even if AllCompanies is set.
                    if ((filter & CompanyShortInfoFilter.OnlyABS) > 0 && entry.HasAbsentTimes)
                    {
                        addCompanyShortInfo = true;
                    }
                    else if ((filter & CompanyShortInfoFilter.OnlyFK) > 0 && entry.HasAccounting)
                    {
                        addCompanyShortInfo = true;
                    }
                    else if ((filter & CompanyShortInfoFilter.OnlyERP) > 0 && entry.HasErp)
                    {
                        addCompanyShortInfo = true;
                    }
                    else if ((filter & CompanyShortInfoFilter.OnlyLG) > 0 && entry.HasPayroll)
                    {
                        addCompanyShortInfo = true;
                    }
                    else  if ((filter & CompanyShortInfoFilter.OnlyST) > 0 && entry.HasTaxReturn)
                    {
                        addCompanyShortInfo = true;
                    }
                    else if ((filter & CompanyShortInfoFilter.OnlyRK) > 0 && entry.HasTravelCosts)
                    {
                        addCompanyShortInfo = true;
                    }

                    if (addCompanyShortInfo)
                    {
                        CompanyShortInfo csi = new CompanyShortInfo();

                        csi.Id = entry.Id;
                        csi.Name = entry.Name;
                        csi.Owner = entry.Owner;
                        // The stored numeric status is cast straight to CompanyStatus, so a value
                        // of 0 becomes the enum member with value 0.
                        csi.Status = (CompanyStatus)entry.Status;
                        csi.DBVersion = entry.DBVersion;
                        csi.Path = entry.Path;
                        csi.GlobalId = entry.GlobalId;
                        csi.IsOwnCompany = entry.IsOwnCompany;
                        csi.CustomerNumber = entry.CustomerNumber;
                        csi.PayrollDatacheckDone = entry.PayrollDatacheckDone;
                        csi.PayrollHasErrors = entry.PayrollHasErrors;
                        csi.PayrollSVMeldungen = entry.PayrollSVMeldungen;
                        csi.PayrollBNMeldungen = entry.PayrollBNMeldungen;
                        csi.IsPayrollTestCompany = entry.IsPayrollTestCompany;
                        csi.InsuranceFusionsCheckDone = entry.InsuranceFusionsCheckDone;
                        csi.Telephone = entry.Telephone;
                        csi.Fax = entry.Fax;
                        csi.Email = entry.Email;
                        csi.TaxNumber = entry.TaxNumber;
                        csi.TaxOfficeName = entry.TaxOfficeName;
                        csi.DocumentPath = entry.DocumentPath;
                        csi.StatusYellowDate = entry.StatusYellowDate;
                        csi.StatusRedDate = entry.StatusRedDate;
                        csi.KoalaGlobalId = entry.KoalaGlobalId;
                        csi.RunningNumber = entry.RunningNumber;
                        csi.KoalaImported = entry.KoalaImported;
                        csi.KoalaExported = entry.KoalaExported;

                        csi.HasAccounting = entry.HasAccounting;
                        csi.HasPayroll = entry.HasPayroll;
                        csi.HasAbsentTimes = entry.HasAbsentTimes;
                        csi.HasTravelCosts = entry.HasTravelCosts;
                        csi.HasTaxReturn = entry.HasTaxReturn;
                        csi.HasErp = entry.HasErp;

                        csi.ExportRunningNumber = entry.ExportRunningNumber;
                        csi.ImportRunningNumber = entry.ImportRunningNumber;
                        csi.LogeGuid = entry.LogeGuid;
                        
                        companyShortInfoList.Add(csi);
                    }
                }
            }

            return companyShortInfoList;
        }

        /// <summary>
        /// Matching ignores case because the input is upper-cased with the invariant culture, so
        /// "lg" and "LG" behave the same. Each call reloads the full company list to find the
        /// active company.
        /// </summary>
        public virtual bool IsApplicationEnabled(string applicationShortName)
        {
            if (applicationShortName == null)
            {
                throw new ArgumentNullException("applicationShortName");
            }

            // ActiveCompany must be set before this call, because the lookup reads its Instance.
            CompanyShortInfo csi = GetActiveCompanyShortInfo();
            if (csi == null)
            {
                // Reached when the active company is blocked or has no module flag set, because
                // the lookup filter excludes such rows.
                throw new InvalidOperationException("Could not get the CompanyShortInfo for the active company!");
            }

            if (applicationShortName.ToUpperInvariant() == "LG")
            {
                return csi.HasPayroll;
            }
            else if (applicationShortName.ToUpperInvariant() == "FK")
            {
                return csi.HasErp;
            }
            else if (applicationShortName.ToUpperInvariant() == "BH")
            {
                return csi.HasAccounting;
            }
            else
            {
                throw new ArgumentOutOfRangeException("applicationShortName", "Unknown application short name! Valid values are 'LG', 'FK' and 'BH' (case insensitive)");
            }
        }

        private CompanyShortInfo GetActiveCompanyShortInfo()
        {
            // The filter asks for all companies with every module flag but without
            // InclusiveBlockedCompanies. As a result, only unblocked companies with at least one
            // module can be found, and the own company is not excluded.
            BindingList<CompanyShortInfo> csiList = GetCompanyShortInfoListPrivate(
                CompanyShortInfoFilter.AllCompanies | CompanyShortInfoFilter.OnlyABS | CompanyShortInfoFilter.OnlyERP | CompanyShortInfoFilter.OnlyFK | 
                CompanyShortInfoFilter.OnlyLG | CompanyShortInfoFilter.OnlyRK | 
                CompanyShortInfoFilter.OnlyST, null);

            foreach (CompanyShortInfo csi in csiList)
            {
                // Each row's Id is cast to int and compared with the active company's CompanyId.
                // The first matching row is returned.
                if ((int)csi.Id == this.ActiveCompany.Instance.CompanyId)
                {
                    return csi;
                }
            }

            return null;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Destructor for non managed ressources.
        /// </summary>
        ~CompanyManagerBase()
        {
            // The finalizer passes false, so the managed active company is not touched during
            // finalization.
            Dispose(false);
        }

        /// <summary>
        /// Disposes all non-managed ressources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose, the finalizer is no longer needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Do the actual dispose.
        /// </summary>
        /// <param name="disposing"><c>true</c> if called in the Dispose-Method, <c>false</c> if called from the finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The check makes repeated Dispose calls harmless: the active company is disposed only
            // on the first call after an assignment.
            if (!_isDisposed)
            {
                // Only an explicit Dispose releases the active company; the finalizer path skips
                // it.
                if (disposing)
                {
                    if (_activeCompany != null)
                    {
                        _activeCompany.Dispose();
                    }
                }
            }
            // The flag is set even on the finalizer path, so a later call does nothing.
            _isDisposed = true;
        }
        #endregion
    }
}
