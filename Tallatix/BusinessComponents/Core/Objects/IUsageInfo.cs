using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// interface for write access to usage inforamtion.
    /// </summary>
    public interface IUsageInfo
    {
        /// <summary>
        /// Usage state of the entity: whether it is active, since when it has been inactive, and
        /// whether it is in use.
        /// </summary>
        bool Active { get; set; }

        DateTime InactiveSince { get; set; }

        bool IsUsed { get; set; }
    }
}
