using Valvavel.Core.Components;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Base contract shared by business objects and collections. It gives the session, the parent
    /// link, the dirty state and the save order for self-referencing objects.
    /// </summary>
    public interface IBusinessCore
    {
        /// <summary>
        /// Returns the ISessionInstance the Core belongs to.
        /// </summary>
        ISessionInstance Instance { get; }

        /// <summary>
        /// Sets the parent on a child object. This property may only be set once. Setting it subsequently will result in an error.
        /// </summary>
        IBusinessCore Parent { get; set; }

        /// <summary>
        /// Returns false if the Core is the root object or isn't a child object in the composite pattern.
        /// </summary>
        bool IsChild { get; }

        /// <summary>
        /// Returns true if the Core is an object wrapping the data.
        /// </summary>
        bool IsObject { get; }

        /// <summary>
        /// Has been IsDirty for a save operation. IsDirty will always be reset to false after a save operation.
        /// Valid for all classes of the library. For changes you should use IsSelfDirty for objects and IsDirty for collections.
        /// </summary>
        bool IsDirty { get; }

        /// <summary>
        /// This flag is used for self referenced child.
        /// </summary>
        bool DeleteAfterParent { get; }

        /// <summary>
        /// This flag is used for self referenced objects.
        /// </summary>
        bool SaveBeforeParent { get; }
    }
}
