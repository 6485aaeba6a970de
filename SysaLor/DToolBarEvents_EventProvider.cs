/*
 * Turns .NET event subscriptions into COM connection-point advisories on a toolbar object. The
 * first add call looks up the DToolBarEvents connection point on the container. Every add creates
 * its own sink, advises it and records the returned cookie. Remove calls unadvise the first sink
 * holding an equal delegate. When the last sink goes, the connection point is released and the
 * state is reset, so a later add starts over from Init. All four accessors lock on this instance
 * and share the same list and connection point.
 */
#pragma warning disable 1591

namespace SysaLor
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class DToolBarEvents_EventProvider : SysaLor.DToolBarEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Holds the container weakly, so this provider does not keep the toolbar object alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per subscription of either event kind. It stays null until the first add
        /// and is reset to null after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet initialised or fully released, and the add methods test it to decide
        /// whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point and creates a new empty sink list. If the weak target has
        /// been collected, Target is null and the call throws before any field changes.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The same IID as the Guid attribute on DToolBarEvents, built from its numeric parts.
            Guid IID_IDToolBarEvents = new Guid(0x4E03ABA1, 0xA22D, 0x4741, 0xA9, 0x59, 0x27, 0x44, 0x92, 0x04, 0x9E, 0xEC);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
                ref IID_IDToolBarEvents, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises a separate sink, so adding the same handler twice gives two sinks with
        /// two cookies, and the handler fires twice per event.
        /// </summary>
        public void add_OnCommand(SysaLor.DToolBarEvents_OnCommandEventHandler handler)
        {
            lock (this)
            {
                // Covers the first subscription and any subscription made after the last one was
                // removed.
                if ((null == m_ConnectionPoint))
                {
                    Init();
                }
                SysaLor.DToolBarEvents_SinkHelper eventSink = new SysaLor.DToolBarEvents_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is stored on the sink because Unadvise needs it later. If
                // Advise throws, nothing is added to the list.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnCommandDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first sink whose OnCommand delegate equals the
        /// handler. If nothing matches, or nothing was ever added, this does nothing.
        /// </summary>
        public void remove_OnCommand(SysaLor.DToolBarEvents_OnCommandEventHandler handler)
        {
            lock (this)
            {
                if ((null != m_aEventSinkHelpers))
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        SysaLor.DToolBarEvents_SinkHelper eventSink = (SysaLor.DToolBarEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Sinks created for OnUpdateCommand have a null OnCommand delegate, so
                        // they are skipped here.
                        if (((null != (System.Delegate)eventSink.m_OnCommandDelegate) 
                                    && eventSink.m_OnCommandDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // count was read before RemoveAt, so a value of 1 means the list is
                            // now empty. Sinks of both event kinds share this list, so the
                            // connection point is released only when the last sink of either kind
                            // goes. For example, with one OnCommand sink and one OnUpdateCommand
                            // sink, removing the OnCommand sink leaves count at 2 and keeps the
                            // connection point.
                            if ((count <= 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_OnUpdateCommand(SysaLor.DToolBarEvents_OnUpdateCommandEventHandler handler)
        {
            lock (this)
            {
                if ((null == m_ConnectionPoint))
                {
                    Init();
                }
                SysaLor.DToolBarEvents_SinkHelper eventSink = new SysaLor.DToolBarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnUpdateCommandDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }

        public void remove_OnUpdateCommand(SysaLor.DToolBarEvents_OnUpdateCommandEventHandler handler)
        {
            lock (this)
            {
                if ((null != m_aEventSinkHelpers))
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        SysaLor.DToolBarEvents_SinkHelper eventSink = (SysaLor.DToolBarEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (((null != (System.Delegate)eventSink.m_OnUpdateCommandDelegate) 
                                    && eventSink.m_OnUpdateCommandDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if ((count <= 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws at construction if the container does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public DToolBarEvents_EventProvider(object container)
        {
	        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Runs the instance's Finalize method, found by reflection, and then suppresses the
        /// finalizer so that the cleanup does not run a second time from the garbage collector.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
