/*
 * Declares the COM event sink of the selector control as an IDispatch-only interface, covering
 * selection changing and changed, grouping changes and header visibility changes.
 */
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [Guid("9FCD91F6-5F00-446F-BA1B-0743DEEB7CD8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISelectorControlEvents40
    {
        #region Events

        /// <summary>
        /// Because the interface is IDispatch-only, COM clients bind by these DispId values, so
        /// each number must stay paired with its member; the ref flag lets a handler write a value
        /// back to the raiser.
        /// </summary>
        [DispId(1)]
        void SelectionChangingEvent(int index, ref bool cancelEvent);

        [DispId(2)]
        void SelectionChangedEvent(int index);
        
        [DispId(3)]
        void GroupedChangedEvent(bool isGroupped);

        [DispId(4)]
        void HeaderVisibleChangedEvent(bool isHeaderVisible);
        #endregion
    }
}
