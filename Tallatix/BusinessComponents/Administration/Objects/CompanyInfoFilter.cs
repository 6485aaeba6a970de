/*
 * Combinable flags that widen company-info queries; Standard and None both equal zero.
 */
using System;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    [Flags]
    public enum CompanyInfoFilter
    {
        None = 0,
        IncludeOtherUsers = 1,
        IncludeNotNormal = 2,
        Standard = None
    }
}
