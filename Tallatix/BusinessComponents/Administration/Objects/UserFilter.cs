/*
 * Whose data a query covers: all users, the current user, or a specific one.
 */
namespace Tallatix.BusinessComponents.Administration.Objects
{
    public enum UserFilter
    {
        All,
        Current,
        Specific
    }
}
