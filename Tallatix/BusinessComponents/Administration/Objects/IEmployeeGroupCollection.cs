using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// The employee groups of a company.
    /// </summary>
    public interface IEmployeeGroupCollection : IBusinessBindingList<IEmployeeGroup>
    {
    }
}
