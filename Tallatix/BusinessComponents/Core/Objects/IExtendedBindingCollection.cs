/*
 * Extends the standard binding list contract with a RemovingItem event that carries
 * RemovingItemEventArgs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IExtendedBindingCollection : IBindingList, IList, ICollection, IEnumerable
    {
        event EventHandler<RemovingItemEventArgs> RemovingItem;
    }
}
