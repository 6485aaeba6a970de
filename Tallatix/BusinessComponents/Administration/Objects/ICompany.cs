/*
 * Editable company record: id, two name lines, address, tax details and group lists. Only Name,
 * Name2 and Address can be assigned; Id, TaxInfo and both group collections are get-only.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ICompany : IEditableBusinessObject
    {

        object Id { get; }

        string Name
        {
            get;
            set;
        }

        string Name2
        {
            get;
            set;
        }

        IAddress Address
        {
            get;
            set;
        }

        ITaxInfo TaxInfo { get; }

        IGroupCollection GroupList { get; }

        IEmployeeGroupCollection EmployeeGroupList { get; }

    }
}
