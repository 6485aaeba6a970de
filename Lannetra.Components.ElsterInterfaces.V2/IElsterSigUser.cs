using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// SigUser of a header.
    /// </summary>
    public interface IElsterSigUser
    {
        IList<string> Text { get; }
    }
}
