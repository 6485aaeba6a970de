using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// A Nutzdatenblock that a sending is filled through.
    /// </summary>
    public interface INutzdatenBlock
    {
        void AddNutzdatenItem(INutzdatenItem nutzdatenItem);

        IList<INutzdatenItem> NutzdatenItemList { get; }
    }
}
