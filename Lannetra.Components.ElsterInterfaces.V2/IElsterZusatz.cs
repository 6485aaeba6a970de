using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Zusatz of a NutzdatenHeader.
    /// </summary>
    public interface IElsterZusatz
    {
        IList<string> Info { get; }

        IList<string> ElsterInfo { get; }
    }
}
