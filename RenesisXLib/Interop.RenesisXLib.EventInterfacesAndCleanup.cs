// Own code: the parts of this interop assembly that its other files use and none declares (the event interfaces, the
// coclass interface, the event provider's clean-up).
namespace RenesisXLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The control's event (dispatch) interface; the product handles none of its events.
    /// </summary>
    [ComImport, Guid("29e558f9-2f73-44e3-a005-2046c65502e1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000)]
    public interface _IRenesisCtrlEvents
    {
    }

    [ComVisible(false), TypeLibType((short) 0x10)]
    public interface _IRenesisCtrlEvents_Event
    {
    }

    [ComImport, Guid("a899f13f-b8d8-43c7-9ab0-697265ea4001"), CoClass(typeof(RenesisCtrlClass))]
    public interface RenesisCtrl : IRenesisCtrl, _IRenesisCtrlEvents_Event
    {
    }

    internal sealed partial class _IRenesisCtrlEvents_EventProvider
    {
        ~_IRenesisCtrlEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Disconnects the sinks that were advised at the connection point.
        /// </summary>
        private void Cleanup()
        {
            if (m_ConnectionPoint == null)
            {
                return;
            }
            foreach (_IRenesisCtrlEvents_SinkHelper sink in m_aEventSinkHelpers)
            {
                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
            }
            m_aEventSinkHelpers.Clear();
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
        }
    }
}
