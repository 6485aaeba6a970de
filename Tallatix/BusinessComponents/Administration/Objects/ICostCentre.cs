using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Interface CostCentre. Manages a business object of type CostCentre.
    /// </summary>
    public interface ICostCentre : IChangeInfo, ISaveable, IUsageInfo
    {

        /// <summary>
        /// Has a setter here, while ICostUnit.Id is read-only.
        /// </summary>
        int Id
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        string ShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Check this before calling IAdministrationManager.DeleteCostCentre.
        /// </summary>
        bool CanDelete();
    }
}
