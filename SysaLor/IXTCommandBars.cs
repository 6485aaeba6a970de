/*
 * IUnknown-based COM interface to a set of command bars. Toolbars are looked up by numeric ID
 * through an indexer, the menu bar is read, and toolbars are added or removed by ID. Calls bind by
 * vtable slot in declaration order, so the members must not be reordered.
 */
#pragma warning disable 1591

namespace SysaLor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4E03AB10-A22D-4741-A959-274492049EEC")]
    public interface IXTCommandBars
    {
        /// <summary>
        /// IndexerName makes the indexer appear under the name ToolBar instead of the default Item.
        /// </summary>
        [IndexerName("ToolBar")]
        [DispId(1610678272)]
        SysaLor.IXTToolBar this[[In, ComAliasName("SysaLor.UINT")] uint nID] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610678273)]
        SysaLor.IXTMenuBar MenuBar { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The title is marshaled as a BSTR, and the returned toolbar is an interface pointer.
        /// RemoveToolBar takes the same uint ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SysaLor.IXTToolBar AddToolBar([In, ComAliasName("SysaLor.UINT")] uint nID, [In, MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In] SysaLor.XTBarPosition xtPosition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveToolBar([In, ComAliasName("SysaLor.UINT")] uint nID);
    }
}

#pragma warning restore 1591
