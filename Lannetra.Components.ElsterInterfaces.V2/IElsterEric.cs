using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Eric element of the Erstellung.
    /// </summary>
    public interface IElsterEric
    {
        IList<string> Text { get; }
    }
}
