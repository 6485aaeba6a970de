/*
 * Declares .NET bindings for a COM library of accounts. It has two creatable COM classes whose
 * methods the runtime forwards to the native object, the handler delegate types for the list
 * control's events, and enums for account category and deletion state. Creating either class with
 * new activates its COM object by Guid, and later calls run through that object's interfaces.
 * KontoItemClass works on one account record at a time, while ValnoLixClass is a list control that
 * selects, filters, searches and edits accounts and raises events. The two pairs of enums carry
 * identical names and values.
 */
namespace ValnoLix
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes new KontoItemClass() create the native COM object, and no
    /// extern method has a managed body, so all behaviour lives in that object. These methods lack
    /// PreserveSig, so a failing HRESULT from the native side surfaces as a COMException rather
    /// than as a return value.
    /// </summary>
    [ComImport, Guid("B5041AD2-E8D0-4076-845D-4D417591E5E0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class KontoItemClass : IKontoItem, KontoItem
    {
        /// <summary>
        /// vSelect is marshalled as a VARIANT, so any object convertible to one can be passed; what
        /// it must hold is decided by the native object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCompany([In, MarshalAs(UnmanagedType.Struct)] object vSelect);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFiscalYear(int lAktJahr);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Get(int lKontoNr);
        /// <summary>
        /// The method returns void, so the outcome of the copy comes back only through plReturn.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Copy(int lKontoNrFrom, int lNewKontoNr, [MarshalAs(UnmanagedType.BStr), In] string bstrKontoBezeichnung, out int plReturn);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void InitData();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertOrUpdate();
        /// <summary>
        /// This method and GetKontenrahmen return their text as a BSTR through the out parameter,
        /// which the marshaller turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void GetKontoBezeichnung(int lKontoNr, [MarshalAs(UnmanagedType.BStr)] out string pbstrKontoBezeichnung);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetKontenrahmen([MarshalAs(UnmanagedType.BStr)] out string pbstrKontenrahmen);
    }

    /// <summary>
    /// ActiveX list control with an event source. The ComSourceInterfaces string is double-null
    /// terminated, as that attribute requires. It lets handlers attach through
    /// IValreLixListEvents_Event.
    /// </summary>
    [ComImport, Guid("626A88E9-DFDB-4B7C-99F6-B6430B158815"), TypeLibType((TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ValnoLix.IValreLixListEvents\0\0")]
    public partial class ValnoLixClass : IValreLixList, ValnoLix, IValreLixListEvents_Event
    {
        /// <summary>
        /// DispId -552 is the standard dispatch id of an ActiveX About box. Every method of this
        /// class uses PreserveSig, so the native return value is handed back as it is; a false or
        /// error result is not raised as an exception, and callers must check the bool or int
        /// results themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        public virtual extern void AboutBox();
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetCompany([In, MarshalAs(UnmanagedType.Struct)] object vSelect);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern bool IsCompanyValid();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetFiscalYear(int lFiscalYear);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SetUserAccountlist(bool fSet);
        /// <summary>
        /// The window handle travels as a 32-bit int tagged OLE_HANDLE, both as the argument here
        /// and as the value GetDestWindow returns.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        public virtual extern int SetDestWindow([In, ComAliasName("stdole.OLE_HANDLE")] int phWnd);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        public virtual extern int GetDestWindow();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void SelectKonto([MarshalAs(UnmanagedType.BStr), In] string szKontoNr);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void ChangeFilter(int lKategorie, int lKontoart);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetFilterKontoCount();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetKategorie();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern int GetKontoart();
        /// <summary>
        /// The account number comes back through the ref parameter plKontoNr alongside the bool
        /// result; GetSteuerSatz below follows the same pattern with plSteuer, taking an account
        /// and a date as int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern bool GetSelKonto(ref int plKontoNr);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetSelKonto(int lKontoNr);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetSteuerSatz(int lKontoNr, int lDatum, ref int plSteuer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern short GetKtoNrLen();
        /// <summary>
        /// Dispatch ids continue without gaps: 0x10 is 16 and 0x13 is 19, then 20 is written in
        /// decimal, 0x15 is 21, and the run ends at 0x19, which is 25.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool InsertKonto(int lKontoNr);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern bool UpdateKonto(int lKontoNr);
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DeleteKonto(int lKontoNr);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern int CheckKonto(int lKontoNr);
        /// <summary>
        /// Suchen and Weitersuchen take no arguments, so any search text they use must already be
        /// held by the native control, as set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void SetSearch([MarshalAs(UnmanagedType.BStr), In] string szSearch);
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Suchen();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void Weitersuchen();
        [DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Aktualisieren();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        public virtual extern void Einstellung();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        public virtual extern bool PrepareBackup(bool fBackup);
    }

    /// <summary>
    /// Shares member names and values with enumCustomerDeletionState; since eForbidden is 0, a
    /// default value of this type reads as eForbidden.
    /// </summary>
    public enum __MIDL___MIDL_itf_ValnoLix_0000_0003_0001
    {
        eDeletable = 1,
        eForbidden = 0,
        eHideable = 2
    }

    /// <summary>
    /// Same names and values as enumKategorie; no member is 0, so the default value of this type
    /// matches no named member.
    /// </summary>
    public enum __MIDL___MIDL_itf_ValnoLix_0000_0003_0002
    {
        eDebitor = 2,
        eKreditor = 3,
        eSachkonto = 1
    }

    /// <summary>
    /// These delegates are the handler types for the events exposed through
    /// IValreLixListEvents_Event, and ComVisible(false) keeps them out of COM type export. The
    /// double-click and selection-change handlers receive the account number involved.
    /// </summary>
    [ComVisible(false)]
    public delegate void IValreLixListEvents_KontoDblClkEventHandler(int lKontoNr);

    [ComVisible(false)]
    public delegate void IValreLixListEvents_KontoSelChangeEventHandler(int lKontoNr);

    /// <summary>
    /// Right-click handlers receive no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void IValreLixListEvents_RButtonClickEventHandler();

    /// <summary>
    /// eForbidden is 0, so default(enumCustomerDeletionState), such as an unassigned field, is
    /// eForbidden.
    /// </summary>
    public enum enumCustomerDeletionState
    {
        eDeletable = 1,
        eForbidden = 0,
        eHideable = 2
    }

    /// <summary>
    /// Values start at 1 with eSachkonto, so default(enumKategorie) is 0 and matches no named
    /// category.
    /// </summary>
    public enum enumKategorie
    {
        eDebitor = 2,
        eKreditor = 3,
        eSachkonto = 1
    }
}
