using System;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// A sending: a block is started, the cases are added, Commit sends them and returns the sending's id.
    /// </summary>
    public interface IElsterSending
    {
        void StartBlock(IClientInfo clientInfo);

        void AddCase(IElsterCase elsterCase);

        Guid Commit(bool sendViaElsterExe);
    }
}
