using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Interface CostUnit. Manages a business object of type CostUnit.
    /// </summary>
    public interface ICostUnit : IChangeInfo, ISaveable, IUsageInfo
    {

        /// <summary>
        /// Read-only, unlike ICostCentre.Id.
        /// </summary>
        int Id
        {
            get;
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
    }
}
