using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace PLZLib {
    // This EventProvider calls methods of the _DPLZEvents_Event
    // interface to handle events.
    internal sealed partial class _DPLZEvents_EventProvider :
        _DPLZEvents_Event, IDisposable {
        // The WeakReference of the source object wants to listen
        // events on.  This variable is also used to track the
        // lifetime of the source object.
        private WeakReference m_wkConnectionPointContainer;

        // Objects contain all event handling delegates and event cookies.
        private ArrayList m_aEventSinkHelpers;

        // Used for the IConnectionPoint interface that handles
        // the communication between connection point and client.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // The private method that retrieves the connection point.
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp_ConnectionPoint = null;
            // Identifies the event interface whose connection point is requested.
            Guid tmp_guid = new Guid(
                new byte[] { 0x78, 0x6D, 0xAA, 0x7, 0x86, 0x16, 0xEE, 0x44, 0xAC, 0x4A, 0x75, 0x4D, 0x68, 0x61, 0xE6, 0xAD });

            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmp_guid, out tmp_ConnectionPoint);
            m_ConnectionPoint = tmp_ConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        // Implementation of the PlzDialogButtonPressed event.
        public void add_PlzDialogButtonPressed(_DPLZEvents_PlzDialogButtonPressedEventHandler handler) {
            lock(this) {
                // The connection point is fetched lazily and again after it has been released.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DPLZEvents_SinkHelper _DPLZEvents_SinkHelper = new _DPLZEvents_SinkHelper();
                Int32 cookie = 0;

                // Each add gets its own sink and cookie, so a handler added twice is advised twice
                // and needs two removes.
                m_ConnectionPoint.Advise(_DPLZEvents_SinkHelper, out cookie);
                _DPLZEvents_SinkHelper.m_dwCookie = cookie;
                _DPLZEvents_SinkHelper.m_PlzDialogButtonPressedDelegate = handler;
                m_aEventSinkHelpers.Add(_DPLZEvents_SinkHelper);
            }
        }

        public void remove_PlzDialogButtonPressed(_DPLZEvents_PlzDialogButtonPressedEventHandler handler) {
            lock(this) {
                // The list is null before the first add and after the last remove, so removing
                // then does nothing.
                if (m_aEventSinkHelpers == null) {
                    return;
                }
                int intIndex = m_aEventSinkHelpers.Count;
                for (int i = 0; i < intIndex; i++) {
                    _DPLZEvents_SinkHelper _DPLZEvents_SinkHelper = (_DPLZEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (_DPLZEvents_SinkHelper.m_PlzDialogButtonPressedDelegate != null && _DPLZEvents_SinkHelper.m_PlzDialogButtonPressedDelegate.Equals(handler) == true) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(_DPLZEvents_SinkHelper.m_dwCookie);
                        // intIndex is the count before RemoveAt, so 1 means the last sink just
                        // went. Nulling both fields makes the next add run Init again.
                        if (intIndex == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Only the first matching sink is removed per call.
                        break;
                    }
                }
            }
        }

        // The constructor.
        public _DPLZEvents_EventProvider(Object ConnectionPointContainer) {
            // A weak reference keeps this provider from holding the source object alive.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }

        // The implementation of the IDisposable::Dispose
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
