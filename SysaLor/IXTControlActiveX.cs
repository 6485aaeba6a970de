/*
 * Extends IXTControl for a control that hosts an ActiveX object. Every base member is declared
 * again, with the same order and DispIds, because a ComImport interface's vtable is built from its
 * own declarations. ControlUnknown then follows as the first slot after the inherited ones, with a
 * DispId from a new range.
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
    [Guid("4E03ABC0-A22D-4741-A959-274492049EEC")]
    public interface IXTControlActiveX : IXTControl
    {
	    /// <summary>
	    /// These declarations hide the base members and must stay in the same order as IXTControl
	    /// to keep the vtable aligned.
	    /// </summary>
	    [DispId(1610678272)]
	    SysaLor.XTControlType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610678273)]
	    int ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610678275)]
	    int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610678276)]
	    string Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610678278)]
	    [ComAliasName("SysaLor.BOOL")]
        int BeginGroup { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }

        [DispId(1610678280)]
	    uint Flags { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610678282)]
	    string Tooltip { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610678284)]
	    [ComAliasName("SysaLor.BOOL")]
        int Enabled { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }

        [DispId(1610678286)]
	    [ComAliasName("SysaLor.BOOL")]
        int Checked { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }

        [DispId(1610678288)]
        [ComAliasName("SysaLor.BOOL")]
	    int Visible { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SysaLor.BOOL")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SysaLor.BOOL")] set; }

	    /// <summary>
	    /// Remove keeps its base position, after Visible and before the members this interface
	    /// adds.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();

        /// <summary>
        /// Marshaled as IUnknown, the hosted object arrives as a plain COM object, and callers cast
        /// it to whatever interface they need.
        /// </summary>
        [DispId(1610743808)]
	    object ControlUnknown { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}

#pragma warning restore 1591
