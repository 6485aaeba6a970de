using System;
using System.Collections.Generic;

namespace Lannetra.Components.Protocol.Persistance
{
    /// <summary>
    /// Where protocol entries are kept (database or CSV file).
    /// </summary>
    public interface IProtocollPersister : IDisposable
    {
        void Add(ProtocolEntry newEntry);

        IEnumerable<ProtocolEntry> LoadAllEntries();
    }
}
