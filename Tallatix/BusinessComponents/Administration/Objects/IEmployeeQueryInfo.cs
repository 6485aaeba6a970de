/*
 * Read-only employee lookup row: integer id, last name, first name and number.
 */
namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IEmployeeQueryInfo
    {
        int Id { get; }
        string LastName { get; }
        string FirstName { get; }
        string Number { get; }
    }
}
