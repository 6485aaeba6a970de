using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Zusatz of the TransferHeader.
    /// </summary>
    public interface IElsterTransferHeaderZusatz
    {
        IList<string> Info { get; }

        IList<string> ElsterInfo { get; }
    }
}
