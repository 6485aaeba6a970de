using System;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Elster plug-in entry that InterfaceLocator loads: creates the operations on the Elster module.
    /// </summary>
    public interface IElsterAccessCreator : IDisposable
    {
        IElsterExecuteOperation CreateElsterExecuteOperation();
    }
}
