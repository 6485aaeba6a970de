/*
 * Bindable list that maps display objects to integer ids and parent objects, building entries
 * through a GetDisplayValue callback.
 */
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface ITabelBusinessObjectCollection : IBindingList
    {
        bool ContainsDisplayObj(object displayObj);
        object GetDisplayObj(int displayId);
        int GetId(object displayObj);

        void Add(object displayObj, object parentObj, int imageId, int selectedImageId,
                 GetDisplayValue getDisplayValue);

        /// <summary>
        /// Like Add, but places the new entry after afterObj.
        /// </summary>
        void InsertAfter(object displayObj, object parentObj,
                         object afterObj, int imageId, int selectedImageId,
                         GetDisplayValue getDisplayValue);
    }
}
