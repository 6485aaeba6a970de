namespace PLZLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Handler for the PlzDialogButtonPressed event of PLZ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPLZEvents_PlzDialogButtonPressedEventHandler();
    /// <summary>
    /// Event sink handed to the COM connection point; the component calls PlzDialogButtonPressed on
    /// it, and it forwards to the delegate set by the host.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DPLZEvents_SinkHelper : _DPLZEvents {
        /// <summary>
        /// Only one delegate is held; a null value means no handler is attached and the callback
        /// does nothing.
        /// </summary>
        public _DPLZEvents_PlzDialogButtonPressedEventHandler m_PlzDialogButtonPressedDelegate;
        /// <summary>
        /// Connection cookie for this sink; it stays 0 until an advise call sets it, and the same
        /// value is needed to unadvise later.
        /// </summary>
        public int m_dwCookie;
        public void PlzDialogButtonPressed() {
            // Reading the field once keeps the handler from being invoked when nothing is
            // attached, since the COM side can fire before any handler is set.
            if ((m_PlzDialogButtonPressedDelegate != null)) {
                m_PlzDialogButtonPressedDelegate();
            }
        }
        /// <summary>
        /// Internal constructor, so host code cannot create sinks directly; each starts unconnected
        /// with no handler.
        /// </summary>
        internal _DPLZEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_PlzDialogButtonPressedDelegate = null;
        }
    }
    /// <summary>
    /// ComImport with no managed bodies: every member below is dispatched to the registered COM
    /// class with this GUID, and creation is subject to the component's licensing.
    /// </summary>
    [ComSourceInterfaces("PLZLib._DPLZEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("AC514BC8-6BAF-4477-BE42-941B512DA9C0"), ComImport()]
    [TypeLibType((TypeLibTypeFlags.FControl | (TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)))]
    public partial class PlzClass : _DPLZ, Plz, _DPLZEvents_Event {
        /// <summary>
        /// Check the Database for new entries
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int CheckDatabase();
        /// <summary>
        /// Creates a dialog to define an address.
        /// </summary>
        /// <param name="Ort">Name of the <c>Ort</c>. If the dialog is terminated successfully it will be set to the defined value.</param>
        /// <param name="Plz">PLZ. If the dialog is terminated successfully it will be set to the defined value.</param>
        /// <param name="Strasse">Name of the street  If the dialog is terminated successfully it will be set to the defined value.</param>
        /// <param name="Ortsteil">Name of the quarter  If the dialog is terminated successfully it will be set to the defined value.</param>
        /// <param name="Hausnummer">House no.  If the dialog is terminated successfully it will be set to the defined value.</param>
        /// <param name="Bundesland">Name of the the German state. If the dialog is terminated successfully it will be set to the defined value.</param>
        /// <returns><value>false</value> if the dialog was canceled</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool CallAdressDialog([MarshalAs(UnmanagedType.BStr)] ref string Ort, [MarshalAs(UnmanagedType.BStr)] ref string Plz, [MarshalAs(UnmanagedType.BStr)] ref string Strasse, [MarshalAs(UnmanagedType.BStr)] ref string Ortsteil, [MarshalAs(UnmanagedType.BStr)] ref string Hausnummer, [MarshalAs(UnmanagedType.BStr)] ref string Bundesland);
        /// <summary>
        /// Adds the PLZ menu to the menu bar
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void EnablePLZ();
        /// <summary>
        /// removes the PLZ menu from the menu bar
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void DisablePLZ();
        /// <summary>
        /// Set the registry key for changing the location of the save path.
        /// </summary>
        /// <param name="p_bstrRegistyPath">Registry path</param>
        /// <param name="p_bstrRegistryKey">Registry Key</param>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int SetRegistryKey([MarshalAs(UnmanagedType.BStr)] ref string p_bstrRegistyPath, [MarshalAs(UnmanagedType.BStr)] ref string p_bstrRegistryKey);
        /// <summary>
        /// sets an extra parameter
        /// </summary>
        /// <param name="vParam">Parameter</param>
        /// <param name="vValue">Value of the parameter</param>
        /// <returns>HRESULT</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int SetParam([MarshalAs(UnmanagedType.Struct)] object vParam, [MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// Retrieves the value of a parameter
        /// </summary>
        /// <param name="vParam">Parameter <see cref="SetParam">SetParam</see></param>
        /// <param name="pvValue">Value of the parameter <see cref="SetParam">SetParam</see></param>
        /// <returns>HRESULT</returns>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int GetParam([MarshalAs(UnmanagedType.Struct)] object vParam, [MarshalAs(UnmanagedType.Struct)] ref object pvValue);
    }
    /// <summary>
    /// Dispatch interface for the control; calls are bound by DispId, so each ID here must match
    /// the one on PlzClass and the type library.
    /// </summary>
    [ComImport()]
    [Guid("FD22B7C4-291D-4486-B631-47D150B3DFC7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable))]
    public interface _DPLZ {
        /// <summary>
        /// PreserveSig keeps the raw int return instead of turning a failure result into an
        /// exception, so callers must test the value themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        int CheckDatabase();
        /// <summary>
        /// All six strings are passed by reference as BSTRs; they serve as the dialog's input and
        /// are only overwritten when it returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool CallAdressDialog([MarshalAs(UnmanagedType.BStr)] ref string Ort, [MarshalAs(UnmanagedType.BStr)] ref string Plz, [MarshalAs(UnmanagedType.BStr)] ref string Strasse, [MarshalAs(UnmanagedType.BStr)] ref string Ortsteil, [MarshalAs(UnmanagedType.BStr)] ref string Hausnummer, [MarshalAs(UnmanagedType.BStr)] ref string Bundesland);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void EnablePLZ();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void DisablePLZ();
        /// <summary>
        /// Both arguments are by reference, so the component may write back through them; pass
        /// variables rather than shared values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        int SetRegistryKey([MarshalAs(UnmanagedType.BStr)] ref string p_bstrRegistyPath, [MarshalAs(UnmanagedType.BStr)] ref string p_bstrRegistryKey);
        /// <summary>
        /// Parameters and values travel as VARIANTs; the allowed names and value types are set by
        /// the component, not by this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        int SetParam([MarshalAs(UnmanagedType.Struct)] object vParam, [MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// The value comes back through pvValue; the int result must be checked before that value
        /// is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        int GetParam([MarshalAs(UnmanagedType.Struct)] object vParam, [MarshalAs(UnmanagedType.Struct)] ref object pvValue);
    }
    /// <summary>
    /// Outgoing event interface; the sink class implements it, and DispId 1 has to stay matched to
    /// the component's event.
    /// </summary>
    [ComImport()]
    [Guid("07AA6D78-1686-44EE-AC4A-754D6861E6AD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DPLZEvents {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PlzDialogButtonPressed();
    }
}
