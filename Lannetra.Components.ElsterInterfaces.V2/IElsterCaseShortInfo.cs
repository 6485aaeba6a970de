using System;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Short description of a tax case.
    /// </summary>
    public interface IElsterCaseShortInfo
    {
    }
}
