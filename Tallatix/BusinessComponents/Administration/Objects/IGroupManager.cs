/*
 * Exposes the group collection and the employee-to-group link collection, both of them get-only.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IGroupManager : IBusinessObjectManager 
    {

        IGroupCollection GroupList { get; }

        IEmployeeGroupCollection EmployeeGroupList { get; }

    }
}
