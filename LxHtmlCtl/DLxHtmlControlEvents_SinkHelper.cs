/*
 * Receives calls through the DLxHtmlControlEvents interface and forwards each one to a matching
 * public delegate field, so .NET code can handle individual callbacks by assigning only the
 * delegates it needs. Every interface method follows one pattern: give any out parameters a
 * default, test its own delegate field for null, and, if it is set, invoke it with the same
 * arguments, passing ref and out parameters through so the handler's writes reach the caller. When
 * a field is null, the call does nothing beyond those defaults. The internal constructor sets the
 * cookie to 0 and every delegate to null, so a new instance handles nothing until fields are
 * assigned.
 */
using LxHtmlCtl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LxHtmlCtl
{
    /// <summary>
    /// The FHidden type-library flag marks this class as hidden in COM type information.
    /// ClassInterfaceType.None stops interop from generating a class interface, so COM callers
    /// reach the object only through the DLxHtmlControlEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DLxHtmlControlEvents_SinkHelper : DLxHtmlControlEvents
    {
        /// <summary>
        /// Each field holds the handler for the interface method with the same name, minus the m_
        /// prefix and Delegate suffix; for example, m_ShowUIDelegate serves ShowUI. A method reads
        /// its field at the moment it is called, so assigning or clearing a field takes effect on
        /// the next callback. A field may hold a multicast delegate, in which case every attached
        /// handler runs in order.
        /// </summary>
        public DLxHtmlControlEvents_ShowContextMenuEventHandler m_ShowContextMenuDelegate;
        public DLxHtmlControlEvents_GetHostInfoEventHandler m_GetHostInfoDelegate;
        public DLxHtmlControlEvents_ShowUIEventHandler m_ShowUIDelegate;
        public DLxHtmlControlEvents_HideUIEventHandler m_HideUIDelegate;
        public DLxHtmlControlEvents_UpdateUIEventHandler m_UpdateUIDelegate;
        public DLxHtmlControlEvents_EnableModelessEventHandler m_EnableModelessDelegate;
        public DLxHtmlControlEvents_OnDocWindowActivateEventHandler m_OnDocWindowActivateDelegate;
        public DLxHtmlControlEvents_OnFrameWindowActivateEventHandler m_OnFrameWindowActivateDelegate;
        public DLxHtmlControlEvents_ResizeBorderEventHandler m_ResizeBorderDelegate;
        public DLxHtmlControlEvents_TranslateAcceleratorEventHandler m_TranslateAcceleratorDelegate;
        public DLxHtmlControlEvents_GetOptionKeyPathEventHandler m_GetOptionKeyPathDelegate;
        public DLxHtmlControlEvents_GetDropTargetEventHandler m_GetDropTargetDelegate;
        public DLxHtmlControlEvents_GetExternalEventHandler m_GetExternalDelegate;
        public DLxHtmlControlEvents_TranslateUrlEventHandler m_TranslateUrlDelegate;
        public DLxHtmlControlEvents_FilterDataObjectEventHandler m_FilterDataObjectDelegate;
        public DLxHtmlControlEvents_ShowHelpEventHandler m_ShowHelpDelegate;
        public DLxHtmlControlEvents_ShowMessageEventHandler m_ShowMessageDelegate;
        /// <summary>
        /// OnBeforeNavigate2 hands this delegate six ref parameters, so whatever it stores in them,
        /// including entirely different objects, is what the caller sees afterwards.
        /// </summary>
        public DLxHtmlControlEvents_OnBeforeNavigate2EventHandler m_OnBeforeNavigate2Delegate;
        public DLxHtmlControlEvents_OnClientToHostWindowEventHandler m_OnClientToHostWindowDelegate;
        public DLxHtmlControlEvents_OnCommandStateChangeEventHandler m_OnCommandStateChangeDelegate;
        public DLxHtmlControlEvents_OnDocumentCompleteEventHandler m_OnDocumentCompleteDelegate;
        public DLxHtmlControlEvents_OnDownloadBeginEventHandler m_OnDownloadBeginDelegate;
        public DLxHtmlControlEvents_OnDownloadCompleteEventHandler m_OnDownloadCompleteDelegate;
        public DLxHtmlControlEvents_OnFileDownloadEventHandler m_OnFileDownloadDelegate;
        public DLxHtmlControlEvents_OnNavigateComplete2EventHandler m_OnNavigateComplete2Delegate;
        public DLxHtmlControlEvents_OnNavigateErrorEventHandler m_OnNavigateErrorDelegate;
        public DLxHtmlControlEvents_OnNewWindow2EventHandler m_OnNewWindow2Delegate;
        public DLxHtmlControlEvents_OnFullScreenEventHandler m_OnFullScreenDelegate;
        public DLxHtmlControlEvents_OnMenuBarEventHandler m_OnMenuBarDelegate;
        public DLxHtmlControlEvents_OnQuitEventHandler m_OnQuitDelegate;
        public DLxHtmlControlEvents_OnStatusBarEventHandler m_OnStatusBarDelegate;
        public DLxHtmlControlEvents_OnTheaterModeEventHandler m_OnTheaterModeDelegate;
        public DLxHtmlControlEvents_OnToolBarEventHandler m_OnToolBarDelegate;
        public DLxHtmlControlEvents_OnVisibleEventHandler m_OnVisibleDelegate;
        public DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler m_OnPrivacyImpactedStateChangeDelegate;
        public DLxHtmlControlEvents_OnProgressChangeEventHandler m_OnProgressChangeDelegate;
        public DLxHtmlControlEvents_OnWBPropertyChangeEventHandler m_OnWBPropertyChangeDelegate;
        public DLxHtmlControlEvents_OnStatusTextChangeEventHandler m_OnStatusTextChangeDelegate;
        public DLxHtmlControlEvents_OnTitleChangeEventHandler m_OnTitleChangeDelegate;
        public DLxHtmlControlEvents_OnWindowClosingEventHandler m_OnWindowClosingDelegate;
        public DLxHtmlControlEvents_OnWindowSetHeightEventHandler m_OnWindowSetHeightDelegate;
        public DLxHtmlControlEvents_OnWindowSetLeftEventHandler m_OnWindowSetLeftDelegate;
        public DLxHtmlControlEvents_OnWindowSetResizableEventHandler m_OnWindowSetResizableDelegate;
        public DLxHtmlControlEvents_OnWindowSetTopEventHandler m_OnWindowSetTopDelegate;
        public DLxHtmlControlEvents_OnWindowSetWidthEventHandler m_OnWindowSetWidthDelegate;
        public DLxHtmlControlEvents_OnNewWindow3EventHandler m_OnNewWindow3Delegate;
        public DLxHtmlControlEvents_OnHelpEventHandler m_OnHelpDelegate;
        public DLxHtmlControlEvents_OnClickEventHandler m_OnClickDelegate;
        public DLxHtmlControlEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public DLxHtmlControlEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
        public DLxHtmlControlEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
        public DLxHtmlControlEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public DLxHtmlControlEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
        public DLxHtmlControlEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        public DLxHtmlControlEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
        public DLxHtmlControlEvents_OnMouseOutEventHandler m_OnMouseOutDelegate;
        public DLxHtmlControlEvents_OnMouseOverEventHandler m_OnMouseOverDelegate;
        public DLxHtmlControlEvents_OnReadyStateChangeEventHandler m_OnReadyStateChangeDelegate;
        public DLxHtmlControlEvents_OnBeforeUpdateEventHandler m_OnBeforeUpdateDelegate;
        public DLxHtmlControlEvents_OnAfterUpdateEventHandler m_OnAfterUpdateDelegate;
        public DLxHtmlControlEvents_OnRowExitEventHandler m_OnRowExitDelegate;
        public DLxHtmlControlEvents_OnRowEnterEventHandler m_OnRowEnterDelegate;
        public DLxHtmlControlEvents_OnDragStartEventHandler m_OnDragStartDelegate;
        public DLxHtmlControlEvents_OnSelectStartEventHandler m_OnSelectStartDelegate;
        public DLxHtmlControlEvents_OnErrorUpdateEventHandler m_OnErrorUpdateDelegate;
        public DLxHtmlControlEvents_OnContextMenuEventHandler m_OnContextMenuDelegate;
        public DLxHtmlControlEvents_OnStopEventHandler m_OnStopDelegate;
        public DLxHtmlControlEvents_OnRowsDeleteEventHandler m_OnRowsDeleteDelegate;
        public DLxHtmlControlEvents_OnRowsInsertedEventHandler m_OnRowsInsertedDelegate;
        public DLxHtmlControlEvents_OnCellChangeEventHandler m_OnCellChangeDelegate;
        public DLxHtmlControlEvents_OnDocPropertyChangeEventHandler m_OnDocPropertyChangeDelegate;
        public DLxHtmlControlEvents_OnDataSetChangedEventHandler m_OnDataSetChangedDelegate;
        public DLxHtmlControlEvents_OnDataAvailableEventHandler m_OnDataAvailableDelegate;
        public DLxHtmlControlEvents_OnDataSetCompleteEventHandler m_OnDataSetCompleteDelegate;
        public DLxHtmlControlEvents_OnBeforeEditFocusEventHandler m_OnBeforeEditFocusDelegate;
        public DLxHtmlControlEvents_OnSelectionChangeEventHandler m_OnSelectionChangeDelegate;
        public DLxHtmlControlEvents_OnControlSelectEventHandler m_OnControlSelectDelegate;
        public DLxHtmlControlEvents_OnMouseWheelEventHandler m_OnMouseWheelDelegate;
        public DLxHtmlControlEvents_OnFocusInEventHandler m_OnFocusInDelegate;
        public DLxHtmlControlEvents_OnFocusOutEventHandler m_OnFocusOutDelegate;
        public DLxHtmlControlEvents_OnActivateEventHandler m_OnActivateDelegate;
        public DLxHtmlControlEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public DLxHtmlControlEvents_OnBeforeActivateEventHandler m_OnBeforeActivateDelegate;
        public DLxHtmlControlEvents_OnBeforeDeactivateEventHandler m_OnBeforeDeactivateDelegate;
        public DLxHtmlControlEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        
        /// <summary>
        /// Starts at 0 in the constructor, and none of this class's methods reads or writes it
        /// afterwards. Being public, it can be read and set by any code holding the instance.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// a through e are passed by value, and f by reference. With no handler, f returns to the
        /// caller exactly as it came in; for example, an incoming 0 stays 0.
        /// </summary>
        public void ShowContextMenu(int a, int b, int c, object d, object e, ref int f)
        {
            if (m_ShowContextMenuDelegate != null)
            {
                // Exceptions thrown by the handler are not caught in this method, so they pass out
                // to whoever made the call; the same holds for every forwarding method below.
                m_ShowContextMenuDelegate(a, b, c, d, e, ref f);
                return;
            }
        }

        /// <summary>
        /// All three parameters are ref, so the handler can read the caller's values and overwrite
        /// any of them. With no handler, the caller gets its own three values back untouched.
        /// </summary>
        public void GetHostInfo(ref int a, ref int b, ref int c)
        {
            if (m_GetHostInfoDelegate != null)
            {
                m_GetHostInfoDelegate(ref a, ref b, ref c);
                return;
            }
        }

        /// <summary>
        /// Only f is ref; the four object arguments are handed over by value, so the handler cannot
        /// swap them for the caller, only act on the objects they refer to.
        /// </summary>
        public void ShowUI(int a, object b, object c, object d, object e, ref int f)
        {
            if (m_ShowUIDelegate != null)
            {
                m_ShowUIDelegate(a, b, c, d, e, ref f);
                return;
            }
        }

        /// <summary>
        /// Takes no arguments, so the only effect is whatever the handler does; with no handler,
        /// the call returns at once.
        /// </summary>
        public void HideUI()
        {
            if (m_HideUIDelegate != null)
            {
                m_HideUIDelegate();
                return;
            }
        }

        /// <summary>
        /// Parameterless like HideUI; when no handler is set, UpdateUI has no effect at all.
        /// </summary>
        public void UpdateUI()
        {
            if (m_UpdateUIDelegate != null)
            {
                m_UpdateUIDelegate();
                return;
            }
        }

        /// <summary>
        /// The bool is passed by value, so nothing the handler does to it reaches the caller.
        /// </summary>
        public void EnableModeless(bool a)
        {
            if (m_EnableModelessDelegate != null)
            {
                m_EnableModelessDelegate(a);
                return;
            }
        }

        /// <summary>
        /// A pure notification: the flag flows one way into the handler and nothing comes back.
        /// </summary>
        public void OnDocWindowActivate(bool a)
        {
            if (m_OnDocWindowActivateDelegate != null)
            {
                m_OnDocWindowActivateDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Same shape as OnDocWindowActivate, with its own separate handler field.
        /// </summary>
        public void OnFrameWindowActivate(bool a)
        {
            if (m_OnFrameWindowActivateDelegate != null)
            {
                m_OnFrameWindowActivateDelegate(a);
                return;
            }
        }

        /// <summary>
        /// All six arguments, including the object e and the bool f, go by value, so this callback
        /// cannot return data to the caller.
        /// </summary>
        public void ResizeBorder(int a, int b, int c, int d, object e, bool f)
        {
            if (m_ResizeBorderDelegate != null)
            {
                m_ResizeBorderDelegate(a, b, c, d, e, f);
                return;
            }
        }

        /// <summary>
        /// g is the only ref parameter and the only channel back to the caller. For example, if the
        /// caller passes g = 0 and the handler sets g = 1, the caller sees 1; with no handler, the
        /// caller still sees 0.
        /// </summary>
        public void TranslateAccelerator(int a, int b, int c, int d, string e, int f, ref int g)
        {
            if (m_TranslateAcceleratorDelegate != null)
            {
                m_TranslateAcceleratorDelegate(a, b, c, d, e, f, ref g);
                return;
            }
        }

        public void GetOptionKeyPath(out string a, int b, ref int c)
        {
            // C# requires every out parameter to be assigned before the method returns, so a is
            // set to null first. Without a handler the caller receives null; with one, the
            // handler's own assignment replaces it.
            a = null;
            if (m_GetOptionKeyPathDelegate != null)
            {
                // If the delegate carries several handlers, each must assign a, and the caller
                // receives the value from the last one invoked.
                m_GetOptionKeyPathDelegate(out a, b, ref c);
                return;
            }
        }

        public void GetDropTarget(object a, out object b, ref int c)
        {
            // b defaults to null so that the no-handler path still meets the out rule. a is only
            // passed through, and c comes back as the caller passed it unless the handler changes
            // it.
            b = null;
            if (m_GetDropTargetDelegate != null)
            {
                m_GetDropTargetDelegate(a, out b, ref c);
                return;
            }
        }

        public void GetExternal(out object a, ref int b)
        {
            // a starts as null; with no handler, the caller receives null for a and its own value
            // for b.
            a = null;
            if (m_GetExternalDelegate != null)
            {
                m_GetExternalDelegate(out a, ref b);
                return;
            }
        }

        public void TranslateUrl(int a, string b, out string c, ref int d)
        {
            // c starts as null. A caller that finds null after the call cannot tell whether no
            // handler was set or a handler assigned null itself.
            c = null;
            if (m_TranslateUrlDelegate != null)
            {
                m_TranslateUrlDelegate(a, b, out c, ref d);
                return;
            }
        }

        public void FilterDataObject(object a, out object b, ref int c)
        {
            // Same out-then-forward shape as GetDropTarget: b is null unless a handler assigns it,
            // and c passes by reference.
            b = null;
            if (m_FilterDataObjectDelegate != null)
            {
                m_FilterDataObjectDelegate(a, out b, ref c);
                return;
            }
        }

        /// <summary>
        /// c is a uint and is handed to the delegate as is, so values above int.MaxValue arrive
        /// unchanged. h is the only ref parameter and the only value the handler can return.
        /// </summary>
        public void ShowHelp(int a, string b, uint c, int d, int e, int f, object g, ref int h)
        {
            if (m_ShowHelpDelegate != null)
            {
                m_ShowHelpDelegate(a, b, c, d, e, f, g, ref h);
                return;
            }
        }

        public void ShowMessage(int a, string b, string c, int d, string e, int f, out int g, ref int h)
        {
            // g is an out int, so it is zeroed first. For example, with no handler the caller
            // reads g = 0 and gets h back as it passed it in.
            g = 0;
            if (m_ShowMessageDelegate != null)
            {
                m_ShowMessageDelegate(a, b, c, d, e, f, out g, ref h);
                return;
            }
        }

        /// <summary>
        /// Every parameter except a is ref, so this call can return up to six values. With no
        /// handler, all six come back exactly as the caller passed them.
        /// </summary>
        public void OnBeforeNavigate2(object a, ref object b, ref object c, ref object d, ref object e, ref object f, ref bool g)
        {
            if (m_OnBeforeNavigate2Delegate != null)
            {
                m_OnBeforeNavigate2Delegate(a, ref b, ref c, ref d, ref e, ref f, ref g);
                return;
            }
        }

        /// <summary>
        /// Both ints are ref, so a handler can change the pair in place. For example, incoming a =
        /// 100 and b = 50 come back as 100 and 50 when no handler is set.
        /// </summary>
        public void OnClientToHostWindow(ref int a, ref int b)
        {
            if (m_OnClientToHostWindowDelegate != null)
            {
                m_OnClientToHostWindowDelegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// The int and the bool both go by value; nothing flows back.
        /// </summary>
        public void OnCommandStateChange(int a, bool b)
        {
            if (m_OnCommandStateChangeDelegate != null)
            {
                m_OnCommandStateChangeDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// a and c are by value and b is ref, so b is the only argument the handler can replace for
        /// the caller.
        /// </summary>
        public void OnDocumentComplete(object a, ref object b, bool c)
        {
            if (m_OnDocumentCompleteDelegate != null)
            {
                m_OnDocumentCompleteDelegate(a, ref b, c);
                return;
            }
        }

        /// <summary>
        /// Parameterless notification; an unset field turns it into a no-op.
        /// </summary>
        public void OnDownloadBegin()
        {
            if (m_OnDownloadBeginDelegate != null)
            {
                m_OnDownloadBeginDelegate();
                return;
            }
        }

        /// <summary>
        /// Parameterless like OnDownloadBegin, but with its own separate handler field.
        /// </summary>
        public void OnDownloadComplete()
        {
            if (m_OnDownloadCompleteDelegate != null)
            {
                m_OnDownloadCompleteDelegate();
                return;
            }
        }

        /// <summary>
        /// The single ref bool is this callback's only output; with no handler, the caller's flag
        /// is left as it was.
        /// </summary>
        public void OnFileDownload(ref bool a)
        {
            if (m_OnFileDownloadDelegate != null)
            {
                m_OnFileDownloadDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Only b is ref; a reaches the handler by value.
        /// </summary>
        public void OnNavigateComplete2(object a, ref object b)
        {
            if (m_OnNavigateComplete2Delegate != null)
            {
                m_OnNavigateComplete2Delegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// b, c, d and e are ref, so a handler can rewrite the three objects and the flag together;
        /// a stays by value.
        /// </summary>
        public void OnNavigateError(object a, ref object b, ref object c, ref object d, ref bool e)
        {
            if (m_OnNavigateErrorDelegate != null)
            {
                m_OnNavigateErrorDelegate(a, ref b, ref c, ref d, ref e);
                return;
            }
        }

        /// <summary>
        /// Both parameters are ref, so a handler can replace the object in a and change the flag in
        /// b, and the caller sees both changes.
        /// </summary>
        public void OnNewWindow2(ref object a, ref bool b)
        {
            if (m_OnNewWindow2Delegate != null)
            {
                m_OnNewWindow2Delegate(ref a, ref b);
                return;
            }
        }

        /// <summary>
        /// This method and the single-bool methods after it, through OnPrivacyImpactedStateChange,
        /// only notify: the flag goes by value and no result flows back.
        /// </summary>
        public void OnFullScreen(bool a)
        {
            if (m_OnFullScreenDelegate != null)
            {
                m_OnFullScreenDelegate(a);
                return;
            }
        }

        public void OnMenuBar(bool a)
        {
            if (m_OnMenuBarDelegate != null)
            {
                m_OnMenuBarDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Parameterless; when no handler is set, the call has no effect.
        /// </summary>
        public void OnQuit()
        {
            if (m_OnQuitDelegate != null)
            {
                m_OnQuitDelegate();
                return;
            }
        }

        public void OnStatusBar(bool a)
        {
            if (m_OnStatusBarDelegate != null)
            {
                m_OnStatusBarDelegate(a);
                return;
            }
        }

        public void OnTheaterMode(bool a)
        {
            if (m_OnTheaterModeDelegate != null)
            {
                m_OnTheaterModeDelegate(a);
                return;
            }
        }

        public void OnToolBar(bool a)
        {
            if (m_OnToolBarDelegate != null)
            {
                m_OnToolBarDelegate(a);
                return;
            }
        }

        public void OnVisible(bool a)
        {
            if (m_OnVisibleDelegate != null)
            {
                m_OnVisibleDelegate(a);
                return;
            }
        }

        public void OnPrivacyImpactedStateChange(bool a)
        {
            if (m_OnPrivacyImpactedStateChangeDelegate != null)
            {
                m_OnPrivacyImpactedStateChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Both ints go by value, so the handler can only read them.
        /// </summary>
        public void OnProgressChange(int a, int b)
        {
            if (m_OnProgressChangeDelegate != null)
            {
                m_OnProgressChangeDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// The string goes by value and is not checked here, so a null string reaches the handler
        /// as null.
        /// </summary>
        public void OnWBPropertyChange(string a)
        {
            if (m_OnWBPropertyChangeDelegate != null)
            {
                m_OnWBPropertyChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Same one-string, one-way shape as OnWBPropertyChange.
        /// </summary>
        public void OnStatusTextChange(string a)
        {
            if (m_OnStatusTextChangeDelegate != null)
            {
                m_OnStatusTextChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Same one-string, one-way shape; the handler cannot change the title text the caller
        /// holds.
        /// </summary>
        public void OnTitleChange(string a)
        {
            if (m_OnTitleChangeDelegate != null)
            {
                m_OnTitleChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// a is read-only for the handler, while b is ref; with no handler, b returns as it was
        /// passed in.
        /// </summary>
        public void OnWindowClosing(bool a, ref bool b)
        {
            if (m_OnWindowClosingDelegate != null)
            {
                m_OnWindowClosingDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// This method and the three int-taking OnWindowSet methods below pass their one int by
        /// value and return nothing.
        /// </summary>
        public void OnWindowSetHeight(int a)
        {
            if (m_OnWindowSetHeightDelegate != null)
            {
                m_OnWindowSetHeightDelegate(a);
                return;
            }
        }

        public void OnWindowSetLeft(int a)
        {
            if (m_OnWindowSetLeftDelegate != null)
            {
                m_OnWindowSetLeftDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The only bool-taking OnWindowSet method; it is also by value and returns nothing.
        /// </summary>
        public void OnWindowSetResizable(bool a)
        {
            if (m_OnWindowSetResizableDelegate != null)
            {
                m_OnWindowSetResizableDelegate(a);
                return;
            }
        }

        public void OnWindowSetTop(int a)
        {
            if (m_OnWindowSetTopDelegate != null)
            {
                m_OnWindowSetTopDelegate(a);
                return;
            }
        }

        public void OnWindowSetWidth(int a)
        {
            if (m_OnWindowSetWidthDelegate != null)
            {
                m_OnWindowSetWidthDelegate(a);
                return;
            }
        }

        /// <summary>
        /// a and b are ref, while c, d and e go by value. The handler may replace a with another
        /// object and change b, and both changes reach the caller.
        /// </summary>
        public void OnNewWindow3(ref object a, ref bool b, uint c, string d, string e)
        {
            if (m_OnNewWindow3Delegate != null)
            {
                m_OnNewWindow3Delegate(ref a, ref b, c, d, e);
                return;
            }
        }

        /// <summary>
        /// This method and the other object-plus-ref-bool methods pass the object by value and the
        /// bool by reference. With no handler, b returns to the caller unchanged; for example, an
        /// incoming false stays false.
        /// </summary>
        public void OnHelp(object a, ref bool b)
        {
            if (m_OnHelpDelegate != null)
            {
                m_OnHelpDelegate(a, ref b);
                return;
            }
        }

        public void OnClick(object a, ref bool b)
        {
            if (m_OnClickDelegate != null)
            {
                m_OnClickDelegate(a, ref b);
                return;
            }
        }

        public void OnDblClick(object a, ref bool b)
        {
            if (m_OnDblClickDelegate != null)
            {
                m_OnDblClickDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Object-only methods like this one pass a single argument by value and have no output, so
        /// the handler can act only on the object a refers to.
        /// </summary>
        public void OnKeyDown(object a)
        {
            if (m_OnKeyDownDelegate != null)
            {
                m_OnKeyDownDelegate(a);
                return;
            }
        }

        public void OnKeyUp(object a)
        {
            if (m_OnKeyUpDelegate != null)
            {
                m_OnKeyUpDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Unlike OnKeyDown and OnKeyUp, this method also passes a ref bool that the handler can
        /// change for the caller.
        /// </summary>
        public void OnKeyPress(object a, ref bool b)
        {
            if (m_OnKeyPressDelegate != null)
            {
                m_OnKeyPressDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// The mouse methods from here through OnMouseOver pass one object by value and return
        /// nothing.
        /// </summary>
        public void OnMouseDown(object a)
        {
            if (m_OnMouseDownDelegate != null)
            {
                m_OnMouseDownDelegate(a);
                return;
            }
        }

        public void OnMouseMove(object a)
        {
            if (m_OnMouseMoveDelegate != null)
            {
                m_OnMouseMoveDelegate(a);
                return;
            }
        }

        public void OnMouseUp(object a)
        {
            if (m_OnMouseUpDelegate != null)
            {
                m_OnMouseUpDelegate(a);
                return;
            }
        }

        public void OnMouseOut(object a)
        {
            if (m_OnMouseOutDelegate != null)
            {
                m_OnMouseOutDelegate(a);
                return;
            }
        }

        public void OnMouseOver(object a)
        {
            if (m_OnMouseOverDelegate != null)
            {
                m_OnMouseOverDelegate(a);
                return;
            }
        }

        /// <summary>
        /// One object by value; no result flows back.
        /// </summary>
        public void OnReadyStateChange(object a)
        {
            if (m_OnReadyStateChangeDelegate != null)
            {
                m_OnReadyStateChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Has a ref bool b that the handler can set for the caller, which OnAfterUpdate below does
        /// not.
        /// </summary>
        public void OnBeforeUpdate(object a, ref bool b)
        {
            if (m_OnBeforeUpdateDelegate != null)
            {
                m_OnBeforeUpdateDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Object only, by value: unlike OnBeforeUpdate, there is nothing the handler can write
        /// back.
        /// </summary>
        public void OnAfterUpdate(object a)
        {
            if (m_OnAfterUpdateDelegate != null)
            {
                m_OnAfterUpdateDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Carries a ref bool b; the paired OnRowEnter below has none.
        /// </summary>
        public void OnRowExit(object a, ref bool b)
        {
            if (m_OnRowExitDelegate != null)
            {
                m_OnRowExitDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Object only, so no value can be returned to the caller.
        /// </summary>
        public void OnRowEnter(object a)
        {
            if (m_OnRowEnterDelegate != null)
            {
                m_OnRowEnterDelegate(a);
                return;
            }
        }

        /// <summary>
        /// b is ref; a handler that leaves it alone returns the caller's original value.
        /// </summary>
        public void OnDragStart(object a, ref bool b)
        {
            if (m_OnDragStartDelegate != null)
            {
                m_OnDragStartDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Same object-plus-ref-bool shape as OnDragStart, with a separate field.
        /// </summary>
        public void OnSelectStart(object a, ref bool b)
        {
            if (m_OnSelectStartDelegate != null)
            {
                m_OnSelectStartDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// b passes by reference, so the handler's final assignment is what the caller reads.
        /// </summary>
        public void OnErrorUpdate(object a, ref bool b)
        {
            if (m_OnErrorUpdateDelegate != null)
            {
                m_OnErrorUpdateDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Same object-plus-ref-bool shape; b comes back unchanged when no handler is set.
        /// </summary>
        public void OnContextMenu(object a, ref bool b)
        {
            if (m_OnContextMenuDelegate != null)
            {
                m_OnContextMenuDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Same object-plus-ref-bool shape, with its own handler field.
        /// </summary>
        public void OnStop(object a, ref bool b)
        {
            if (m_OnStopDelegate != null)
            {
                m_OnStopDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// The row, cell, property and data-set methods from here through OnSelectionChange pass
        /// one object by value and return nothing.
        /// </summary>
        public void OnRowsDelete(object a)
        {
            if (m_OnRowsDeleteDelegate != null)
            {
                m_OnRowsDeleteDelegate(a);
                return;
            }
        }

        public void OnRowsInserted(object a)
        {
            if (m_OnRowsInsertedDelegate != null)
            {
                m_OnRowsInsertedDelegate(a);
                return;
            }
        }

        public void OnCellChange(object a)
        {
            if (m_OnCellChangeDelegate != null)
            {
                m_OnCellChangeDelegate(a);
                return;
            }
        }

        public void OnDocPropertyChange(object a)
        {
            if (m_OnDocPropertyChangeDelegate != null)
            {
                m_OnDocPropertyChangeDelegate(a);
                return;
            }
        }

        public void OnDataSetChanged(object a)
        {
            if (m_OnDataSetChangedDelegate != null)
            {
                m_OnDataSetChangedDelegate(a);
                return;
            }
        }

        public void OnDataAvailable(object a)
        {
            if (m_OnDataAvailableDelegate != null)
            {
                m_OnDataAvailableDelegate(a);
                return;
            }
        }

        public void OnDataSetComplete(object a)
        {
            if (m_OnDataSetCompleteDelegate != null)
            {
                m_OnDataSetCompleteDelegate(a);
                return;
            }
        }

        public void OnBeforeEditFocus(object a)
        {
            if (m_OnBeforeEditFocusDelegate != null)
            {
                m_OnBeforeEditFocusDelegate(a);
                return;
            }
        }

        public void OnSelectionChange(object a)
        {
            if (m_OnSelectionChangeDelegate != null)
            {
                m_OnSelectionChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// b is ref, so this callback, unlike OnSelectionChange, can return a flag.
        /// </summary>
        public void OnControlSelect(object a, ref bool b)
        {
            if (m_OnControlSelectDelegate != null)
            {
                m_OnControlSelectDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Same object-plus-ref-bool shape as OnControlSelect.
        /// </summary>
        public void OnMouseWheel(object a, ref bool b)
        {
            if (m_OnMouseWheelDelegate != null)
            {
                m_OnMouseWheelDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Object only, by value; the paired OnFocusOut has the same shape.
        /// </summary>
        public void OnFocusIn(object a)
        {
            if (m_OnFocusInDelegate != null)
            {
                m_OnFocusInDelegate(a);
                return;
            }
        }

        public void OnFocusOut(object a)
        {
            if (m_OnFocusOutDelegate != null)
            {
                m_OnFocusOutDelegate(a);
                return;
            }
        }

        /// <summary>
        /// OnActivate and OnDeactivate take only an object, while the OnBefore variants below also
        /// pass a ref bool.
        /// </summary>
        public void OnActivate(object a)
        {
            if (m_OnActivateDelegate != null)
            {
                m_OnActivateDelegate(a);
                return;
            }
        }

        public void OnDeactivate(object a)
        {
            if (m_OnDeactivateDelegate != null)
            {
                m_OnDeactivateDelegate(a);
                return;
            }
        }

        /// <summary>
        /// b is ref, so a handler can change it before the caller reads it back.
        /// </summary>
        public void OnBeforeActivate(object a, ref bool b)
        {
            if (m_OnBeforeActivateDelegate != null)
            {
                m_OnBeforeActivateDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// Same shape as OnBeforeActivate, with its own handler field.
        /// </summary>
        public void OnBeforeDeactivate(object a, ref bool b)
        {
            if (m_OnBeforeDeactivateDelegate != null)
            {
                m_OnBeforeDeactivateDelegate(a, ref b);
                return;
            }
        }

        /// <summary>
        /// The last callback; it takes no arguments and, with no handler, does nothing.
        /// </summary>
        public void OnDestroy()
        {
            if (m_OnDestroyDelegate != null)
            {
                m_OnDestroyDelegate();
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. It gives each of the 85
        /// delegate fields an explicit null and the cookie 0, so a new sink leaves every callback
        /// unhandled until its field is assigned.
        /// </summary>
        internal DLxHtmlControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ShowContextMenuDelegate = null;
            this.m_GetHostInfoDelegate = null;
            this.m_ShowUIDelegate = null;
            this.m_HideUIDelegate = null;
            this.m_UpdateUIDelegate = null;
            this.m_EnableModelessDelegate = null;
            this.m_OnDocWindowActivateDelegate = null;
            this.m_OnFrameWindowActivateDelegate = null;
            this.m_ResizeBorderDelegate = null;
            this.m_TranslateAcceleratorDelegate = null;
            this.m_GetOptionKeyPathDelegate = null;
            this.m_GetDropTargetDelegate = null;
            this.m_GetExternalDelegate = null;
            this.m_TranslateUrlDelegate = null;
            this.m_FilterDataObjectDelegate = null;
            this.m_ShowHelpDelegate = null;
            this.m_ShowMessageDelegate = null;
            this.m_OnBeforeNavigate2Delegate = null;
            this.m_OnClientToHostWindowDelegate = null;
            this.m_OnCommandStateChangeDelegate = null;
            this.m_OnDocumentCompleteDelegate = null;
            this.m_OnDownloadBeginDelegate = null;
            this.m_OnDownloadCompleteDelegate = null;
            this.m_OnFileDownloadDelegate = null;
            this.m_OnNavigateComplete2Delegate = null;
            this.m_OnNavigateErrorDelegate = null;
            this.m_OnNewWindow2Delegate = null;
            this.m_OnFullScreenDelegate = null;
            this.m_OnMenuBarDelegate = null;
            this.m_OnQuitDelegate = null;
            this.m_OnStatusBarDelegate = null;
            this.m_OnTheaterModeDelegate = null;
            this.m_OnToolBarDelegate = null;
            this.m_OnVisibleDelegate = null;
            this.m_OnPrivacyImpactedStateChangeDelegate = null;
            this.m_OnProgressChangeDelegate = null;
            this.m_OnWBPropertyChangeDelegate = null;
            this.m_OnStatusTextChangeDelegate = null;
            this.m_OnTitleChangeDelegate = null;
            this.m_OnWindowClosingDelegate = null;
            this.m_OnWindowSetHeightDelegate = null;
            this.m_OnWindowSetLeftDelegate = null;
            this.m_OnWindowSetResizableDelegate = null;
            this.m_OnWindowSetTopDelegate = null;
            this.m_OnWindowSetWidthDelegate = null;
            this.m_OnNewWindow3Delegate = null;
            this.m_OnHelpDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnKeyDownDelegate = null;
            this.m_OnKeyUpDelegate = null;
            this.m_OnKeyPressDelegate = null;
            this.m_OnMouseDownDelegate = null;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnMouseUpDelegate = null;
            this.m_OnMouseOutDelegate = null;
            this.m_OnMouseOverDelegate = null;
            this.m_OnReadyStateChangeDelegate = null;
            this.m_OnBeforeUpdateDelegate = null;
            this.m_OnAfterUpdateDelegate = null;
            this.m_OnRowExitDelegate = null;
            this.m_OnRowEnterDelegate = null;
            this.m_OnDragStartDelegate = null;
            this.m_OnSelectStartDelegate = null;
            this.m_OnErrorUpdateDelegate = null;
            this.m_OnContextMenuDelegate = null;
            this.m_OnStopDelegate = null;
            this.m_OnRowsDeleteDelegate = null;
            this.m_OnRowsInsertedDelegate = null;
            this.m_OnCellChangeDelegate = null;
            this.m_OnDocPropertyChangeDelegate = null;
            this.m_OnDataSetChangedDelegate = null;
            this.m_OnDataAvailableDelegate = null;
            this.m_OnDataSetCompleteDelegate = null;
            this.m_OnBeforeEditFocusDelegate = null;
            this.m_OnSelectionChangeDelegate = null;
            this.m_OnControlSelectDelegate = null;
            this.m_OnMouseWheelDelegate = null;
            this.m_OnFocusInDelegate = null;
            this.m_OnFocusOutDelegate = null;
            this.m_OnActivateDelegate = null;
            this.m_OnDeactivateDelegate = null;
            this.m_OnBeforeActivateDelegate = null;
            this.m_OnBeforeDeactivateDelegate = null;
            // After this assignment, all 85 delegate fields listed above are null, matching the 85
            // forwarding methods, each of which then falls through its null test.
            this.m_OnDestroyDelegate = null;
        }
    }
}
