/*
 * Connects managed handlers to the events a COM object raises through a connection point. The
 * constructor keeps only a weak reference to the object's IConnectionPointContainer. The first
 * add_ call of any event runs Init, which looks up the connection point by a fixed interface
 * identifier and creates one helper list shared by every event. Each add_ call advises one new
 * sink helper, then stores the returned cookie and the handler in the helper's slot for that event
 * before appending it to the list. Each remove_ call finds the earliest helper whose slot for its
 * event equals the handler and unadvises it by its cookie; when that helper was the last one, it
 * also releases the connection point and nulls both fields, so the next add_ starts over. Every
 * add and remove locks the provider instance.
 */
namespace LxHtmlCtl {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Provides access to the DLxHtmlControlEvents_Event interface and
    /// its underlying connection point.
    /// </summary>
    /// <remarks>
    /// You will need to create an instance of this class when you want to
    /// subscribe or unsubscribe to events in the DLxHtmlControlEvents_Event interface that are supported by the underlying COM object.
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    internal sealed partial class DLxHtmlControlEvents_EventProvider 
        : DLxHtmlControlEvents_Event
        , IDisposable {

        /// <summary>
        /// Runs only while m_ConnectionPoint is null: before the first subscription, and again
        /// after the last helper has been removed and the connection point released. Every caller
        /// invokes it while holding the provider lock. It reads the container through the weak
        /// reference, so the object given to the constructor must still be alive when the first
        /// handler of a connect cycle is added.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes. This fixed identifier selects
            // the outgoing interface whose connection point the container is asked for, and every
            // sink helper advised later is offered to that connection point.
            Guid tmpIID = new Guid(new byte[] {
                31, 37, 138, 171, 9, 238, 96, 72, 153, 209, 125, 59, 117, 166, 134, 182
                });

            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            // Storing the connection point is the state that every add_ method tests to decide
            // whether Init must run again.
            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
            // A fresh list is created on each Init, so a list nulled by the last removal is
            // replaced rather than reused. Helpers for all events live in this one list.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_ShowContextMenu(DLxHtmlControlEvents_ShowContextMenuEventHandler h)
        {
            // Subscribes h by giving it its own sink object on the connection point. Nothing
            // checks for an existing subscription, so adding the same handler twice produces two
            // helpers and two advised sinks.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            // Locking this provider keeps the lazy Init, the Advise call and the list update
            // together, so concurrent add and remove calls on the same instance cannot interleave.
            lock(this) {
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise registers the new helper as a sink on the COM object's connection point
                // and returns a cookie that identifies this one connection. If Advise throws, the
                // helper is never recorded and the exception reaches the caller.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                // The cookie is kept with the helper because remove_ShowContextMenu passes it to
                // Unadvise to detach exactly this sink and no other.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ShowContextMenuDelegate = h;
                // Only the ShowContextMenu slot was set on this helper, so the remove methods for
                // every other event pass over it.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_ShowContextMenu(DLxHtmlControlEvents_ShowContextMenuEventHandler h)
        {
            // Unsubscribes h by searching the shared helper list for the first entry whose
            // ShowContextMenu handler equals h, and detaching that single sink.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // The list is null before any subscription and after the last helper has been
                // removed. In both cases there is nothing to detach and the call does nothing.
                if (m_aEventSinkHelpers != null) 
                {
                    // The count is read before any removal. It serves as the loop bound and
                    // decides below whether the helper being removed is the final one.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    // Despite its name, this variable is a position in the list, not a connection
                    // cookie.
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Helpers added for other events never had this slot set by their add
                        // method. A null h never matches, because the null test on the stored
                        // delegate comes first and a delegate's Equals(null) is false.
                        if (    (tmpSinkHelper.m_ShowContextMenuDelegate != null) 
                            &&  (tmpSinkHelper.m_ShowContextMenuDelegate.Equals(h) == true)
                            ) 
                        {
                            // Only the first match is removed, so a handler that was added twice
                            // needs two remove calls before it is fully detached.
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // True only when the list held exactly one helper before this removal.
                            // Example: with one ShowContextMenu helper and one HideUI helper the
                            // count is 2, so removing the ShowContextMenu one keeps the connection
                            // point; a later HideUI removal sees count 1 and releases it.
                            if (tmpAdviseCount <= 1) 
                            {
                                // ReleaseComObject drops the runtime callable wrapper's reference
                                // to the connection point. Nulling both fields returns the
                                // provider to its initial state, so the next add_ call runs Init
                                // and looks the connection point up again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after the first match. The loop bound comes from the original
                            // count, so continuing after RemoveAt would read positions that no
                            // longer exist in the shorter list.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_GetHostInfo(DLxHtmlControlEvents_GetHostInfoEventHandler h)
        {
            // Each call adds one sink for h on the shared connection point, giving one more live
            // connection per call.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // The connection point is looked up only when the first handler of any event
                // arrives, or again after the previous one was released by the last removal.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // The new helper is advised before its handler slot is filled in. The lock keeps
                // remove calls on this provider from seeing it half filled.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // h may be null. Such a helper is still advised and recorded, but no
                // remove_GetHostInfo call can match it, because removal skips null slots.
                tmpSinkHelper.m_GetHostInfoDelegate = h;
                // Recording comes last and only after Advise succeeded, so every helper in the
                // list carries a cookie from a completed Advise.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_GetHostInfo(DLxHtmlControlEvents_GetHostInfoEventHandler h)
        {
            // Detaches the first helper whose GetHostInfo delegate equals h. Helpers for other
            // events share the list but never match here.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // When no subscriptions exist this check skips everything, so removing a handler
                // that was never added has no effect.
                if (m_aEventSinkHelpers != null) 
                {
                    // Captured once; the loop examines positions 0 through count minus 1 and
                    // leaves either on a match or after the last position.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        // The cast holds because every add_ method appends only
                        // DLxHtmlControlEvents_SinkHelper objects to this list.
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Delegate equality compares the target object and the method, so a new
                        // delegate built from the same method on the same instance matches the one
                        // that was passed to add_GetHostInfo.
                        if (    (tmpSinkHelper.m_GetHostInfoDelegate != null) 
                            &&  (tmpSinkHelper.m_GetHostInfoDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvise is given the cookie that Advise returned for this helper,
                            // so only this sink's connection is ended.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: a list holding a single GetHostInfo helper gives count 1,
                            // so after it is removed the connection point is released and both
                            // fields are nulled.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        // Reached only when this position did not match; on a match the loop
                        // leaves through break instead.
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_ShowUI(DLxHtmlControlEvents_ShowUIEventHandler h)
        {
            // Creates a dedicated helper for every subscription rather than sharing one sink among
            // all ShowUI handlers.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            // Serializes with every other add and remove on this provider, because all of them
            // lock the same instance.
            lock(this) {
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                // Only a starting value; the out parameter of Advise overwrites it before it is
                // read.
                tmpCookie = 0;
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                // Stored on the helper so that remove_ShowUI can later unadvise this exact
                // connection.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ShowUIDelegate = h;
                // Appends to the single list shared by every event, so list order is the order in
                // which subscriptions were made.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_ShowUI(DLxHtmlControlEvents_ShowUIEventHandler h)
        {
            // Undoes one add_ShowUI call for h, searching from the oldest subscription forward.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // A null list means the connection point was never set up or has already been
                // released.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        // Each position is read fresh; the list is not changed inside the loop
                        // until a match is handled.
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Example: list [ShowUI h1, HideUI h2, ShowUI h1]. Removing h1 matches
                        // position 0, removes it, unadvises its cookie, sees count 3 and keeps the
                        // connection point, leaving the second h1 subscription in place.
                        if (    (tmpSinkHelper.m_ShowUIDelegate != null) 
                            &&  (tmpSinkHelper.m_ShowUIDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Detaching by cookie makes the connection point drop only this sink;
                            // every other helper advised on it keeps its connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Because the count was taken before RemoveAt, a value of 1 here means
                            // the list is now empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With the list nulled, every remove call of any event returns at
                                // the null check until an add_ call runs Init again.
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_HideUI(DLxHtmlControlEvents_HideUIEventHandler h)
        {
            // Registers h for HideUI by advising a new sink, so the COM object gains one more
            // connection per call.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // The connection point, not the list, is the set-up test; Init sets both, and the
                // last removal nulls both together.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // A failure here propagates out through the lock, leaving the list unchanged while
                // any Init that just ran stays in effect.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills only the HideUI slot of this helper; its other event slots are not
                // assigned by this method.
                tmpSinkHelper.m_HideUIDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_HideUI(DLxHtmlControlEvents_HideUIEventHandler h)
        {
            // Finds and detaches the earliest helper holding h as its HideUI handler; later
            // duplicates of h stay attached.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns without effect when the provider holds no helpers at all.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    // A linear scan over helpers of every event type, so its cost grows with the
                    // total number of subscriptions, not just HideUI ones.
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // A helper without a HideUI handler fails the first test and is passed
                        // over.
                        if (    (tmpSinkHelper.m_HideUIDelegate != null) 
                            &&  (tmpSinkHelper.m_HideUIDelegate.Equals(h) == true)
                            ) 
                        {
                            // The helper leaves the list first; Unadvise then still reads the
                            // cookie stored on it.
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: list [HideUI h] gives count 1; after removal the list is
                            // empty, so the connection point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Leaves at once after one removal, since the saved count no longer
                            // equals the list length.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_UpdateUI(DLxHtmlControlEvents_UpdateUIEventHandler h)
        {
            // Subscribing works the same way for every event; only the helper slot that receives h
            // differs.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs under the lock, so two threads adding their first handlers at the same
                // time cannot both look up the connection point.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // The cookie that Advise returns identifies this one sink connection and is the
                // only way to undo it later.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // h goes into the UpdateUI slot, the only slot that remove_UpdateUI compares.
                tmpSinkHelper.m_UpdateUIDelegate = h;
                // The helper stays in the list so the provider can find its cookie again when h is
                // removed.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_UpdateUI(DLxHtmlControlEvents_UpdateUIEventHandler h)
        {
            // Reverses a single add_UpdateUI for h; calling it for a handler that is not
            // subscribed changes nothing.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Guards against the list being null, which it is until the first add and again
                // after the last removal.
                if (m_aEventSinkHelpers != null) 
                {
                    // Used both as the scan limit and to detect that this removal empties the
                    // list.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Equality rather than reference identity decides the match; for a
                        // multicast delegate the whole invocation list must be equal, so removing
                        // one part of a combined delegate finds nothing.
                        if (    (tmpSinkHelper.m_UpdateUIDelegate != null) 
                            &&  (tmpSinkHelper.m_UpdateUIDelegate.Equals(h) == true)
                            ) 
                        {
                            // RemoveAt shifts every later helper down one position; the break
                            // below ensures the loop never reads past that shift.
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: one UpdateUI helper and one ShowUI helper give count 2, so
                            // removing the UpdateUI one leaves the connection point in place for
                            // the ShowUI helper.
                            if (tmpAdviseCount <= 1) 
                            {
                                // Releases the connection point obtained in Init; the next add_
                                // call of any event repeats the lookup.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_EnableModeless(DLxHtmlControlEvents_EnableModelessEventHandler h)
        {
            // Creates a helper, advises it and records it with h in its EnableModeless slot, all
            // while the provider lock is held.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // After every helper has been removed this is null again, so a later subscription
                // reconnects from scratch through Init.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // The connection point holds the helper as a sink from here until Unadvise is
                // called with the cookie returned now.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                // Cookie first, then handler, then list: the helper is complete before it becomes
                // visible to any remove call.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_EnableModelessDelegate = h;
                // Adding the same handler again creates a separate entry with its own cookie.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_EnableModeless(DLxHtmlControlEvents_EnableModelessEventHandler h)
        {
            // Detaches one EnableModeless subscription for h, choosing the earliest matching entry
            // in the list.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Nothing to do when the provider holds no helpers.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    // Starts the scan at position 0, the oldest helper.
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // A null h can never be removed here, because the comparison is reached
                        // only for a non-null stored delegate and Equals(null) is false.
                        if (    (tmpSinkHelper.m_EnableModelessDelegate != null) 
                            &&  (tmpSinkHelper.m_EnableModelessDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // The cookie stored at subscription time is returned to the connection
                            // point to end this one connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Since the count predates RemoveAt, this test means the removed
                            // helper was the only one left.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Prevents a second removal in the same call, so each call removes at
                            // most one subscription.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDocWindowActivate(DLxHtmlControlEvents_OnDocWindowActivateEventHandler h)
        {
            // Subscribes h to OnDocWindowActivate at the cost of one Advise call on the COM
            // object.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // The first subscription of any event triggers the connection point lookup.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // The helper object itself is passed as the sink, so it is this object the
                // connection point refers to.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the OnDocWindowActivate slot holds h, so this helper is passed over by
                // every other remove method.
                tmpSinkHelper.m_OnDocWindowActivateDelegate = h;
                // The list keeps the helper reachable together with its cookie for later removal.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDocWindowActivate(DLxHtmlControlEvents_OnDocWindowActivateEventHandler h)
        {
            // Removes the first helper whose OnDocWindowActivate delegate equals h and ends its
            // connection.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // A null list means the connection point is not held, so Unadvise is never
                // attempted.
                if (m_aEventSinkHelpers != null) 
                {
                    // A snapshot of the list size before this call changes it.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Helpers for other events have no delegate in this slot and fail the null
                        // test.
                        if (    (tmpSinkHelper.m_OnDocWindowActivateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDocWindowActivateDelegate.Equals(h) == true)
                            ) 
                        {
                            // After RemoveAt the provider no longer refers to this helper; the
                            // loop leaves right after Unadvise.
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: three helpers for mixed events give count 3, so this
                            // removal leaves the connection point alive for the other two.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing the list together with m_ConnectionPoint puts the
                                // provider back into the state it had before its first
                                // subscription.
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnFrameWindowActivate(DLxHtmlControlEvents_OnFrameWindowActivateEventHandler h)
        {
            // Adds h as an OnFrameWindowActivate subscriber with its own sink and cookie.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            // The whole sequence runs under the lock on this provider object.
            lock(this) {
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // If the connection point rejects the sink, the exception leaves this method and
                // no helper is recorded.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The handler goes into the OnFrameWindowActivate slot, which
                // remove_OnFrameWindowActivate later compares against.
                tmpSinkHelper.m_OnFrameWindowActivateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnFrameWindowActivate(DLxHtmlControlEvents_OnFrameWindowActivateEventHandler h)
        {
            // Ends the earliest OnFrameWindowActivate subscription for h; a handler subscribed
            // twice keeps its second subscription.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No helpers means no subscription to end.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    // The loop stops once every original position has been examined without a
                    // match.
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // A match needs a stored delegate equal to h; delegates for the same
                        // method bound to different target objects do not match.
                        if (    (tmpSinkHelper.m_OnFrameWindowActivateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnFrameWindowActivateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvise must receive the cookie from this helper's own Advise call,
                            // not any other.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: a single OnFrameWindowActivate helper gives count 1, so
                            // removing it releases the connection point and clears the list.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        // Moves to the next position after a helper that did not match.
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_ResizeBorder(DLxHtmlControlEvents_ResizeBorderEventHandler h)
        {
            // Registers h for ResizeBorder; both the helper count and the number of advised sinks
            // grow by one.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Looks up the connection point only if none is held.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Returns the cookie through an out parameter; the 0 assigned just before is never
                // read.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the ResizeBorder slot is filled on this helper.
                tmpSinkHelper.m_ResizeBorderDelegate = h;
                // Appending only after a successful Advise keeps list entries and live connections
                // in step.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_ResizeBorder(DLxHtmlControlEvents_ResizeBorderEventHandler h)
        {
            // Cancels one ResizeBorder subscription for h, if one exists.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Without a list there are no subscriptions, so the call returns quietly.
                if (m_aEventSinkHelpers != null) 
                {
                    // The count covers helpers of every event, not only ResizeBorder ones.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only a helper whose ResizeBorder delegate equals h is a candidate.
                        if (    (tmpSinkHelper.m_ResizeBorderDelegate != null) 
                            &&  (tmpSinkHelper.m_ResizeBorderDelegate.Equals(h) == true)
                            ) 
                        {
                            // The helper leaves the list and, on the next line, its COM connection
                            // is ended.
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Whether the connection point is released depends on all helpers: any
                            // remaining subscription to another event keeps it alive.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_TranslateAccelerator(DLxHtmlControlEvents_TranslateAcceleratorEventHandler h)
        {
            // Each subscriber gets its own sink helper, advised separately on the connection
            // point.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Set-up runs at most once per connect cycle, because Init leaves
                // m_ConnectionPoint non-null.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper; the returned cookie is the only handle for disconnecting
                // it.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // h is stored in the TranslateAccelerator slot of this new helper.
                tmpSinkHelper.m_TranslateAcceleratorDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_TranslateAccelerator(DLxHtmlControlEvents_TranslateAcceleratorEventHandler h)
        {
            // Looks for the first TranslateAccelerator helper holding h and disconnects it.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns early when no helpers remain.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    // Iterates by position; the variable reuses the cookie name but holds a list
                    // index.
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // A different delegate object that wraps the same method and target still
                        // finds the subscription, because delegate Equals compares those rather
                        // than references.
                        if (    (tmpSinkHelper.m_TranslateAcceleratorDelegate != null) 
                            &&  (tmpSinkHelper.m_TranslateAcceleratorDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends only this helper's connection; the others on the same
                            // connection point are untouched.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: list [TranslateAccelerator h, OnClick g] gives count 2, so
                            // removing h keeps the connection point for g.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Leaves the loop as soon as one subscription has been removed.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_GetOptionKeyPath(DLxHtmlControlEvents_GetOptionKeyPathEventHandler h)
        {
            // Subscribes h to GetOptionKeyPath, adding one list entry and one connection.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // If no connection point is held, Init finds it and starts an empty helper list.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise takes the helper as the sink and returns its identifying cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the GetOptionKeyPath slot of this helper to h.
                tmpSinkHelper.m_GetOptionKeyPathDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_GetOptionKeyPath(DLxHtmlControlEvents_GetOptionKeyPathEventHandler h)
        {
            // Removes one GetOptionKeyPath subscription for h, starting from the earliest.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // If the list is null, h cannot be subscribed, and nothing happens.
                if (m_aEventSinkHelpers != null) 
                {
                    // Taken before removal, to decide afterwards whether the connection point must
                    // be released.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // The stored GetOptionKeyPath delegate must exist and compare equal to h.
                        if (    (tmpSinkHelper.m_GetOptionKeyPathDelegate != null) 
                            &&  (tmpSinkHelper.m_GetOptionKeyPathDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // The connection is ended by cookie after the helper has left the
                            // list.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If only one helper existed before this call, the list is now empty
                            // and the connection point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Returns after handling one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_GetDropTarget(DLxHtmlControlEvents_GetDropTargetEventHandler h)
        {
            // Adds a GetDropTarget subscription for h through a new helper and its own connection.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // First use in a connect cycle sets up the connection point and the list.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // From here the connection point holds this helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only GetDropTarget is set on this helper.
                tmpSinkHelper.m_GetDropTargetDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_GetDropTarget(DLxHtmlControlEvents_GetDropTargetEventHandler h)
        {
            // Ends the first GetDropTarget subscription found for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list means no subscriptions, and no work.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    // Scans the original positions until a match or the end.
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Both tests must pass: a GetDropTarget delegate is stored, and it equals
                        // h.
                        if (    (tmpSinkHelper.m_GetDropTargetDelegate != null) 
                            &&  (tmpSinkHelper.m_GetDropTargetDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvise with the stored cookie ends this helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: with count 1 and this the only helper, removing it releases
                            // the connection point.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        // Advances past a helper that does not match.
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_GetExternal(DLxHtmlControlEvents_GetExternalEventHandler h)
        {
            // Adds h for GetExternal, with its own sink connection.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // The lookup is deferred until the first add call needs it.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // If this call fails, the helper is dropped and the list stays unchanged.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the GetExternal slot.
                tmpSinkHelper.m_GetExternalDelegate = h;
                // Records the helper so a later removal can find it by handler.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_GetExternal(DLxHtmlControlEvents_GetExternalEventHandler h)
        {
            // Removes the earliest GetExternal helper for h and disconnects it.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits when nothing is subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counts every helper currently held, whatever its event.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Skips helpers that have no GetExternal delegate or hold a different one.
                        if (    (tmpSinkHelper.m_GetExternalDelegate != null) 
                            &&  (tmpSinkHelper.m_GetExternalDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this helper's connection on the COM object.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // When this was the last helper of any kind, the connection point is
                            // released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Only one subscription is removed per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_TranslateUrl(DLxHtmlControlEvents_TranslateUrlEventHandler h)
        {
            // Adds one TranslateUrl subscription for h; a static method's delegate has no target,
            // so equality at removal rests on the method alone.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Runs Init if nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advises the helper and receives its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Assigns h to the TranslateUrl slot.
                tmpSinkHelper.m_TranslateUrlDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_TranslateUrl(DLxHtmlControlEvents_TranslateUrlEventHandler h)
        {
            // Removes one TranslateUrl subscription whose delegate equals h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Nothing happens without a list.
                if (m_aEventSinkHelpers != null) 
                {
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the TranslateUrl slot against h, after making sure it holds a
                        // delegate.
                        if (    (tmpSinkHelper.m_TranslateUrlDelegate != null) 
                            &&  (tmpSinkHelper.m_TranslateUrlDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Disconnects this sink by its stored cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point when the removal has left the list
                            // empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after the first removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_FilterDataObject(DLxHtmlControlEvents_FilterDataObjectEventHandler h)
        {
            // Adds h for FilterDataObject. To remove it later, pass a delegate equal to h; a
            // separately written lambda with the same body is a different method and will not
            // match.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects to the COM object's connection point only when none is held.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects a new sink and obtains its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the FilterDataObject slot receives h.
                tmpSinkHelper.m_FilterDataObjectDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_FilterDataObject(DLxHtmlControlEvents_FilterDataObjectEventHandler h)
        {
            // Disconnects the earliest FilterDataObject subscription whose delegate equals h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // With a null list no subscriptions exist, so the call returns.
                if (m_aEventSinkHelpers != null) 
                {
                    // The pre-removal size, covering helpers of all events.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Passes over helpers for other events as well as FilterDataObject helpers
                        // holding other delegates.
                        if (    (tmpSinkHelper.m_FilterDataObjectDelegate != null) 
                            &&  (tmpSinkHelper.m_FilterDataObjectDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection with the cookie saved at subscription.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: after two add calls for FilterDataObject with h, count is
                            // 2; the first remove keeps the connection point, the second sees
                            // count 1 and releases it.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Prevents reading from the shortened list.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_ShowHelp(DLxHtmlControlEvents_ShowHelpEventHandler h)
        {
            // Adds h for ShowHelp. If h is a combined multicast delegate, removal needs a delegate
            // with the same invocation list; removing one part alone will not match.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily on the first subscription.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // A sink connection for this helper only.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the ShowHelp slot.
                tmpSinkHelper.m_ShowHelpDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_ShowHelp(DLxHtmlControlEvents_ShowHelpEventHandler h)
        {
            // Removes one ShowHelp subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // The count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Matches only a non-null ShowHelp delegate that equals h.
                        if (    (tmpSinkHelper.m_ShowHelpDelegate != null) 
                            &&  (tmpSinkHelper.m_ShowHelpDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Disconnects the removed helper's sink.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point only when no other helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_ShowMessage(DLxHtmlControlEvents_ShowMessageEventHandler h)
        {
            // Adds h for ShowMessage; each added handler counts toward the helpers that keep the
            // connection point alive.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Set-up happens only if no connection point is currently held.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise can throw if the connection point refuses the sink; nothing is then
                // recorded.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The ShowMessage slot receives h.
                tmpSinkHelper.m_ShowMessageDelegate = h;
                // The entry is added last, so the list never holds a helper whose Advise failed.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_ShowMessage(DLxHtmlControlEvents_ShowMessageEventHandler h)
        {
            // Removes one ShowMessage subscription for h from the shared list.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed, so there is nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counts all helpers before this call changes the list.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Tests the ShowMessage slot; helpers for other events leave it empty.
                        if (    (tmpSinkHelper.m_ShowMessageDelegate != null) 
                            &&  (tmpSinkHelper.m_ShowMessageDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched helper's connection using its cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: with helpers [ShowMessage h, OnClick g], count 2 keeps the
                            // connection point after h is removed.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Ends the scan after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnBeforeNavigate2(DLxHtmlControlEvents_OnBeforeNavigate2EventHandler h)
        {
            // Adds one OnBeforeNavigate2 subscription for h, with its own helper and connection.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs here when this is the first subscription since construction or since
                // the last release.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // The connection point receives the helper and returns its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnBeforeNavigate2 slot.
                tmpSinkHelper.m_OnBeforeNavigate2Delegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnBeforeNavigate2(DLxHtmlControlEvents_OnBeforeNavigate2EventHandler h)
        {
            // Ends the first OnBeforeNavigate2 subscription whose handler equals h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Nothing is subscribed when the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count used for the loop and for the release decision.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // A helper matches only if its OnBeforeNavigate2 slot holds a delegate
                        // equal to h.
                        if (    (tmpSinkHelper.m_OnBeforeNavigate2Delegate != null) 
                            &&  (tmpSinkHelper.m_OnBeforeNavigate2Delegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // The cookie identifies the exact connection to end.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If this was the only helper, the connection point is released and
                            // the provider resets.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            break;
                        }
                        // Continues to the next helper after a miss.
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnClientToHostWindow(DLxHtmlControlEvents_OnClientToHostWindowEventHandler h)
        {
            // Adds h for OnClientToHostWindow through a new sink helper.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink and returns the cookie for it.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnClientToHostWindow slot.
                tmpSinkHelper.m_OnClientToHostWindowDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnClientToHostWindow(DLxHtmlControlEvents_OnClientToHostWindowEventHandler h)
        {
            // Removes one OnClientToHostWindow subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // The count of all helpers before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares only the OnClientToHostWindow slot against h.
                        if (    (tmpSinkHelper.m_OnClientToHostWindowDelegate != null) 
                            &&  (tmpSinkHelper.m_OnClientToHostWindowDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point only if the list held this helper
                            // alone.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal, then the loop exits.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnCommandStateChange(DLxHtmlControlEvents_OnCommandStateChangeEventHandler h)
        {
            // Adds h for OnCommandStateChange; each call here means one more Advise on the same
            // connection point.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connection set-up is lazy and shared by every event.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise gives back the cookie that remove_OnCommandStateChange will need.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // h goes into the OnCommandStateChange slot.
                tmpSinkHelper.m_OnCommandStateChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnCommandStateChange(DLxHtmlControlEvents_OnCommandStateChangeEventHandler h)
        {
            // Removes the earliest OnCommandStateChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits when no subscription exists.
                if (m_aEventSinkHelpers != null) 
                {
                    // Includes helpers for every event in the count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Matches a non-null OnCommandStateChange delegate equal to h.
                        if (    (tmpSinkHelper.m_OnCommandStateChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnCommandStateChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Uses this helper's cookie to end its connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: if count was 1, the removal empties the list, so the
                            // connection point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Leaves after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDocumentComplete(DLxHtmlControlEvents_OnDocumentCompleteEventHandler h)
        {
            // Adds h for OnDocumentComplete with a new helper and connection.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // The lookup runs only when no connection point is held.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // The helper becomes a sink of the connection point; the cookie names this
                // connection.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnDocumentComplete slot with h.
                tmpSinkHelper.m_OnDocumentCompleteDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDocumentComplete(DLxHtmlControlEvents_OnDocumentCompleteEventHandler h)
        {
            // Removes one OnDocumentComplete subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Nothing to remove without a list.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counted before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnDocumentComplete slot is compared.
                        if (    (tmpSinkHelper.m_OnDocumentCompleteDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDocumentCompleteDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With other helpers still present the connection point stays open.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after the first match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDownloadBegin(DLxHtmlControlEvents_OnDownloadBeginEventHandler h)
        {
            // Adds h for OnDownloadBegin; repeated adds stack as separate helpers.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Runs Init if the provider is not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advises the fresh helper.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnDownloadBegin slot.
                tmpSinkHelper.m_OnDownloadBeginDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDownloadBegin(DLxHtmlControlEvents_OnDownloadBeginEventHandler h)
        {
            // Detaches the earliest OnDownloadBegin subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: no subscriptions.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal, across all events.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnDownloadBegin delegate equal to h.
                        if (    (tmpSinkHelper.m_OnDownloadBeginDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDownloadBeginDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: list [OnDownloadBegin h] gives count 1; the removal
                            // releases the connection point.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Only one subscription per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDownloadComplete(DLxHtmlControlEvents_OnDownloadCompleteEventHandler h)
        {
            // Adds h for OnDownloadComplete as one new helper and connection.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie for this helper's connection.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnDownloadComplete slot.
                tmpSinkHelper.m_OnDownloadCompleteDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDownloadComplete(DLxHtmlControlEvents_OnDownloadCompleteEventHandler h)
        {
            // Removes one OnDownloadComplete subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns when no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // The pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnDownloadComplete slot with h.
                        if (    (tmpSinkHelper.m_OnDownloadCompleteDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDownloadCompleteDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises with the stored cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only when this helper was the last of any kind.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnFileDownload(DLxHtmlControlEvents_OnFileDownloadEventHandler h)
        {
            // Adds h for OnFileDownload through its own sink.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs only when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink and returns its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnFileDownload slot.
                tmpSinkHelper.m_OnFileDownloadDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnFileDownload(DLxHtmlControlEvents_OnFileDownloadEventHandler h)
        {
            // Removes the earliest OnFileDownload subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Nothing happens when the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count taken before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only a matching OnFileDownload delegate qualifies.
                        if (    (tmpSinkHelper.m_OnFileDownloadDelegate != null) 
                            &&  (tmpSinkHelper.m_OnFileDownloadDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: two helpers of any events give count 2, so the connection
                            // point is kept.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnNavigateComplete2(DLxHtmlControlEvents_OnNavigateComplete2EventHandler h)
        {
            // Adds h for OnNavigateComplete2 with a dedicated helper.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on the first subscription.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie for this connection.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnNavigateComplete2 slot.
                tmpSinkHelper.m_OnNavigateComplete2Delegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnNavigateComplete2(DLxHtmlControlEvents_OnNavigateComplete2EventHandler h)
        {
            // Removes one OnNavigateComplete2 subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No helpers, no removal.
                if (m_aEventSinkHelpers != null) 
                {
                    // Includes every event's helpers.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Tests the OnNavigateComplete2 slot only.
                        if (    (tmpSinkHelper.m_OnNavigateComplete2Delegate != null) 
                            &&  (tmpSinkHelper.m_OnNavigateComplete2Delegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection for the removed helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The connection point is released only when the list is now empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnNavigateError(DLxHtmlControlEvents_OnNavigateErrorEventHandler h)
        {
            // Adds h for OnNavigateError, one helper and one connection per call.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Lazily looks up the connection point.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and receives its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnNavigateError slot.
                tmpSinkHelper.m_OnNavigateErrorDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnNavigateError(DLxHtmlControlEvents_OnNavigateErrorEventHandler h)
        {
            // Removes the earliest OnNavigateError subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list means nothing is subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal size.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares only the OnNavigateError slot.
                        if (    (tmpSinkHelper.m_OnNavigateErrorDelegate != null) 
                            &&  (tmpSinkHelper.m_OnNavigateErrorDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper by its cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 here means this removal emptied the list, so the
                            // connection point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnNewWindow2(DLxHtmlControlEvents_OnNewWindow2EventHandler h)
        {
            // Adds h for OnNewWindow2; OnNewWindow3 handlers are kept in a different slot and are
            // managed separately.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers this helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnNewWindow2 slot.
                tmpSinkHelper.m_OnNewWindow2Delegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnNewWindow2(DLxHtmlControlEvents_OnNewWindow2EventHandler h)
        {
            // Removes one OnNewWindow2 subscription for h; helpers registered through
            // add_OnNewWindow3 never match here.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns when the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnNewWindow2 slot is compared.
                        if (    (tmpSinkHelper.m_OnNewWindow2Delegate != null) 
                            &&  (tmpSinkHelper.m_OnNewWindow2Delegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point when no other helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnFullScreen(DLxHtmlControlEvents_OnFullScreenEventHandler h)
        {
            // Adds h for OnFullScreen with a new sink helper.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnFullScreen slot.
                tmpSinkHelper.m_OnFullScreenDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnFullScreen(DLxHtmlControlEvents_OnFullScreenEventHandler h)
        {
            // Removes the earliest OnFullScreen subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counts helpers of all events.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Needs a stored OnFullScreen delegate equal to h.
                        if (    (tmpSinkHelper.m_OnFullScreenDelegate != null) 
                            &&  (tmpSinkHelper.m_OnFullScreenDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnFullScreen h, OnMenuBar g]; count 2, so removing
                            // h keeps the connection point.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after the first match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMenuBar(DLxHtmlControlEvents_OnMenuBarEventHandler h)
        {
            // Adds h for OnMenuBar.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnMenuBar slot.
                tmpSinkHelper.m_OnMenuBarDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMenuBar(DLxHtmlControlEvents_OnMenuBarEventHandler h)
        {
            // Removes one OnMenuBar subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if nothing is subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnMenuBar slot only.
                        if (    (tmpSinkHelper.m_OnMenuBarDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMenuBarDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list had only this helper.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnQuit(DLxHtmlControlEvents_OnQuitEventHandler h)
        {
            // Adds h for OnQuit through a dedicated sink.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Looks up the connection point if needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie for removal later.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnQuit slot.
                tmpSinkHelper.m_OnQuitDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnQuit(DLxHtmlControlEvents_OnQuitEventHandler h)
        {
            // Removes the earliest OnQuit subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only a matching OnQuit delegate qualifies.
                        if (    (tmpSinkHelper.m_OnQuitDelegate != null) 
                            &&  (tmpSinkHelper.m_OnQuitDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises using the helper's cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // If the list is now empty the connection point is released and the
                            // fields are reset.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnStatusBar(DLxHtmlControlEvents_OnStatusBarEventHandler h)
        {
            // Adds h for OnStatusBar; OnStatusTextChange handlers use a different slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnStatusBar slot.
                tmpSinkHelper.m_OnStatusBarDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnStatusBar(DLxHtmlControlEvents_OnStatusBarEventHandler h)
        {
            // Removes one OnStatusBar subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnStatusBar slot with h.
                        if (    (tmpSinkHelper.m_OnStatusBarDelegate != null) 
                            &&  (tmpSinkHelper.m_OnStatusBarDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while any other helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnTheaterMode(DLxHtmlControlEvents_OnTheaterModeEventHandler h)
        {
            // Adds h for OnTheaterMode.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnTheaterMode slot.
                tmpSinkHelper.m_OnTheaterModeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnTheaterMode(DLxHtmlControlEvents_OnTheaterModeEventHandler h)
        {
            // Removes the earliest OnTheaterMode subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns when the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnTheaterMode slot is compared.
                        if (    (tmpSinkHelper.m_OnTheaterModeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnTheaterModeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 means the last helper is gone, so the connection
                            // point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after the first match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnToolBar(DLxHtmlControlEvents_OnToolBarEventHandler h)
        {
            // Adds h for OnToolBar with a dedicated helper.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and receives its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnToolBar slot.
                tmpSinkHelper.m_OnToolBarDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnToolBar(DLxHtmlControlEvents_OnToolBarEventHandler h)
        {
            // Removes one OnToolBar subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Nothing to do without a list.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counts helpers for every event.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnToolBar delegate equal to h.
                        if (    (tmpSinkHelper.m_OnToolBarDelegate != null) 
                            &&  (tmpSinkHelper.m_OnToolBarDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point only when the list is now empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnVisible(DLxHtmlControlEvents_OnVisibleEventHandler h)
        {
            // Adds h for OnVisible.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Looks up the connection point when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnVisible slot.
                tmpSinkHelper.m_OnVisibleDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnVisible(DLxHtmlControlEvents_OnVisibleEventHandler h)
        {
            // Removes the earliest OnVisible subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares only the OnVisible slot.
                        if (    (tmpSinkHelper.m_OnVisibleDelegate != null) 
                            &&  (tmpSinkHelper.m_OnVisibleDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnVisible h, OnQuit g, OnClick k] give count 3;
                            // the connection point is kept.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnPrivacyImpactedStateChange(DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler h)
        {
            // Adds h for OnPrivacyImpactedStateChange with its own helper.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on first use.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie for this connection.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnPrivacyImpactedStateChange slot.
                tmpSinkHelper.m_OnPrivacyImpactedStateChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnPrivacyImpactedStateChange(DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler h)
        {
            // Removes one OnPrivacyImpactedStateChange subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only a matching OnPrivacyImpactedStateChange delegate qualifies.
                        if (    (tmpSinkHelper.m_OnPrivacyImpactedStateChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnPrivacyImpactedStateChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when this helper was the only one.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnProgressChange(DLxHtmlControlEvents_OnProgressChangeEventHandler h)
        {
            // Adds h for OnProgressChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnProgressChange slot.
                tmpSinkHelper.m_OnProgressChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnProgressChange(DLxHtmlControlEvents_OnProgressChangeEventHandler h)
        {
            // Removes the earliest OnProgressChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnProgressChange slot.
                        if (    (tmpSinkHelper.m_OnProgressChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnProgressChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by the stored cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point only if no helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWBPropertyChange(DLxHtmlControlEvents_OnWBPropertyChangeEventHandler h)
        {
            // Adds h for OnWBPropertyChange; OnDocPropertyChange handlers use a separate slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnWBPropertyChange slot.
                tmpSinkHelper.m_OnWBPropertyChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWBPropertyChange(DLxHtmlControlEvents_OnWBPropertyChangeEventHandler h)
        {
            // Removes one OnWBPropertyChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list means nothing is subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnWBPropertyChange slot is compared.
                        if (    (tmpSinkHelper.m_OnWBPropertyChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWBPropertyChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 means this removal emptied the list, so the
                            // connection point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnStatusTextChange(DLxHtmlControlEvents_OnStatusTextChangeEventHandler h)
        {
            // Adds h for OnStatusTextChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnStatusTextChange slot.
                tmpSinkHelper.m_OnStatusTextChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnStatusTextChange(DLxHtmlControlEvents_OnStatusTextChangeEventHandler h)
        {
            // Removes the earliest OnStatusTextChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnStatusTextChange slot with h.
                        if (    (tmpSinkHelper.m_OnStatusTextChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnStatusTextChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnTitleChange(DLxHtmlControlEvents_OnTitleChangeEventHandler h)
        {
            // Adds h for OnTitleChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnTitleChange slot.
                tmpSinkHelper.m_OnTitleChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnTitleChange(DLxHtmlControlEvents_OnTitleChangeEventHandler h)
        {
            // Removes one OnTitleChange subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnTitleChange slot is compared.
                        if (    (tmpSinkHelper.m_OnTitleChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnTitleChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list is now empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWindowClosing(DLxHtmlControlEvents_OnWindowClosingEventHandler h)
        {
            // Adds h for OnWindowClosing.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and receives its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnWindowClosing slot.
                tmpSinkHelper.m_OnWindowClosingDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWindowClosing(DLxHtmlControlEvents_OnWindowClosingEventHandler h)
        {
            // Removes the earliest OnWindowClosing subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counts helpers of all events.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnWindowClosing delegate equal to h.
                        if (    (tmpSinkHelper.m_OnWindowClosingDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWindowClosingDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnWindowClosing h] give count 1, so the connection
                            // point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWindowSetHeight(DLxHtmlControlEvents_OnWindowSetHeightEventHandler h)
        {
            // Adds h for OnWindowSetHeight; the Left, Resizable, Top and Width variants each use
            // their own slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnWindowSetHeight slot.
                tmpSinkHelper.m_OnWindowSetHeightDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWindowSetHeight(DLxHtmlControlEvents_OnWindowSetHeightEventHandler h)
        {
            // Removes one OnWindowSetHeight subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares only the OnWindowSetHeight slot.
                        if (    (tmpSinkHelper.m_OnWindowSetHeightDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWindowSetHeightDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only when no other helper is left.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWindowSetLeft(DLxHtmlControlEvents_OnWindowSetLeftEventHandler h)
        {
            // Adds h for OnWindowSetLeft.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie for this connection.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnWindowSetLeft slot.
                tmpSinkHelper.m_OnWindowSetLeftDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWindowSetLeft(DLxHtmlControlEvents_OnWindowSetLeftEventHandler h)
        {
            // Removes the earliest OnWindowSetLeft subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnWindowSetLeft slot.
                        if (    (tmpSinkHelper.m_OnWindowSetLeftDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWindowSetLeftDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point when other subscriptions exist.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWindowSetResizable(DLxHtmlControlEvents_OnWindowSetResizableEventHandler h)
        {
            // Adds h for OnWindowSetResizable.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnWindowSetResizable slot.
                tmpSinkHelper.m_OnWindowSetResizableDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWindowSetResizable(DLxHtmlControlEvents_OnWindowSetResizableEventHandler h)
        {
            // Removes one OnWindowSetResizable subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnWindowSetResizable slot is compared.
                        if (    (tmpSinkHelper.m_OnWindowSetResizableDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWindowSetResizableDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 2 leaves one helper, so the connection point is kept.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWindowSetTop(DLxHtmlControlEvents_OnWindowSetTopEventHandler h)
        {
            // Adds h for OnWindowSetTop.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnWindowSetTop slot.
                tmpSinkHelper.m_OnWindowSetTopDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWindowSetTop(DLxHtmlControlEvents_OnWindowSetTopEventHandler h)
        {
            // Removes the earliest OnWindowSetTop subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnWindowSetTop delegate equal to h.
                        if (    (tmpSinkHelper.m_OnWindowSetTopDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWindowSetTopDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point when the list has just become empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnWindowSetWidth(DLxHtmlControlEvents_OnWindowSetWidthEventHandler h)
        {
            // Adds h for OnWindowSetWidth.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnWindowSetWidth slot.
                tmpSinkHelper.m_OnWindowSetWidthDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnWindowSetWidth(DLxHtmlControlEvents_OnWindowSetWidthEventHandler h)
        {
            // Removes one OnWindowSetWidth subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnWindowSetWidth slot with h.
                        if (    (tmpSinkHelper.m_OnWindowSetWidthDelegate != null) 
                            &&  (tmpSinkHelper.m_OnWindowSetWidthDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if this was the last helper.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnNewWindow3(DLxHtmlControlEvents_OnNewWindow3EventHandler h)
        {
            // Adds h for OnNewWindow3, kept apart from OnNewWindow2 handlers.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnNewWindow3 slot.
                tmpSinkHelper.m_OnNewWindow3Delegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnNewWindow3(DLxHtmlControlEvents_OnNewWindow3EventHandler h)
        {
            // Removes the earliest OnNewWindow3 subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnNewWindow3 slot is compared.
                        if (    (tmpSinkHelper.m_OnNewWindow3Delegate != null) 
                            &&  (tmpSinkHelper.m_OnNewWindow3Delegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 here releases the connection point and resets the
                            // provider.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnHelp(DLxHtmlControlEvents_OnHelpEventHandler h)
        {
            // Adds h for OnHelp; ShowHelp handlers are held in a different slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnHelp slot.
                tmpSinkHelper.m_OnHelpDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnHelp(DLxHtmlControlEvents_OnHelpEventHandler h)
        {
            // Removes one OnHelp subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnHelp slot only.
                        if (    (tmpSinkHelper.m_OnHelpDelegate != null) 
                            &&  (tmpSinkHelper.m_OnHelpDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnClick(DLxHtmlControlEvents_OnClickEventHandler h)
        {
            // Adds h for OnClick; OnDblClick handlers are stored separately.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnClick slot.
                tmpSinkHelper.m_OnClickDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnClick(DLxHtmlControlEvents_OnClickEventHandler h)
        {
            // Removes the earliest OnClick subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnClick delegate equal to h.
                        if (    (tmpSinkHelper.m_OnClickDelegate != null) 
                            &&  (tmpSinkHelper.m_OnClickDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point when the list has just emptied.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDblClick(DLxHtmlControlEvents_OnDblClickEventHandler h)
        {
            // Adds h for OnDblClick.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and gets its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnDblClick slot.
                tmpSinkHelper.m_OnDblClickDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDblClick(DLxHtmlControlEvents_OnDblClickEventHandler h)
        {
            // Removes one OnDblClick subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares only the OnDblClick slot.
                        if (    (tmpSinkHelper.m_OnDblClickDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDblClickDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnClick g, OnDblClick h] give count 2, so removing
                            // h keeps the connection point for g.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnKeyDown(DLxHtmlControlEvents_OnKeyDownEventHandler h)
        {
            // Adds h for OnKeyDown; OnKeyUp and OnKeyPress each use their own slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnKeyDown slot.
                tmpSinkHelper.m_OnKeyDownDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnKeyDown(DLxHtmlControlEvents_OnKeyDownEventHandler h)
        {
            // Removes the earliest OnKeyDown subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnKeyDown slot with h.
                        if (    (tmpSinkHelper.m_OnKeyDownDelegate != null) 
                            &&  (tmpSinkHelper.m_OnKeyDownDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if this was the last helper.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnKeyUp(DLxHtmlControlEvents_OnKeyUpEventHandler h)
        {
            // Adds h for OnKeyUp.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnKeyUp slot.
                tmpSinkHelper.m_OnKeyUpDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnKeyUp(DLxHtmlControlEvents_OnKeyUpEventHandler h)
        {
            // Removes one OnKeyUp subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnKeyUp slot is compared.
                        if (    (tmpSinkHelper.m_OnKeyUpDelegate != null) 
                            &&  (tmpSinkHelper.m_OnKeyUpDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point when other subscriptions remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnKeyPress(DLxHtmlControlEvents_OnKeyPressEventHandler h)
        {
            // Adds h for OnKeyPress.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnKeyPress slot.
                tmpSinkHelper.m_OnKeyPressDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnKeyPress(DLxHtmlControlEvents_OnKeyPressEventHandler h)
        {
            // Removes the earliest OnKeyPress subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnKeyPress delegate equal to h.
                        if (    (tmpSinkHelper.m_OnKeyPressDelegate != null) 
                            &&  (tmpSinkHelper.m_OnKeyPressDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 means the list is now empty, so the connection
                            // point is released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMouseDown(DLxHtmlControlEvents_OnMouseDownEventHandler h)
        {
            // Adds h for OnMouseDown; each mouse event has its own slot on the helper.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnMouseDown slot.
                tmpSinkHelper.m_OnMouseDownDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMouseDown(DLxHtmlControlEvents_OnMouseDownEventHandler h)
        {
            // Removes one OnMouseDown subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnMouseDown slot only.
                        if (    (tmpSinkHelper.m_OnMouseDownDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMouseDownDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases the connection point only when no helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMouseMove(DLxHtmlControlEvents_OnMouseMoveEventHandler h)
        {
            // Adds h for OnMouseMove.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnMouseMove slot.
                tmpSinkHelper.m_OnMouseMoveDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMouseMove(DLxHtmlControlEvents_OnMouseMoveEventHandler h)
        {
            // Removes the earliest OnMouseMove subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnMouseMove slot is compared.
                        if (    (tmpSinkHelper.m_OnMouseMoveDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMouseMoveDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers exist.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMouseUp(DLxHtmlControlEvents_OnMouseUpEventHandler h)
        {
            // Adds h for OnMouseUp.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and gets its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnMouseUp slot.
                tmpSinkHelper.m_OnMouseUpDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMouseUp(DLxHtmlControlEvents_OnMouseUpEventHandler h)
        {
            // Removes one OnMouseUp subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnMouseUp slot with h.
                        if (    (tmpSinkHelper.m_OnMouseUpDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMouseUpDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnMouseDown a, OnMouseUp h] give count 2; removing
                            // h keeps the connection point.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMouseOut(DLxHtmlControlEvents_OnMouseOutEventHandler h)
        {
            // Adds h for OnMouseOut.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnMouseOut slot.
                tmpSinkHelper.m_OnMouseOutDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMouseOut(DLxHtmlControlEvents_OnMouseOutEventHandler h)
        {
            // Removes the earliest OnMouseOut subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnMouseOut delegate equal to h.
                        if (    (tmpSinkHelper.m_OnMouseOutDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMouseOutDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list has just become empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMouseOver(DLxHtmlControlEvents_OnMouseOverEventHandler h)
        {
            // Adds h for OnMouseOver.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnMouseOver slot.
                tmpSinkHelper.m_OnMouseOverDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMouseOver(DLxHtmlControlEvents_OnMouseOverEventHandler h)
        {
            // Removes one OnMouseOver subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnMouseOver slot is compared.
                        if (    (tmpSinkHelper.m_OnMouseOverDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMouseOverDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the matched connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if this helper was the last.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnReadyStateChange(DLxHtmlControlEvents_OnReadyStateChangeEventHandler h)
        {
            // Adds h for OnReadyStateChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnReadyStateChange slot.
                tmpSinkHelper.m_OnReadyStateChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnReadyStateChange(DLxHtmlControlEvents_OnReadyStateChangeEventHandler h)
        {
            // Removes the earliest OnReadyStateChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnReadyStateChange slot.
                        if (    (tmpSinkHelper.m_OnReadyStateChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnReadyStateChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 releases the connection point; the next add
                            // reconnects through Init.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnBeforeUpdate(DLxHtmlControlEvents_OnBeforeUpdateEventHandler h)
        {
            // Adds h for OnBeforeUpdate; OnAfterUpdate handlers are held separately.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie for this connection.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnBeforeUpdate slot.
                tmpSinkHelper.m_OnBeforeUpdateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnBeforeUpdate(DLxHtmlControlEvents_OnBeforeUpdateEventHandler h)
        {
            // Removes one OnBeforeUpdate subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnBeforeUpdate delegate equal to h.
                        if (    (tmpSinkHelper.m_OnBeforeUpdateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnBeforeUpdateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnAfterUpdate(DLxHtmlControlEvents_OnAfterUpdateEventHandler h)
        {
            // Adds h for OnAfterUpdate.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnAfterUpdate slot.
                tmpSinkHelper.m_OnAfterUpdateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnAfterUpdate(DLxHtmlControlEvents_OnAfterUpdateEventHandler h)
        {
            // Removes the earliest OnAfterUpdate subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnAfterUpdate slot is compared.
                        if (    (tmpSinkHelper.m_OnAfterUpdateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnAfterUpdateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list has just emptied.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnRowExit(DLxHtmlControlEvents_OnRowExitEventHandler h)
        {
            // Adds h for OnRowExit; OnRowEnter handlers use a different slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and gets its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnRowExit slot.
                tmpSinkHelper.m_OnRowExitDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnRowExit(DLxHtmlControlEvents_OnRowExitEventHandler h)
        {
            // Removes one OnRowExit subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnRowExit slot with h.
                        if (    (tmpSinkHelper.m_OnRowExitDelegate != null) 
                            &&  (tmpSinkHelper.m_OnRowExitDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnRowEnter g, OnRowExit h] give count 2, so
                            // removing h keeps the connection point for g.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnRowEnter(DLxHtmlControlEvents_OnRowEnterEventHandler h)
        {
            // Adds h for OnRowEnter.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnRowEnter slot.
                tmpSinkHelper.m_OnRowEnterDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnRowEnter(DLxHtmlControlEvents_OnRowEnterEventHandler h)
        {
            // Removes the earliest OnRowEnter subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnRowEnter delegate equal to h.
                        if (    (tmpSinkHelper.m_OnRowEnterDelegate != null) 
                            &&  (tmpSinkHelper.m_OnRowEnterDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if no other helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDragStart(DLxHtmlControlEvents_OnDragStartEventHandler h)
        {
            // Adds h for OnDragStart.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnDragStart slot.
                tmpSinkHelper.m_OnDragStartDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDragStart(DLxHtmlControlEvents_OnDragStartEventHandler h)
        {
            // Removes one OnDragStart subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnDragStart slot is compared.
                        if (    (tmpSinkHelper.m_OnDragStartDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDragStartDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point when other subscriptions remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnSelectStart(DLxHtmlControlEvents_OnSelectStartEventHandler h)
        {
            // Adds h for OnSelectStart; OnSelectionChange handlers use their own slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnSelectStart slot.
                tmpSinkHelper.m_OnSelectStartDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnSelectStart(DLxHtmlControlEvents_OnSelectStartEventHandler h)
        {
            // Removes the earliest OnSelectStart subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnSelectStart slot.
                        if (    (tmpSinkHelper.m_OnSelectStartDelegate != null) 
                            &&  (tmpSinkHelper.m_OnSelectStartDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 here empties the list, so the connection point is
                            // released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnErrorUpdate(DLxHtmlControlEvents_OnErrorUpdateEventHandler h)
        {
            // Adds h for OnErrorUpdate.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnErrorUpdate slot.
                tmpSinkHelper.m_OnErrorUpdateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnErrorUpdate(DLxHtmlControlEvents_OnErrorUpdateEventHandler h)
        {
            // Removes one OnErrorUpdate subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnErrorUpdate delegate equal to h.
                        if (    (tmpSinkHelper.m_OnErrorUpdateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnErrorUpdateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only when this helper was the last.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnContextMenu(DLxHtmlControlEvents_OnContextMenuEventHandler h)
        {
            // Adds h for OnContextMenu, a slot separate from ShowContextMenu.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnContextMenu slot.
                tmpSinkHelper.m_OnContextMenuDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnContextMenu(DLxHtmlControlEvents_OnContextMenuEventHandler h)
        {
            // Removes the earliest OnContextMenu subscription for h; helpers added through
            // add_ShowContextMenu are not matched.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnContextMenu slot is compared.
                        if (    (tmpSinkHelper.m_OnContextMenuDelegate != null) 
                            &&  (tmpSinkHelper.m_OnContextMenuDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers exist.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnStop(DLxHtmlControlEvents_OnStopEventHandler h)
        {
            // Adds h for OnStop.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and gets its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnStop slot.
                tmpSinkHelper.m_OnStopDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnStop(DLxHtmlControlEvents_OnStopEventHandler h)
        {
            // Removes one OnStop subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnStop slot with h.
                        if (    (tmpSinkHelper.m_OnStopDelegate != null) 
                            &&  (tmpSinkHelper.m_OnStopDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnStop h, OnStop h] give count 2; one call removes
                            // the first and keeps the connection point.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnRowsDelete(DLxHtmlControlEvents_OnRowsDeleteEventHandler h)
        {
            // Adds h for OnRowsDelete; OnRowsInserted handlers are stored separately.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnRowsDelete slot.
                tmpSinkHelper.m_OnRowsDeleteDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnRowsDelete(DLxHtmlControlEvents_OnRowsDeleteEventHandler h)
        {
            // Removes the earliest OnRowsDelete subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnRowsDelete delegate equal to h.
                        if (    (tmpSinkHelper.m_OnRowsDeleteDelegate != null) 
                            &&  (tmpSinkHelper.m_OnRowsDeleteDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list has just emptied.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnRowsInserted(DLxHtmlControlEvents_OnRowsInsertedEventHandler h)
        {
            // Adds h for OnRowsInserted.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnRowsInserted slot.
                tmpSinkHelper.m_OnRowsInsertedDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnRowsInserted(DLxHtmlControlEvents_OnRowsInsertedEventHandler h)
        {
            // Removes one OnRowsInserted subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnRowsInserted slot is compared.
                        if (    (tmpSinkHelper.m_OnRowsInsertedDelegate != null) 
                            &&  (tmpSinkHelper.m_OnRowsInsertedDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if no other helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnCellChange(DLxHtmlControlEvents_OnCellChangeEventHandler h)
        {
            // Adds h for OnCellChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnCellChange slot.
                tmpSinkHelper.m_OnCellChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnCellChange(DLxHtmlControlEvents_OnCellChangeEventHandler h)
        {
            // Removes the earliest OnCellChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnCellChange slot.
                        if (    (tmpSinkHelper.m_OnCellChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnCellChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 releases the connection point and nulls both
                            // fields.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDocPropertyChange(DLxHtmlControlEvents_OnDocPropertyChangeEventHandler h)
        {
            // Adds h for OnDocPropertyChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnDocPropertyChange slot.
                tmpSinkHelper.m_OnDocPropertyChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDocPropertyChange(DLxHtmlControlEvents_OnDocPropertyChangeEventHandler h)
        {
            // Removes one OnDocPropertyChange subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnDocPropertyChange delegate equal to h.
                        if (    (tmpSinkHelper.m_OnDocPropertyChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDocPropertyChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDataSetChanged(DLxHtmlControlEvents_OnDataSetChangedEventHandler h)
        {
            // Adds h for OnDataSetChanged; OnDataSetComplete and OnDataAvailable have their own
            // slots.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnDataSetChanged slot.
                tmpSinkHelper.m_OnDataSetChangedDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDataSetChanged(DLxHtmlControlEvents_OnDataSetChangedEventHandler h)
        {
            // Removes the earliest OnDataSetChanged subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnDataSetChanged slot is compared.
                        if (    (tmpSinkHelper.m_OnDataSetChangedDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDataSetChangedDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list has just become empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDataAvailable(DLxHtmlControlEvents_OnDataAvailableEventHandler h)
        {
            // Adds h for OnDataAvailable.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and gets its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnDataAvailable slot.
                tmpSinkHelper.m_OnDataAvailableDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDataAvailable(DLxHtmlControlEvents_OnDataAvailableEventHandler h)
        {
            // Removes one OnDataAvailable subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnDataAvailable slot with h.
                        if (    (tmpSinkHelper.m_OnDataAvailableDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDataAvailableDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnDataAvailable h, OnDataSetComplete g] give count
                            // 2; removing h keeps the connection point for g.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDataSetComplete(DLxHtmlControlEvents_OnDataSetCompleteEventHandler h)
        {
            // Adds h for OnDataSetComplete.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnDataSetComplete slot.
                tmpSinkHelper.m_OnDataSetCompleteDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDataSetComplete(DLxHtmlControlEvents_OnDataSetCompleteEventHandler h)
        {
            // Removes the earliest OnDataSetComplete subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnDataSetComplete delegate equal to h.
                        if (    (tmpSinkHelper.m_OnDataSetCompleteDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDataSetCompleteDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if this helper was the last.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnBeforeEditFocus(DLxHtmlControlEvents_OnBeforeEditFocusEventHandler h)
        {
            // Adds h for OnBeforeEditFocus.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnBeforeEditFocus slot.
                tmpSinkHelper.m_OnBeforeEditFocusDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnBeforeEditFocus(DLxHtmlControlEvents_OnBeforeEditFocusEventHandler h)
        {
            // Removes one OnBeforeEditFocus subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnBeforeEditFocus slot is compared.
                        if (    (tmpSinkHelper.m_OnBeforeEditFocusDelegate != null) 
                            &&  (tmpSinkHelper.m_OnBeforeEditFocusDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point when other subscriptions remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnSelectionChange(DLxHtmlControlEvents_OnSelectionChangeEventHandler h)
        {
            // Adds h for OnSelectionChange.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnSelectionChange slot.
                tmpSinkHelper.m_OnSelectionChangeDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnSelectionChange(DLxHtmlControlEvents_OnSelectionChangeEventHandler h)
        {
            // Removes the earliest OnSelectionChange subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnSelectionChange slot.
                        if (    (tmpSinkHelper.m_OnSelectionChangeDelegate != null) 
                            &&  (tmpSinkHelper.m_OnSelectionChangeDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: count 1 empties the list here, so the connection point is
                            // released.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnControlSelect(DLxHtmlControlEvents_OnControlSelectEventHandler h)
        {
            // Adds h for OnControlSelect.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnControlSelect slot.
                tmpSinkHelper.m_OnControlSelectDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnControlSelect(DLxHtmlControlEvents_OnControlSelectEventHandler h)
        {
            // Removes one OnControlSelect subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnControlSelect delegate equal to h.
                        if (    (tmpSinkHelper.m_OnControlSelectDelegate != null) 
                            &&  (tmpSinkHelper.m_OnControlSelectDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only when no other helper remains.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnMouseWheel(DLxHtmlControlEvents_OnMouseWheelEventHandler h)
        {
            // Adds h for OnMouseWheel.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnMouseWheel slot.
                tmpSinkHelper.m_OnMouseWheelDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnMouseWheel(DLxHtmlControlEvents_OnMouseWheelEventHandler h)
        {
            // Removes the earliest OnMouseWheel subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnMouseWheel slot is compared.
                        if (    (tmpSinkHelper.m_OnMouseWheelDelegate != null) 
                            &&  (tmpSinkHelper.m_OnMouseWheelDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers exist.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnFocusIn(DLxHtmlControlEvents_OnFocusInEventHandler h)
        {
            // Adds h for OnFocusIn; OnFocusOut handlers are held in a separate slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and gets its cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnFocusIn slot.
                tmpSinkHelper.m_OnFocusInDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnFocusIn(DLxHtmlControlEvents_OnFocusInEventHandler h)
        {
            // Removes one OnFocusIn subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing to do.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnFocusIn slot with h.
                        if (    (tmpSinkHelper.m_OnFocusInDelegate != null) 
                            &&  (tmpSinkHelper.m_OnFocusInDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnFocusIn h, OnFocusOut g] give count 2; removing
                            // h keeps the connection point for g.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnFocusOut(DLxHtmlControlEvents_OnFocusOutEventHandler h)
        {
            // Adds h for OnFocusOut.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects when needed.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns the cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnFocusOut slot.
                tmpSinkHelper.m_OnFocusOutDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnFocusOut(DLxHtmlControlEvents_OnFocusOutEventHandler h)
        {
            // Removes the earliest OnFocusOut subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Returns if no helpers exist.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnFocusOut delegate equal to h.
                        if (    (tmpSinkHelper.m_OnFocusOutDelegate != null) 
                            &&  (tmpSinkHelper.m_OnFocusOutDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises the matched helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list has just emptied.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnActivate(DLxHtmlControlEvents_OnActivateEventHandler h)
        {
            // Adds h for OnActivate; OnDeactivate, OnBeforeActivate and OnBeforeDeactivate each
            // have their own slot.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when not connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the helper as a sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnActivate slot.
                tmpSinkHelper.m_OnActivateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnActivate(DLxHtmlControlEvents_OnActivateEventHandler h)
        {
            // Removes one OnActivate subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, no work.
                if (m_aEventSinkHelpers != null) 
                {
                    // Size before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnActivate slot is compared.
                        if (    (tmpSinkHelper.m_OnActivateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnActivateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the connection by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases only if this helper was the last.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // One removal per call.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDeactivate(DLxHtmlControlEvents_OnDeactivateEventHandler h)
        {
            // Adds h for OnDeactivate.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Sets the OnDeactivate slot.
                tmpSinkHelper.m_OnDeactivateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDeactivate(DLxHtmlControlEvents_OnDeactivateEventHandler h)
        {
            // Removes the earliest OnDeactivate subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Compares the OnDeactivate slot.
                        if (    (tmpSinkHelper.m_OnDeactivateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDeactivateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises this helper.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers [OnActivate g, OnDeactivate h] give count 2, so
                            // removing h keeps the connection point for g.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnBeforeActivate(DLxHtmlControlEvents_OnBeforeActivateEventHandler h)
        {
            // Adds h for OnBeforeActivate.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects on demand.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Advise returns this connection's cookie.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Places h in the OnBeforeActivate slot.
                tmpSinkHelper.m_OnBeforeActivateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnBeforeActivate(DLxHtmlControlEvents_OnBeforeActivateEventHandler h)
        {
            // Removes one OnBeforeActivate subscription equal to h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Exits if the list is null.
                if (m_aEventSinkHelpers != null) 
                {
                    // Count before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnBeforeActivate delegate equal to h.
                        if (    (tmpSinkHelper.m_OnBeforeActivateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnBeforeActivateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends the helper's connection.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Keeps the connection point while other helpers remain.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnBeforeDeactivate(DLxHtmlControlEvents_OnBeforeDeactivateEventHandler h)
        {
            // Adds h for OnBeforeDeactivate.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Init runs when nothing is connected.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Registers the sink.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Fills the OnBeforeDeactivate slot.
                tmpSinkHelper.m_OnBeforeDeactivateDelegate = h;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnBeforeDeactivate(DLxHtmlControlEvents_OnBeforeDeactivateEventHandler h)
        {
            // Removes the earliest OnBeforeDeactivate subscription for h.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // No list, nothing to remove.
                if (m_aEventSinkHelpers != null) 
                {
                    // Pre-removal count.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Only the OnBeforeDeactivate slot is compared.
                        if (    (tmpSinkHelper.m_OnBeforeDeactivateDelegate != null) 
                            &&  (tmpSinkHelper.m_OnBeforeDeactivateDelegate.Equals(h) == true)
                            ) 
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Unadvises by cookie.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releases when the list has just become empty.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Exits after one match.
                            break;
                        }
                        ++tmpCookie;
                    }
                }
            }    
        }
        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void add_OnDestroy(DLxHtmlControlEvents_OnDestroyEventHandler h)
        {
            // Adds h for OnDestroy with its own helper and connection, like every other add
            // method.
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            int tmpCookie;
            lock(this) {
                // Connects lazily; after a full release this reconnects through Init.
                if (m_ConnectionPoint == null) 
                    Init();
                tmpSinkHelper = new DLxHtmlControlEvents_SinkHelper();
                tmpCookie = 0;
                // Connects the helper and returns the cookie needed to detach it.
                m_ConnectionPoint.Advise(
                        tmpSinkHelper, 
                        out tmpCookie
                    );

                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stores h in the OnDestroy slot, the only slot remove_OnDestroy examines.
                tmpSinkHelper.m_OnDestroyDelegate = h;
                // Records the helper so it can be found again by handler.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>See DLxHtmlControlEvents for more details.</summary>
        public void remove_OnDestroy(DLxHtmlControlEvents_OnDestroyEventHandler h)
        {
            // Removes one OnDestroy subscription equal to h, the earliest in the list.
            int tmpAdviseCount, tmpCookie;
            DLxHtmlControlEvents_SinkHelper tmpSinkHelper;
            lock(this) {
                // Null list: nothing subscribed, so nothing happens.
                if (m_aEventSinkHelpers != null) 
                {
                    // Counts helpers of every event before removal.
                    tmpAdviseCount = m_aEventSinkHelpers.Count;
                    tmpCookie = 0;
                    while(tmpCookie < tmpAdviseCount) 
                    {
                        tmpSinkHelper = (DLxHtmlControlEvents_SinkHelper)m_aEventSinkHelpers[tmpCookie];
                        // Requires a stored OnDestroy delegate equal to h; helpers for other
                        // events are skipped.
                        if (    (tmpSinkHelper.m_OnDestroyDelegate != null) 
                            &&  (tmpSinkHelper.m_OnDestroyDelegate.Equals(h) == true)
                            ) 
                        {
                            // The helper leaves the list; its cookie is still read on the next
                            // line.
                            m_aEventSinkHelpers.RemoveAt(tmpCookie);
                            // Ends this sink's connection on the COM object.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: if this was the only helper, count is 1, so the connection
                            // point is released and the provider resets.
                            if (tmpAdviseCount <= 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }        
                            // Stops after one removal, because the saved count no longer matches
                            // the shortened list.
                            break;
                        }
                        // Moves on after a helper that does not match.
                        ++tmpCookie;
                    }
                }
            }    
        }

        /// <summary>
        /// Creates a new instance of the DLxHtmlControlEvents_EventProvider class
        /// to provide access to the DLxHtmlControlEvents_Event interface.
        /// </summary>
        /// <param name="objToWrap">
        /// The underlying COM object that implements the interface for which
        /// you want to subscribe or unsubscribe to events.
        /// </param>
        /// <remarks>
        /// You will need to create an instance of this class when you want to
        /// subscribe or unsubscribe to events in the DLxHtmlControlEvents_Event interface that are supported by the underlying COM object.
        /// </remarks>
        public DLxHtmlControlEvents_EventProvider(object objToWrap)
        {
            // The cast fails with an InvalidCastException if objToWrap does not expose
            // IConnectionPointContainer. Holding it through a WeakReference with trackResurrection
            // false means the provider does not keep the object alive; nothing is looked up until
            // the first add call runs Init.
            m_wkConnectionPointContainer = new WeakReference(
                    (IConnectionPointContainer)objToWrap, false
                );
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose() {
            // Cleanup runs first so its work is done before finalization is suppressed.
            Cleanup();
            // Tells the runtime not to finalize this instance, since Dispose has already done the
            // cleanup.
            GC.SuppressFinalize(this);
        }
        /// <summary>Holds the underlying connection point container.</summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>Holds the sink helpers that represent the event handlers.</summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>Holds the IConnectionPoint interface.</summary>
        private IConnectionPoint m_ConnectionPoint;
    }
}
