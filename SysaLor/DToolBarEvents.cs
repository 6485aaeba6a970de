/*
 * Declares the toolbar's event interface and one delegate type for each of its two methods. The
 * interface is dispatch-only, so the native source calls it through IDispatch using DispIds.
 * OnCommand carries one control and OnUpdateCommand carries a control collection. The sink helper
 * implements the interface and forwards each call to the matching delegate.
 */
#pragma warning disable 1591

namespace SysaLor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("4E03ABA1-A22D-4741-A959-274492049EEC")]
    public interface DToolBarEvents
    {
        /// <summary>
        /// DispIds 1 and 2 are how the source selects each event, so they must keep matching the
        /// native event definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnCommand([In, MarshalAs(UnmanagedType.Interface)] SysaLor.IXTControl pControl);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnUpdateCommand([In, MarshalAs(UnmanagedType.Interface)] SysaLor.IXTControls pControls);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void DToolBarEvents_OnCommandEventHandler([In, MarshalAs(UnmanagedType.Interface)] SysaLor.IXTControl pControl);

    [ComVisible(false)]
    public delegate void DToolBarEvents_OnUpdateCommandEventHandler([In, MarshalAs(UnmanagedType.Interface)] SysaLor.IXTControls pControls);
}

#pragma warning restore 1591
