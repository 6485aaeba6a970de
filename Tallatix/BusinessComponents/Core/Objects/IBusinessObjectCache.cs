/*
 * Disposable business object cache that can be saved.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IBusinessObjectCache : IDisposable
    {
        void Save();
    }
}
