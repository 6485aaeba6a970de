/*
 * User identity with rights checks; FastSwitch takes a new id and name for the user.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Interface for user information.
    /// </summary>
    public interface IUser
    {
        string Name { get; }
        int Id { get; }
        void FastSwitch(int id, string name);
        bool IsAllowed(int rightId);
        bool IsSupervisor();
        ISessionInstance Instance { get; }
    }
}
