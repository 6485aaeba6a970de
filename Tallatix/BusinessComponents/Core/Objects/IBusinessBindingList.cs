using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Typed binding list of business objects. The constraint requires every item to be saveable as
    /// well as a business object.
    /// </summary>
    public interface IBusinessBindingList<C> : IBusinessCollection
    where C : IBusinessObject, ISaveable
    {
        #region IBusinessBindingList Methods

        /// <summary>
        /// Creates a new item through the list, for example when a grid adds a row, and returns it
        /// typed.
        /// </summary>
        C AddNew();

        /// <summary>
        /// Read-only typed indexer. Items are added through AddNew, not through this setter.
        /// </summary>
        C this[int index] { get; }

        #endregion

        #region AllowSort Property

        /// <summary>
        /// AllowSort disables sorting. Zap sets this property to false if it is not the result of a databound query.
        /// </summary>
        bool AllowSort { get; set; }

        /// <summary>
        /// Sorts the items in this BindingList.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="direction"></param>
        /// <remarks><see cref="SortsBindingList.Sort" /></remarks>
        void Sort(string propertyName, ListSortDirection direction);

        #endregion
    }
}
