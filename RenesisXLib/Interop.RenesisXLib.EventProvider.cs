/*
 * Wraps a COM connection-point container for event subscription. The constructor only stores the
 * container, Init looks up one connection point by a fixed interface GUID and creates the
 * sink-helper list, and Dispose runs Cleanup.
 */
namespace RenesisXLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices.WindowsRuntime;

    internal sealed partial class _IRenesisCtrlEvents_EventProvider : _IRenesisCtrlEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP;

            Guid g = new Guid(new byte[] { 0xf9, 0x58, 0xe5, 0x29, 0x73, 0x2f, 0xe3, 0x44, 0xa0, 0x05, 0x20, 0x46, 0xc6, 0x55, 0x02, 0xe1 });
            // The connection point found for g is kept in m_ConnectionPoint.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _IRenesisCtrlEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if container lacks IConnectionPointContainer;
            // the other fields stay null until Init runs.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
