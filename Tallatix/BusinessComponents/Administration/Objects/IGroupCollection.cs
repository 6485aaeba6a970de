using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// The groups of a company.
    /// </summary>
    public interface IGroupCollection : IBusinessBindingList<IGroup>
    {
    }
}
