using System.Runtime.InteropServices;

namespace AxRenesisXLib
{
    /// <summary>
    /// Multicaster für diverse Ereignisauslöser im RenesisCtrl.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal class AxRenesisCtrlEventMulticaster : RenesisXLib._IRenesisCtrlEvents
    {
        // Parent RenesisCtrl for aggregation
        private AxRenesisCtrl parent;

        // Initialize new multicaster
        internal AxRenesisCtrlEventMulticaster(AxRenesisCtrl parent)
        {
            // Keeps the AxRenesisCtrl that owns this multicaster. It is set once, at construction.
            this.parent = parent;
        }
    }
}
