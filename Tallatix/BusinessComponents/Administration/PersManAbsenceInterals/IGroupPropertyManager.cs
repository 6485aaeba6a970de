/*
 * Looks up the IGroupProperties belonging to an IGroup; lObjects is an alias for the
 * administration objects namespace.
 */
using Tallatix.BusinessComponents.Core.Objects;
using lObjects = Tallatix.BusinessComponents.Administration.Objects;

namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    public interface IGroupPropertyManager : IBusinessObjectManager
    {
        IGroupProperties GetGroupProperties(lObjects.IGroup group);
    }
}
