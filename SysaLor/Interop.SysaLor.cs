/*
 * Declares the managed view of a native COM toolbar and command-bar library: interfaces for
 * controls, control collections, and menu, popup and tool bars, plus the enums and the XTCOMMAND
 * record they exchange. XTToolBarClass is the creatable object. Its two Load overloads build a bar
 * from a handle/resource/window triple, or from an image handle, a command array and button text.
 * IXTControls collections are reached from menu bars, popup bars and popup controls; from each
 * collection you count, fetch, find, add and remove controls. Every interface and class member is
 * InternalCall, so each call goes straight into the native object.
 */
namespace SysaLor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Because this interface is IUnknown-based, its vtable slots follow declaration order exactly.
    /// Moving, inserting or deleting a member shifts every later slot, and calls would then land on
    /// the wrong native method. The DispIds do not fix this ordering.
    /// </summary>
    [ComImport, Guid("4E03AB90-A22D-4741-A959-274492049EEC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IXTControlPopup : IXTControlButton
    {
        [DispId(0x60010000)]
        XTControlType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010001)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60010003)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010004)]
        string Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// BOOL values travel as plain ints: zero means false and any nonzero value means true.
        /// Test against zero rather than comparing with 1.
        /// </summary>
        [DispId(0x60010006), ComAliasName("SysaLor.BOOL")]
        int BeginGroup { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }
        [DispId(0x60010008)]
        uint Flags { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6001000a)]
        string Tooltip { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6001000c), ComAliasName("SysaLor.BOOL")]
        int Enabled { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }
        [DispId(0x6001000e), ComAliasName("SysaLor.BOOL")]
        int Checked { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }
        [DispId(0x60010010), ComAliasName("SysaLor.BOOL")]
        int Visible { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
        [DispId(0x60020000)]
        XTButtonStyle Style { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Both getters hand back native interface pointers wrapped by the runtime. Each wrapper
        /// keeps a reference on the native object until it is released or collected.
        /// </summary>
        [DispId(0x60030000)]
        IXTControls Controls { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030001)]
        IXTPopupBar PopupBar { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// All strings crossing this interface are marshaled as BSTRs, so the runtime allocates and
    /// frees the native copies around each call.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4E03AB60-A22D-4741-A959-274492049EEC")]
    public interface IXTControls
    {
        [DispId(0x60010000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXTControl GetAt([In] int nIndex);
        /// <summary>
        /// Find and FindByName take the same filters and differ only in the key: a numeric nID, or
        /// a caption string. bVisible and bRecursive are BOOL ints, so pass 0 or nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXTControl Find([In] XTControlType XTControlType, [In] int nID, [In, ComAliasName("SysaLor.BOOL")] int bVisible, [In, ComAliasName("SysaLor.BOOL")] int bRecursive);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXTControl FindByName([In] XTControlType XTControlType, [In, MarshalAs(UnmanagedType.BStr)] string bstrCaption, [In, ComAliasName("SysaLor.BOOL")] int bVisible, [In, ComAliasName("SysaLor.BOOL")] int bRecursive);
        /// <summary>
        /// Creates a control of the given type with id nID and caption bstrCaption. The new
        /// control's interface is returned so it can be configured further.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXTControl Add([In] XTControlType XTControlType, [In] int nID, [In, MarshalAs(UnmanagedType.BStr)] string bstrCaption, [In] int nBefore);
        /// <summary>
        /// HMENU is passed by ref, so the native side receives a pointer at the caller's handle
        /// struct rather than a copy of its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXTControlPopup AddMenuItem([In, ComAliasName("SysaLor.HMENU")] ref HMENU__ HMENU, [In] int nIndex, [In] int nBefore);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove(int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4E03AB40-A22D-4741-A959-274492049EEC")]
    public interface IXTMenuBar : IXTCommandBar
    {
        [DispId(0x60010000)]
        XTBarType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IndexerName makes this indexer appear as a parameterized property named Controls. C#
        /// callers write bar[type], choosing which set of controls to get with an XTControlsType
        /// value.
        /// </summary>
        [IndexerName("Controls"), DispId(0x60020000)]
        IXTControls this[[In] XTControlsType XTControlsType] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("4E03AB50-A22D-4741-A959-274492049EEC")]
    public interface IXTPopupBar : IXTCommandBar
    {
        [DispId(0x60010000)]
        XTBarType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020000)]
        IXTControls Controls { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("4E03AB30-A22D-4741-A959-274492049EEC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IXTToolBar : IXTCommandBar
    {
        /// <summary>
        /// The instance handle and window handle are passed by ref as pointers. nResource travels
        /// as an unsigned int under the UINT alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, ComAliasName("SysaLor.HINSTANCE")] ref HINSTANCE__ HINSTANCE, [In, ComAliasName("SysaLor.UINT")] uint nResource, [In, ComAliasName("SysaLor.HWND")] ref HWND__ HWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
    }

    /// <summary>
    /// The inherited Load and Remove are declared again ahead of the new overload. This keeps them
    /// in the first slots of this vtable, so the added Load lands in the slot after them.
    /// </summary>
    [Guid("4E03ABA0-A22D-4741-A959-274492049EEC"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IXTToolBar2 : IXTToolBar
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, ComAliasName("SysaLor.HINSTANCE")] ref HINSTANCE__ HINSTANCE, [In, ComAliasName("SysaLor.UINT")] uint nResource, [In, ComAliasName("SysaLor.HWND")] ref HWND__ HWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
        /// <summary>
        /// pCommands marshals as a pointer to a uint, and nCommands is passed separately as a
        /// count. To hand over several ids, pass a reference to the first element of a contiguous
        /// uint array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In] int himl, [In, ComAliasName("SysaLor.UINT")] uint nCommands, [In, ComAliasName("SysaLor.UINT")] ref uint pCommands, [In, MarshalAs(UnmanagedType.BStr)] string bstrButtonText);
    }

    public enum XTBarPosition
    {
        xtBarTop = 0,
        xtBarBottom = 1,
        xtBarLeft = 2,
        xtBarRight = 3
    }

    public enum XTBarType
    {
        xtBarTypeMenuBar = 0,
        xtBarTypeNormal = 1,
        xtBarTypePopup = 2
    }

    public enum XTButtonStyle
    {
        xtButtonAutomatic = 0,
        xtButtonCaption = 1,
        xtButtonIcon = 2,
        xtButtonIconAndCaption = 3
    }

    /// <summary>
    /// Field order and Pack = 4 fix the native layout. cbSize and dwCode take offsets 0 and 4, and
    /// the two interface pointers start at 8. That gives 16 bytes in a 32-bit process and 24 in a
    /// 64-bit one, as Marshal.SizeOf reports.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct XTCOMMAND
    {
        [ComAliasName("SysaLor.UINT")]
        public uint cbSize;
        public uint dwCode;
        /// <summary>
        /// Each object field is marshaled as a raw IUnknown pointer, so it must hold a COM object
        /// or null.
        /// </summary>
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pUnknown;
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pUnknown2;
    }

    public enum XTControlType
    {
        xtControlError = 0,
        xtControlButton = 1,
        xtControlPopup = 2,
        xtControlButtonPopup = 3,
        xtControlSplitButtonPopup = 4,
        /// <summary>
        /// The jump from 4 to 12 must stay as it is, because these values are compared directly
        /// against numbers from the native side.
        /// </summary>
        xtControlActiveX = 12
    }

    public enum XTControlsType
    {
        xtControlsAll = 0,
        xtControlsContainer = 1,
        xtControlsDocServer = 2,
        xtControlsMenuItem = 3
    }

    [ComImport, ComSourceInterfaces("SysaLor.DToolBarEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("4E03ABB0-A22D-4741-A959-274492049EEC"), ClassInterface(ClassInterfaceType.None)]
    public partial class XTToolBarClass : IXTToolBar2, XTToolBar, DToolBarEvents_Event
    {
        /// <summary>
        /// These extern methods have no managed body; the runtime routes each call through the
        /// matching interface to the native object. The overloads are told apart only by parameter
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, ComAliasName("SysaLor.HINSTANCE")] ref HINSTANCE__ HINSTANCE, [In, ComAliasName("SysaLor.UINT")] uint nResource, [In, ComAliasName("SysaLor.HWND")] ref HWND__ HWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] int himl, [In, ComAliasName("SysaLor.UINT")] uint nCommands, [In, ComAliasName("SysaLor.UINT")] ref uint pCommands, [In, MarshalAs(UnmanagedType.BStr)] string bstrButtonText);
    }

    public enum xtCommands
    {
        /// <summary>
        /// These values are shared with native code, so each one must keep exactly this number.
        /// </summary>
        WM_XT_COMMAND = 0x9357,
        CBN_XT_EXECUTE = 0x1357,
        CBN_XT_UPDATE = 0x1358
    }
}
