using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    /// <summary>
    /// The vacation blockers of a group.
    /// </summary>
    public interface IVacationBlockerCollection : IBusinessBindingList<IVacationBlocker>
    {
    }
}
