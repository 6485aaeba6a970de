/*
 * Selects all employees or only current ones; All is zero, the default.
 */
namespace Tallatix.BusinessComponents.Administration.Objects
{
    public enum EmployeeFilter
    {
        All,
        Current
    }
}
