using System;
  
namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Standard includes all six products but neither other users' companies, non-normal ones, nor
    /// exclusion of the own company; add those bits explicitly.
    /// </summary>
    [Flags]
    public enum CompanyShortInfoFilter
    {
        None = 0,
        IncludeOtherUsers = 1,
        IncludeNotNormal = 2,
        IncludeAccounting = 4,
        IncludePayroll = 8,
        IncludeAbsentTimes = 16,
        IncludeTravelCosts = 32,
        IncludeTaxReturn = 64,
        IncludeErp = 128,
        ExcludeOwnCompany = 256,
        Standard = IncludeAccounting | IncludePayroll | IncludeAbsentTimes | IncludeTravelCosts | IncludeTaxReturn | IncludeErp,
        /// <summary>Companies of all users.</summary>
        AllCompanies = IncludeOtherUsers,
        /// <summary>Blocked companies too.</summary>
        InclusiveBlockedCompanies = IncludeNotNormal,
        /// <summary>Not the own company.</summary>
        OnlyTallatixItPayment = ExcludeOwnCompany,
        /// <summary>Companies with accounting.</summary>
        OnlyFK = IncludeAccounting,
        /// <summary>Companies with payroll.</summary>
        OnlyLG = IncludePayroll,
        /// <summary>Companies with absent times.</summary>
        OnlyABS = IncludeAbsentTimes,
        /// <summary>Companies with travel costs.</summary>
        OnlyRK = IncludeTravelCosts,
        /// <summary>Companies with tax returns.</summary>
        OnlyST = IncludeTaxReturn,
        /// <summary>Companies with ERP.</summary>
        OnlyERP = IncludeErp
    }
}
