/*
 * Editable link between one employee and one group by integer ids, plus an IsBaseGroup flag.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
	public interface IEmployeeGroup : IEditableBusinessObject
	{

        object Id { get; }

		int EmployeeId
		{
			get;
			set;
		}

		int GroupId
		{
			get;
			set;
		}

		bool IsBaseGroup
		{
			get;
			set;
		}
	}
}
