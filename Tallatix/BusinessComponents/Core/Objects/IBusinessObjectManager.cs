namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Interface for all BusinessObjectManager.
    /// </summary>
    public interface IBusinessObjectManager
    {
        /// <summary>
        /// Managers are reached through ISessionInstance.GetManager. Instance links a manager back
        /// to its session.
        /// </summary>
        string Name { get; set; }
        ISessionInstance Instance { get; set; }
    }
}
