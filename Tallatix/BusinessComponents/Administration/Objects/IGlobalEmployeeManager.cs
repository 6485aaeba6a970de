/*
 * Declares employee queries. GetGroupQueryInfoList returns bare group ids for a user filter, the
 * two query-info overloads return id and name rows, and GetEmployeeShortInfoList returns a
 * BindingList of full GlobalEmployeeShortInfo rows for data binding.
 */
using System;
using System.Collections.Generic;
using Tallatix.BusinessComponents.Core.Objects;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Person Manager
    /// </summary>
    public interface IGlobalEmployeeManager : IBusinessObjectManager
    {

        IList<Int32> GetGroupQueryInfoList(UserFilter userFilter, int userId);

        IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(EmployeeFilter employeeFilter);

        IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(UserFilter userFilter, Int32 userId, EmployeeFilter employeeFilter);

        BindingList<GlobalEmployeeShortInfo> GetEmployeeShortInfoList(EmployeeFilter filter);

    }
}
