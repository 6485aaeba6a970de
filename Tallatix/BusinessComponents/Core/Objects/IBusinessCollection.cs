/*
 * Bindable, saveable and editable list of business objects within the parent/child core.
 */
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IBusinessCollection : IBusinessCore, IBindingList, ISaveable, IEditableObject
    {
        void ForceBeginEdit();

        void UnRemove(IBusinessObject child);
        bool DoesNotOwnChildObjects { get; set; }
    }
}
