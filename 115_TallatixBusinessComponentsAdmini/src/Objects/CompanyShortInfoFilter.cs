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
        Standard = IncludeAccounting | IncludePayroll | IncludeAbsentTimes | IncludeTravelCosts | IncludeTaxReturn | IncludeErp
    }
}
