/*
 * Read-only audit data: who created and last modified an item, and when.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Contains information about change.
    /// </summary>
    public interface IChangeInfo
    {
        string CreatedBy { get; }
        DateTime CreatedOn { get; }
        string ModifiedBy { get; }
        DateTime ModifiedOn { get; }
    }
}
