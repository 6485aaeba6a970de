/*
 * Declares a COM interface and coclass through which managed code drives an external control. The
 * control can open a file, a file dialog or a URI, return a document and a window object, run an
 * expression or a named action, take an IDispatch object under a name, and report its ready state.
 * No member has a managed body: the runtime forwards each call to the COM object, passing strings
 * as BSTR and objects as IDispatch.
 */
namespace RenesisXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ComImport with this Guid marks the interface as defined by the COM object, so casting a COM
    /// object to it queries that object for this Guid.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("a899f13f-b8d8-43c7-9ab0-697265ea4001")]
    public interface IRenesisCtrl
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpenFile([MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpenFileDialog();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void loadFromURI([MarshalAs(UnmanagedType.BStr)] string uri);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object getSVGDocument();
        /// <summary>
        /// pVal is marshalled as an IDispatch pointer, so an object passed here must be exposable
        /// to COM through IDispatch.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void injectInterface([In, MarshalAs(UnmanagedType.BStr)] string objectName, [In, MarshalAs(UnmanagedType.IDispatch)] object pVal);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void execExpression([In, MarshalAs(UnmanagedType.BStr)] string expr);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void callAction([In, MarshalAs(UnmanagedType.BStr)] string actionName);
        [DispId(5)]
        object window { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Read-only; its values come from tagREADYSTATE, from uninitialized (0) up to complete
        /// (4).
        /// </summary>
        [DispId(-525)]
        tagREADYSTATE ReadyState { get; }
    }

    /// <summary>
    /// ClassInterface None means no class interface is generated for this class; it is reached only
    /// through the interfaces it implements.
    /// </summary>
    [TypeLibType((short) 0x10), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRenesisCtrlEvents_SinkHelper : _IRenesisCtrlEvents
    {
        /// <summary>
        /// Public so code outside the class can store and read the cookie; it is zero until set.
        /// </summary>
        public int m_dwCookie;

        internal _IRenesisCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Constructing this ComImport class with new makes the runtime create the COM object with this
    /// Guid; ComSourceInterfaces names the event interface the object raises events through.
    /// </summary>
    [ComImport, Guid("ac159093-1683-4ba2-9dcf-0c350141d7f2"), TypeLibType((short) 0x22), ComSourceInterfaces("RenesisXLib._IRenesisCtrlEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class RenesisCtrlClass : IRenesisCtrl, RenesisCtrl, _IRenesisCtrlEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void OpenFile([MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OpenFileDialog();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void loadFromURI([MarshalAs(UnmanagedType.BStr)] string uri);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void execExpression([In, MarshalAs(UnmanagedType.BStr)] string expr);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void callAction([In, MarshalAs(UnmanagedType.BStr)] string actionName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object getSVGDocument();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void injectInterface([In, MarshalAs(UnmanagedType.BStr)] string objectName, [In, MarshalAs(UnmanagedType.IDispatch)] object pVal);
        [DispId(5)]
        public virtual extern object window { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(-525)]
        public virtual extern tagREADYSTATE ReadyState { get; }
    }
}
