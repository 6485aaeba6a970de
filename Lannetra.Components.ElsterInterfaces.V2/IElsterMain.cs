using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Root of an Elster document (stored or returned XML).
    /// </summary>
    public interface IElsterMain
    {
        IElsterTransferHeader TransferHeader { get; }

        IList<IElsterNutzdatenBlock> NutzdatenBlockList { get; }
    }
}
