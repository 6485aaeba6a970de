/*
 * Business object usable with data binding, error display, edit transactions, saving, deletion and
 * disposal.
 */
using System;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IEditableBusinessObject : IBusinessObject, IDataErrorInfo, INotifyPropertyChanged, IEditableObject, ISaveable, IDisposable
    {
        object GetOriginalProperty(string propertyName);
        object ReloadChild(string propertyName);
    }
}
