using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// A Nutzdatenblock as read from an Elster document.
    /// </summary>
    public interface IElsterNutzdatenBlock
    {
        IElsterNutzdatenHeader NutzdatenHeader { get; }

        IList<INutzdatenItem> NutzdatenItemList { get; }
    }
}
