/*
 * Declares managed views of a COM control-bar library: IUnknown-based interfaces for menus, bands,
 * command bars, context menus and an animation control, coclass wrappers, placeholder handle
 * structs and a set of HRESULT error codes. Calling code creates CommandBarClass, CtxMenuClass or
 * AnimateClass with new, which activates the COM object by the class GUID, and then reaches its
 * methods through the interfaces' vtable slots. Menu events flow the other way.
 * DMenuEvents_EventProvider holds a connection-point container weakly, and for each handler added
 * it advises a new DMenuEvents_SinkHelper that forwards dispatch calls to that one delegate. All
 * three add/remove pairs share the provider's lock, its lazily created connection point and its
 * list of sinks.
 */
namespace ControlBar { 
    using System; 
    using System.Runtime.InteropServices; 
    using System.Runtime.InteropServices.ComTypes; 
    using System.Runtime.CompilerServices; 
    
    
    /// <summary>
    ///IMenu Interface</summary>
    [ComImport()]
    [Guid("C092C0B3-18F9-11D4-AA9F-204C4F4F5020")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMenu {
        
        /// <summary>
        /// Members of an IUnknown-based imported interface are bound to vtable slots by declaration
        /// order, so AddItem must stay first, and no member here may be reordered or inserted.
        /// Label and MsgText are passed as BSTRs, and the bitmap struct is passed by reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuItem AddItem(
                        [In] System.UInt16 entry, 
                        [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint Id, 
                        [In] [MarshalAs(UnmanagedType.BStr)] string Label, 
                        [In] [MarshalAs(UnmanagedType.BStr)] string MsgText, 
                        [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.wireHBITMAP")] ref _userHBITMAP hbmp);
        
        /// <summary>
        /// Takes a uint Id of the same kind that AddItem receives and returns the result as a COM
        /// interface pointer typed as MenuItem.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuItem item([In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint Id);
        
        /// <summary>
        /// None of these methods are PreserveSig, so a failure HRESULT from the COM object is
        /// raised as an exception rather than returned.
        /// </summary>
        void Remove([In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint Id);
        
        void CancelEvent();
        
        /// <summary>
        /// BOOL is carried as int: zero reads as false and any nonzero value reads as true, so
        /// callers should test for != 0 rather than == 1.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        [DispId(0x60020004)]
        int TbVisible {
            
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            get;
            
            [param: In]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            set;
        }
    }
    
    /// <summary>
    ///IBand Interface</summary>
    [ComImport()]
    [Guid("C092C0A3-18F9-11D4-AA9F-204C4F4F5020")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBand {
        
        /// <summary>
        /// Only a getter is declared, so the property occupies a single vtable slot and cannot be
        /// assigned from managed code.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")]
        [DispId(0x60020000)]
        uint Id {
            
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")]
            get;
        }
        
        /// <summary>
        /// Same BOOL-as-int convention as TbVisible: zero is hidden or false, and nonzero is true.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
        [DispId(0x60020001)]
        int Visible {
            
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            get;
            
            [param: In]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")]
            set;
        }
    }
    
    /// <summary>
    ///ICommandBar Interface</summary>
    [ComImport()]
    [Guid("C092C0A1-18F9-11D4-AA9F-204C4F4F5020")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICommandBar {
        
        /// <summary>
        /// The resource instance is exposed as explicit SpecialName accessor methods rather than a
        /// C# property. The getter must stay ahead of the setter to keep the slot order, and it
        /// returns the one-int handle struct by value.
        /// </summary>
        [SpecialName]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HINSTANCE")]
        HINSTANCE__ get_ResInst();
        
        /// <summary>
        /// The argument is passed by ref, so the address of the caller's 4-byte struct is marshaled
        /// instead of a copy.
        /// </summary>
        [SpecialName]
        void set_ResInst([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HINSTANCE")] [In] ref HINSTANCE__ pVal);
        
        /// <summary>
        /// Takes three uint identifiers, a menu, a toolbar and a band, and returns an IMenuBar
        /// interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IMenuBar LoadMenuBar(
                            [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrMenu, 
                            [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrToolbar, 
                            [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idBand);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        ToolBar LoadToolBar(
                           [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrToolbar, 
                           [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idBand);
        
        /// <summary>
        /// The window object is marshaled as a bare IUnknown. RemoveDW takes the same shape, so a
        /// caller detaching a window passes the same object it gave to AddDW.
        /// </summary>
        void AddDW([In] [MarshalAs(UnmanagedType.IUnknown)] object pOleWindow);
        
        void RemoveDW([In] [MarshalAs(UnmanagedType.IUnknown)] object pOleWindow);
        
        /// <summary>
        /// FHidden only hides About from type-library browsers. It still occupies a vtable slot and
        /// must not be removed.
        /// </summary>
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        void About();
    }
    
    /// <summary>
    ///ICtxMenu Interface</summary>
    [ComImport()]
    [Guid("C092C0D1-18F9-11D4-AA9F-204C4F4F5020")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICtxMenu {
        
        /// <summary>
        /// The instance handle goes by reference, with a menu resource id and a bitmap resource id
        /// as plain uints.
        /// </summary>
        void LoadMenu(
                     [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HINSTANCE")] ref HINSTANCE__ hInstResource, 
                     [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrMenu, 
                     [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrBitmap);
        
        /// <summary>
        /// bNotify is optional and defaults to 1, so a C# caller that omits it passes TRUE. The
        /// uint result is returned directly because the method is not PreserveSig.
        /// </summary>
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")]
        uint Track(
                  [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HWND")] ref HWND__ HWND, 
                  [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint nSubMenu, 
                  [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.POINT")] ref POINT pt, 
                  [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")] int bNotify = 1);
    }
    
    /// <summary>
    ///HICON__ Struct</summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct HICON__ 
    {
        /// <summary>
        ///unused Field</summary>
        public int unused;
    }
    
    /// <summary>
    ///HINSTANCE__ Struct</summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct HINSTANCE__ 
    {
        /// <summary>
        ///unused Field</summary>
        public int unused;
    }
    
    /// <summary>
    ///HMENU__ Struct</summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct HMENU__ 
    {
        /// <summary>
        ///unused Field</summary>
        public int unused;
    }
    
    /// <summary>
    ///HWND__ Struct</summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct HWND__ 
    {
        /// <summary>
        ///unused Field</summary>
        public int unused;
    }
    
    /// <summary>
    ///HIMAGELIST__ Struct</summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct HIMAGELIST__ 
    {
        /// <summary>
        ///unused Field</summary>
        public int unused;
    }
    
    /// <summary>
    ///DMenuEvents Event Interface</summary>
    [ComImport()]
    [Guid("C092C0B4-18F9-11D4-AA9F-204C4F4F5020")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DMenuEvents {
        
        /// <summary>
        /// This is a dispatch interface, so incoming events are matched by DispId 1, 2 and 3 and
        /// not by member order. The DispId values are what bind each event, and each passes its
        /// argument as IUnknown.
        /// </summary>
        [DispId(1)]
        void OnInitMenu([In] [MarshalAs(UnmanagedType.IUnknown)] object menu);
        
        [DispId(2)]
        void OnBeforeMenuItemChange([In] [MarshalAs(UnmanagedType.IUnknown)] object item);
        
        [DispId(3)]
        void OnMenuItemChange([In] [MarshalAs(UnmanagedType.IUnknown)] object item);
    }
    
    /// <summary>
    ///DMenuEvents_OnInitMenuEventHandler Delegate</summary>
    [ComVisible(false)]
    public delegate void DMenuEvents_OnInitMenuEventHandler([In] [MarshalAs(UnmanagedType.IUnknown)] object menu);
    
    /// <summary>
    ///DMenuEvents_OnBeforeMenuItemChangeEventHandler Delegate</summary>
    [ComVisible(false)]
    public delegate void DMenuEvents_OnBeforeMenuItemChangeEventHandler([In] [MarshalAs(UnmanagedType.IUnknown)] object item);
    
    /// <summary>
    ///DMenuEvents_OnMenuItemChangeEventHandler Delegate</summary>
    [ComVisible(false)]
    public delegate void DMenuEvents_OnMenuItemChangeEventHandler([In] [MarshalAs(UnmanagedType.IUnknown)] object item);
    
    /// <summary>
    ///DMenuEvents_SinkHelper Class</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DMenuEvents_SinkHelper : DMenuEvents {
        
        /// <summary>
        /// The provider sets exactly one of these three delegate fields on each sink it creates.
        /// The other two stay null, so that sink ignores those events.
        /// </summary>
        public DMenuEvents_OnInitMenuEventHandler m_OnInitMenuDelegate;
        
        public DMenuEvents_OnBeforeMenuItemChangeEventHandler m_OnBeforeMenuItemChangeDelegate;
        
        public DMenuEvents_OnMenuItemChangeEventHandler m_OnMenuItemChangeDelegate;
        
        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise. It is the only handle Unadvise
        /// accepts for disconnecting this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// A call with no delegate for this event is dropped silently. This is how a sink created
        /// for another event ignores OnInitMenu.
        /// </summary>
        public void OnInitMenu(object a) {
            if ((this.m_OnInitMenuDelegate != null)) {
                this.m_OnInitMenuDelegate(a);
            }
        }
        
        /// <summary>
        /// Same null-guarded forwarding as OnInitMenu, for DispId 2.
        /// </summary>
        public void OnBeforeMenuItemChange(object a) {
            if ((this.m_OnBeforeMenuItemChangeDelegate != null)) {
                this.m_OnBeforeMenuItemChangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Same null-guarded forwarding, for DispId 3.
        /// </summary>
        public void OnMenuItemChange(object a) {
            if ((this.m_OnMenuItemChangeDelegate != null)) {
                this.m_OnMenuItemChangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates sinks. The explicit assignments match the field
        /// defaults.
        /// </summary>
        internal DMenuEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnInitMenuDelegate = null;
            this.m_OnBeforeMenuItemChangeDelegate = null;
            this.m_OnMenuItemChangeDelegate = null;
        }
    }
    
    /// <summary>
    ///DMenuEvents_EventProvider Class</summary>
    internal sealed partial class DMenuEvents_EventProvider : DMenuEvents_Event, IDisposable {
        
        /// <summary>
        /// A weak reference, so the provider does not keep the COM container alive. If the
        /// container is collected before the first add, Init finds a null Target.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Null until the first add, and null again after the last handler is removed. Each entry
        /// is one advised sink with one delegate.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Doubles as the initialization flag: a null value makes the next add call Init, which
        /// finds the connection point again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only under the provider lock, from an add method, when no connection point is held.
        /// </summary>
        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            // The interface ID of the connection point to look up, built from a 16-byte array.
            System.Guid tmpIID = new System.Guid(new byte[] { 180, 192, 146, 192, 249, 24, 212, 17, 170, 159, 32, 76, 79, 79, 80, 32 });
            // If the container has been collected, Target is null, the cast yields null and the
            // next line throws a NullReferenceException.
            IConnectionPointContainer CP = ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target));
            // FindConnectionPoint is not PreserveSig, so a container that lacks this connection
            // point raises a COMException, and the fields stay unchanged.
            CP.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // A fresh list replaces the null left by construction or by the last removal.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add creates and advises its own sink, even for a delegate that is already
        /// registered. Adding the same handler twice gives two sinks, two cookies and two calls per
        /// event.
        /// </summary>
        public void add_OnInitMenu(DMenuEvents_OnInitMenuEventHandler a) {
            // Locking on the provider itself serializes all add and remove methods for all three
            // events, so Init runs once and the list is not changed concurrently.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DMenuEvents_SinkHelper tmpSinkHelper = new DMenuEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the sink is never added to the list, and the list stays as it
                // was.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_OnInitMenuDelegate = a;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose delegate equals the argument. Example: two handlers
        /// are added, so the count is 2. Removing the first breaks out early, leaving one sink.
        /// Removing the second sees a count of 1, so it also releases the connection point and
        /// resets both fields.
        /// </summary>
        public void remove_OnInitMenu(DMenuEvents_OnInitMenuEventHandler a) {
            lock (this) {
                // A null list means nothing is advised, so removing in that state, or removing an
                // unknown delegate, does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read before any removal. The loop exits right after the single
                    // RemoveAt, so the shifted indices are never read.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int idx = 0; (idx < count); idx = (idx + 1)) {
                        DMenuEvents_SinkHelper tmpSinkHelper = ((DMenuEvents_SinkHelper)(this.m_aEventSinkHelpers[idx]));
                        // Delegate Equals compares the target object and the method, so a new
                        // delegate for the same method and instance matches the one that was
                        // added.
                        if (((tmpSinkHelper.m_OnInitMenuDelegate != null) 
                                    && tmpSinkHelper.m_OnInitMenuDelegate.Equals(a))) {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // A count above 1 means other sinks, possibly for other events, are
                            // still advised, so the connection point must stay.
                            if ((count > 1)) {
                                break;
                            }
                            // The last sink is gone. The runtime wrapper for the connection point
                            // is released, and both fields are reset so the next add runs Init
                            // again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnInitMenu, but the new sink carries only the OnBeforeMenuItemChange
        /// delegate.
        /// </summary>
        public void add_OnBeforeMenuItemChange(DMenuEvents_OnBeforeMenuItemChangeEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DMenuEvents_SinkHelper tmpSinkHelper = new DMenuEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_OnBeforeMenuItemChangeDelegate = a;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_OnInitMenu, matching only on the OnBeforeMenuItemChange delegate.
        /// The count check still covers sinks for all three events.
        /// </summary>
        public void remove_OnBeforeMenuItemChange(DMenuEvents_OnBeforeMenuItemChangeEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int idx = 0; (idx < count); idx = (idx + 1)) {
                        DMenuEvents_SinkHelper tmpSinkHelper = ((DMenuEvents_SinkHelper)(this.m_aEventSinkHelpers[idx]));
                        if (((tmpSinkHelper.m_OnBeforeMenuItemChangeDelegate != null) 
                                    && tmpSinkHelper.m_OnBeforeMenuItemChangeDelegate.Equals(a))) {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnInitMenu, but the new sink carries only the OnMenuItemChange
        /// delegate.
        /// </summary>
        public void add_OnMenuItemChange(DMenuEvents_OnMenuItemChangeEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DMenuEvents_SinkHelper tmpSinkHelper = new DMenuEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_OnMenuItemChangeDelegate = a;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_OnInitMenu, matching only on the OnMenuItemChange delegate.
        /// </summary>
        public void remove_OnMenuItemChange(DMenuEvents_OnMenuItemChangeEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int idx = 0; (idx < count); idx = (idx + 1)) {
                        DMenuEvents_SinkHelper tmpSinkHelper = ((DMenuEvents_SinkHelper)(this.m_aEventSinkHelpers[idx]));
                        if (((tmpSinkHelper.m_OnMenuItemChangeDelegate != null) 
                                    && tmpSinkHelper.m_OnMenuItemChangeDelegate.Equals(a))) {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the source object does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first handler is
        /// added.
        /// </summary>
        public DMenuEvents_EventProvider(object a) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(a)), false);
        }
        
        /// <summary>
        /// Looks up a non-public instance method named Finalize through reflection and invokes it.
        /// It then calls SuppressFinalize so the garbage collector does not run finalization a
        /// second time.
        /// </summary>
        public void Dispose() {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///IAnimate Interface</summary>
    [ComImport()]
    [Guid("C4E591B1-5668-11D4-B468-00105AEFBBEF")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAnimate {
        
        /// <summary>
        /// Open takes a single BSTR. Play takes three uints. Seek takes one uint, and Stop and
        /// Close take none. Like the other IUnknown interfaces, the slot order is fixed by
        /// declaration order.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Open([MarshalAs(UnmanagedType.BStr)] string avi);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Play([ComAliasName("ControlBar.UINT")] uint nFrom, [ComAliasName("ControlBar.UINT")] uint nTo, [ComAliasName("ControlBar.UINT")] uint nRep);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stop();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Seek([ComAliasName("ControlBar.UINT")] uint nTo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
    }
    
    /// <summary>
    ///AnimateClass Class</summary>
    [ComImport()]
    [Guid("C4E591B0-5668-11D4-B468-00105AEFBBEF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AnimateClass : IAnimate, Animate {
        
        /// <summary>
        /// The extern bodies with InternalCall and Runtime flags are supplied by the runtime, which
        /// routes each call to the matching IAnimate slot on the COM object behind this instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Open([MarshalAs(UnmanagedType.BStr)] string avi);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Play([ComAliasName("ControlBar.UINT")] uint nFrom, [ComAliasName("ControlBar.UINT")] uint nTo, [ComAliasName("ControlBar.UINT")] uint nRep);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek([ComAliasName("ControlBar.UINT")] uint nTo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
    }
    
    /// <summary>
    ///CBERRORS Enum</summary>
    public enum CBERRORS {
        
        /// <summary>
        ///E_CB_ERROR Const</summary>
        E_CB_ERROR = unchecked((int)0x80040200),
        
        /// <summary>
        ///E_CB_BANDID Const</summary>
        E_CB_BANDID = unchecked((int)0x80040201),
        
        /// <summary>
        ///E_CB_DUPID Const</summary>
        E_CB_DUPID = unchecked((int)0x80040202),
        
        /// <summary>
        ///E_CB_MENUBAR Const</summary>
        E_CB_MENUBAR = unchecked((int)0x80040203),
        
        /// <summary>
        ///E_CB_HINST Const</summary>
        E_CB_HINST = unchecked((int)0x80040204),
        
        /// <summary>
        ///E_CB_RES Const</summary>
        E_CB_RES = unchecked((int)0x80040205),
        
        /// <summary>
        ///E_CB_TOOLB Const</summary>
        E_CB_TOOLB = unchecked((int)0x80040206),
        
        /// <summary>
        ///E_CB_MENU Const</summary>
        E_CB_MENU = unchecked((int)0x80040207),
        
        /// <summary>
        ///E_CB_ICON Const</summary>
        E_CB_ICON = unchecked((int)0x80040208),
        
        /// <summary>
        ///E_CB_BMP Const</summary>
        E_CB_BMP = unchecked((int)0x80040209),
        
        /// <summary>
        ///E_CB_SUBMENU Const</summary>
        E_CB_SUBMENU = unchecked((int)0x80040210),
        
        /// <summary>
        ///E_CB_TBDATA Const</summary>
        E_CB_TBDATA = unchecked((int)0x80040211),
        
        /// <summary>
        ///E_CB_ENTRY Const</summary>
        E_CB_ENTRY = unchecked((int)0x80040212),
        
        /// <summary>
        ///E_CB_ITEMID Const</summary>
        E_CB_ITEMID = unchecked((int)0x80040213),
        
        /// <summary>
        ///E_CB_INVALIDITEM Const</summary>
        E_CB_INVALIDITEM = unchecked((int)0x80040214),
        
        /// <summary>
        ///E_CB_VIRTUALITEM Const</summary>
        E_CB_VIRTUALITEM = unchecked((int)0x80040215),
    }
    
    /// <summary>
    ///CommandBarClass Class</summary>
    [ComImport()]
    [Guid("C092C0A0-18F9-11D4-AA9F-204C4F4F5020")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class CommandBarClass : ICommandBar, CommandBar {
        
        /// <summary>
        /// Every member has the same runtime-supplied extern form. Constructing CommandBarClass
        /// with new activates the COM class by its GUID, and FCanCreate marks it creatable.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HINSTANCE")]
        public virtual extern HINSTANCE__ get_ResInst();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        public virtual extern void set_ResInst([System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HINSTANCE")] [In] ref HINSTANCE__ pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMenuBar LoadMenuBar([In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrMenu, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrToolbar, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idBand);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ToolBar LoadToolBar([In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrToolbar, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idBand);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDW([In] [MarshalAs(UnmanagedType.IUnknown)] object pOleWindow);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveDW([In] [MarshalAs(UnmanagedType.IUnknown)] object pOleWindow);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        public virtual extern void About();
    }
    
    /// <summary>
    ///CtxMenuClass Class</summary>
    [ComImport()]
    [Guid("C092C0D0-18F9-11D4-AA9F-204C4F4F5020")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class CtxMenuClass : ICtxMenu, CtxMenu {
        
        /// <summary>
        /// LoadMenu forwards through ICtxMenu to the COM object, with the instance handle passed by
        /// reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadMenu([In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HINSTANCE")] ref HINSTANCE__ hInstResource, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrMenu, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint idrBitmap);
        
        /// <summary>
        /// The default bNotify = 1 is repeated here because C# takes optional-parameter defaults
        /// from the static type being called through, so callers using CtxMenuClass directly also
        /// get TRUE.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")]
        public virtual extern uint Track([In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.HWND")] ref HWND__ HWND, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.UINT")] uint nSubMenu, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.POINT")] ref POINT pt, [In] [System.Runtime.InteropServices.ComAliasNameAttribute("ControlBar.BOOL")] int bNotify = 1);
    }
}
