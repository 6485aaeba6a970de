/*
 * IUnknown-based COM interface for a single command-bar control; OnCommand delivers objects of
 * this type. Properties read or set the ID, caption, tooltip, flags and on/off states, and Remove
 * is the last member. Calls bind by vtable slot in declaration order, with a getter before its
 * setter, so reordering members breaks the binding. The two derived interfaces repeat these
 * members in the same order before adding their own.
 */
#pragma warning disable 1591

namespace SysaLor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4E03AB70-A22D-4741-A959-274492049EEC")]
    public interface IXTControl
    {
        /// <summary>
        /// Type and Index are read-only. Read/write properties take two DispIds each, which is why
        /// the numbers skip.
        /// </summary>
        [DispId(1610678272)]
        SysaLor.XTControlType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610678273)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610678275)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610678276)]
        string Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// These ComAliasName BOOL values are Win32-style ints, where zero means false and any
        /// nonzero value means true. They are not .NET bool.
        /// </summary>
        [ComAliasName("SysaLor.BOOL")]
        [DispId(1610678278)]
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
        /// Remove has no DispId; it is reached only through its vtable slot after Visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
    }
}

#pragma warning restore 1591
