/*
 * Adapts COM connection-point events to .NET add and remove handler methods for two event
 * interfaces. Each provider keeps only a weak reference to the COM object passed to its
 * constructor. On the first handler added, it asks that object for one connection point,
 * identified by a fixed GUID. Every added handler gets its own sink helper, advised separately so
 * it has its own cookie, and kept in a list shared by all events of that provider. Removing the
 * last listed helper unadvises it, releases the connection point and clears both fields, so a
 * later add starts over through Init.
 */
namespace garrilor
{

    internal sealed partial class _DLxBLZEvents_EventProvider : _DLxBLZEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak so the provider does not keep the COM container alive; with trackResurrection
        /// false, Target becomes null once the container is collected.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Holds every advised sink helper for both events of this provider. It is null before the
        /// first add and again after the last matching remove, the same times the connection point
        /// is null.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add calls Init; remove uses it to unadvise cookies and releases it
        /// when the list would become empty.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from an add method, under the lock, while the connection point is null. It
        /// looks up the connection point for the GUID built from the byte array, then starts a
        /// fresh, empty helper list. If the container has been collected, Target is null and the
        /// FindConnectionPoint call throws, leaving both fields unchanged.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 31, 82, 128, 84, 235, 78, 211, 17, 178, 140, 0, 160, 36, 168, 19, 30 });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink helper, even for a handler already added, so adding the
        /// same handler twice makes two subscriptions that need two removes. The cookie from Advise
        /// is stored on the helper so remove can pass it back to Unadvise. If Advise throws, the
        /// helper never reaches the list.
        /// </summary>
        public void add_Click(_DLxBLZEvents_ClickEventHandler handler)
        {
            // Monitor works here because _DLxBLZEvents_EventProvider isn't a public type. 
            // If it was a public type then we would have to do a lock on the connection point, 
            // which may cause another thread contention with user code.
            bool lockTaken = false;
            try
            {
                // The ref overload sets lockTaken only once the lock is held, so the finally block
                // exits only a lock that was actually entered.
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point means nothing is subscribed, either never yet or since
                // the last remove released it.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DLxBLZEvents_SinkHelper sinkHelper = new _DLxBLZEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Scans the shared list in order and removes only the first helper whose Click delegate
        /// equals handler. Helpers made by add_AfterModified have a null Click delegate and are
        /// skipped. A handler that is not found, or a null handler, leaves everything unchanged.
        /// Delegate equality compares target and method, so a separately created delegate for the
        /// same method and target matches.
        /// </summary>
        public void remove_Click(_DLxBLZEvents_ClickEventHandler handler)
        {
            // Monitor works here because _DLxBLZEvents_EventProvider isn't a public type. 
            // If it was a public type then we would have to do a lock on the connection point, 
            // which may cause another thread contention with user code.
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null when nothing is subscribed, in which case remove does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _DLxBLZEvents_SinkHelper sinkHelper = ((_DLxBLZEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_ClickDelegate != null) 
                                        && sinkHelper.m_ClickDelegate.Equals(handler)))
                            {
                                // The loop breaks right after this removal, so index never runs
                                // past the shortened list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count still holds the size before RemoveAt, so count > 1 means
                                // other helpers of either event remain and still need the
                                // connection point. Example: with one Click and one AfterModified
                                // helper, count is 2, and removing the Click helper keeps the
                                // connection point.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // This helper was the only one left, so the connection point is
                                // released and both fields cleared; the next add will call Init
                                // again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Works as add_Click but stores the handler in the AfterModified slot, putting its helper
        /// in the same list and on the same connection point that Click uses.
        /// </summary>
        public void add_AfterModified(_DLxBLZEvents_AfterModifiedEventHandler handler)
        {
            // Monitor works here because _DLxBLZEvents_EventProvider isn't a public type. 
            // If it was a public type then we would have to do a lock on the connection point, 
            // which may cause another thread contention with user code.
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DLxBLZEvents_SinkHelper sinkHelper = new _DLxBLZEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_AfterModifiedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Mirrors remove_Click for AfterModified, skipping helpers whose AfterModified delegate is
        /// null, such as those added by add_Click. The connection point survives while any Click
        /// helper remains.
        /// </summary>
        public void remove_AfterModified(_DLxBLZEvents_AfterModifiedEventHandler handler)
        {
            // Monitor works here because _DLxBLZEvents_EventProvider isn't a public type. 
            // If it was a public type then we would have to do a lock on the connection point, 
            // which may cause another thread contention with user code.
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _DLxBLZEvents_SinkHelper sinkHelper = ((_DLxBLZEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_AfterModifiedDelegate != null) 
                                        && sinkHelper.m_AfterModifiedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when container does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first add.
        /// </summary>
        public _DLxBLZEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Finds a nonpublic instance Finalize method on the runtime type by reflection and invokes
        /// it. It then suppresses finalization so the finalizer queue does not run that method a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _DLxIBANBICGeneratorEvents_EventProvider : _DLxIBANBICGeneratorEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Only Init reads this reference, so a collected container goes unnoticed until the next
        /// add needs a connection point.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;

        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same steps as the other provider's Init, but with the GUID for this event interface. It
        /// runs only under the lock, while the connection point is null.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            global::System.Guid tmp_guid = new global::System.Guid(new byte[] { 132, 39, 13, 155, 137, 10, 65, 70, 185, 181, 123, 189, 172, 150, 23, 134 });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// This provider has one event, so every helper in the list carries a DataGenerated
        /// delegate. Each call makes a new helper and cookie, duplicates included, and stores the
        /// cookie before listing the helper.
        /// </summary>
        public void add_DataGenerated(_DLxIBANBICGeneratorEvents_DataGeneratedEventHandler handler)
        {
            // Monitor works here because _DLxIBANBICGeneratorEvents_EventProvider isn't a public type. 
            // If it was a public type then we would have to do a lock on the connection point, 
            // which may cause another thread contention with user code.
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DLxIBANBICGeneratorEvents_SinkHelper sinkHelper = new _DLxIBANBICGeneratorEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DataGeneratedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose delegate equals handler and unadvises its cookie. Because
        /// all helpers belong to this event, count &gt; 1 just means other DataGenerated handlers
        /// remain. With count 1, the match was the last one, and the connection point is released.
        /// </summary>
        public void remove_DataGenerated(_DLxIBANBICGeneratorEvents_DataGeneratedEventHandler handler)
        {
            // Monitor works here because _DLxIBANBICGeneratorEvents_EventProvider isn't a public type. 
            // If it was a public type then we would have to do a lock on the connection point, 
            // which may cause another thread contention with user code.
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _DLxIBANBICGeneratorEvents_SinkHelper sinkHelper = ((_DLxIBANBICGeneratorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_DataGeneratedDelegate != null) 
                                        && sinkHelper.m_DataGeneratedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Clearing both fields returns the provider to its unsubscribed
                                // state, which the null check in add_DataGenerated relies on to
                                // call Init again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Casting here fails fast with InvalidCastException for a container without connection
        /// points; the lookup itself waits for the first add.
        /// </summary>
        public _DLxIBANBICGeneratorEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Invokes a nonpublic Finalize found by reflection, then suppresses finalization so it is
        /// not run again later.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
