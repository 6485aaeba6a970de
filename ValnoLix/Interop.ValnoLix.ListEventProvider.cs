/*
 * Lets .NET delegates subscribe to the KontoSelChange, RButtonClick and KontoDblClk events of a
 * COM list object through that object's connection point. The first add call runs Init, which
 * finds the connection point and creates the helper list. Every add then creates a new sink
 * helper, advises it, and stores it with its cookie and handler in the shared list. A remove call
 * unadvises the first helper whose delegate for that event equals the handler; if that helper was
 * the only one left, it also releases the connection point so a later add runs Init again. All
 * three event pairs read and change the same fields while holding the monitor on the provider.
 */
#pragma warning disable 1591

namespace ValnoLix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using IConnectionPoint = System.Runtime.InteropServices.ComTypes.IConnectionPoint;
    using IConnectionPointContainer = System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;
    #region IValreLixListEvents_EventProvider
    internal sealed partial class IValreLixListEvents_EventProvider : IValreLixListEvents_Event, IDisposable
    {
        // Fields
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful add, for any of the three events; null before Init and
        /// again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Null means the connection point was never looked up or has been released; each add
        /// method checks for null to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;

        // Methods
        private void Init()
        {
            // Filled by FindConnectionPoint and then stored in the field.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint MemberConnectionPoint = null;
            // The event interface id comes from a fixed 16-byte array and is passed by reference
            // to FindConnectionPoint on the tracked container.
            var riid = new Guid(new byte[] { 250, 207, 122, 206, 188, 62, 109, 73, 140, 1, 193, 85, 33, 142, 139, 126 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out MemberConnectionPoint);
            this.m_ConnectionPoint = MemberConnectionPoint;
            // Each Init creates a fresh list, so no helper from before a full release is carried
            // over.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call makes its own advise connection, so adding the same handler twice gives two
        /// helpers with separate cookies, and each needs its own remove.
        /// </summary>
        public void add_KontoSelChange(IValreLixListEvents_KontoSelChangeEventHandler handler)
        {
            IValreLixListEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                // The lockTaken flag lets the finally block exit the monitor only if Enter really
                // acquired it.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IValreLixListEvents_SinkHelper();
                cookie = 0;
                // Advise runs before the helper is added to the list, so if it throws, no helper
                // is stored.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because Unadvise in the remove methods needs it
                // to end this single connection.
                helper.m_dwCookie = cookie;
                // Each helper carries exactly one delegate; its fields for the other two events
                // stay null.
                helper.m_KontoSelChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper, in list order, whose KontoSelChange
        /// delegate equals the handler. A handler that was never added is ignored.
        /// </summary>
        public void remove_KontoSelChange(IValreLixListEvents_KontoSelChangeEventHandler
            handler)
        {
            int count;
            int index;
            IValreLixListEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing was ever added or everything was removed, so there is
                // nothing to unadvise.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal. For example, with two helpers,
                    // removing one leaves count at 2, so the loop breaks and keeps the connection
                    // point. With one helper, count is 1, so the connection point is released.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (IValreLixListEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers created for the other events have null here and are skipped,
                            // even if they hold the same handler object.
                            if ((helper.m_KontoSelChangeDelegate != null) && helper.m_KontoSelChangeDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other helpers are still advised on the connection point, so it
                                // must stay alive.
                                if (count > 1)
                                {
                                    break;
                                }
                                // The last helper is gone: release the COM connection point and
                                // null both fields, so the next add looks it up again through
                                // Init.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same advise pattern as add_KontoSelChange, but stores the handler in the RButtonClick
        /// slot of the helper.
        /// </summary>
        public void add_RButtonClick(IValreLixListEvents_RButtonClickEventHandler handler)
        {
            IValreLixListEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IValreLixListEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RButtonClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same search-and-unadvise pattern as remove_KontoSelChange, matching only on the
        /// RButtonClick delegate.
        /// </summary>
        public void remove_RButtonClick(IValreLixListEvents_RButtonClickEventHandler handler)
        {
            int count;
            int index;
            IValreLixListEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (IValreLixListEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_RButtonClickDelegate != null) && helper.m_RButtonClickDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same advise pattern as add_KontoSelChange, but stores the handler in the KontoDblClk
        /// slot of the helper.
        /// </summary>
        public void add_KontoDblClk(IValreLixListEvents_KontoDblClkEventHandler handler)
        {
            IValreLixListEvents_SinkHelper helper;
            int cookie;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new IValreLixListEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KontoDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same search-and-unadvise pattern as remove_KontoSelChange, matching only on the
        /// KontoDblClk delegate.
        /// </summary>
        public void remove_KontoDblClk(IValreLixListEvents_KontoDblClkEventHandler handler)
        {
            int count;
            int index;
            IValreLixListEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (IValreLixListEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_KontoDblClkDelegate != null) && helper.m_KontoDblClkDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        // Constructors
        public IValreLixListEvents_EventProvider(object typedObjectToTrack)
        {
            // The argument is cast to IConnectionPointContainer right away, so an object without
            // that interface fails here. Holding it through a WeakReference with trackResurrection
            // false means the provider does not keep the COM source object alive.
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)typedObjectToTrack, false);
        }
        public void Dispose()
        {
            // Finds a non-public instance method named Finalize through reflection and runs it on
            // this provider, so Dispose does the same cleanup as finalization.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from running the finalizer again after Dispose has
            // already run it.
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion
}

#pragma warning restore 1591
