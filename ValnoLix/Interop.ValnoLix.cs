/*
 * Declares the COM interop types through which .NET code drives an external component.
 * AdressItemClass and DebKredItemClass are creatable classes behind dual interfaces, IKontoItem is
 * a dual interface, and IValreLixList is a dispatch-only list interface with the event interface
 * IValreLixListEvents. Each extern method is an InternalCall, so the runtime forwards the call to
 * the COM object instead of running a .NET body. Calls go out through the item and list
 * interfaces. Events come back when the component invokes IValreLixListEvents on an
 * IValreLixListEvents_SinkHelper, which passes each one to the delegate stored in its matching
 * field.
 */
namespace ValnoLix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the component's outgoing event calls and forwards each one to a delegate.
    /// ClassInterface None means COM sees only the IValreLixListEvents interface it implements, and
    /// FHidden keeps the type out of type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IValreLixListEvents_SinkHelper : IValreLixListEvents
    {
        /// <summary>
        /// The handler slots are public fields, so assigning one replaces whatever was there, while
        /// += combines handlers into one multicast delegate. A null slot means the matching event
        /// is dropped.
        /// </summary>
        public IValreLixListEvents_KontoSelChangeEventHandler m_KontoSelChangeDelegate = null;
        public IValreLixListEvents_RButtonClickEventHandler m_RButtonClickDelegate = null;
        public IValreLixListEvents_KontoDblClkEventHandler m_KontoDblClkDelegate = null;
        /// <summary>
        /// Starts at zero and is not read or written by any method here, so its value depends
        /// entirely on the code holding the sink.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. No handlers are set, so every
        /// event does nothing until a field is assigned.
        /// </summary>
        internal IValreLixListEvents_SinkHelper()
        {
        }

        /// <summary>
        /// The parameter name differs from IValreLixListEvents.KontoSelChange. This is harmless,
        /// because the component matches arguments by position and DispId, not by name.
        /// </summary>
        public void KontoSelChange(int a)
        {
            // Without this check, an event arriving before a handler is assigned would throw a
            // NullReferenceException inside the COM callback.
            if (this.m_KontoSelChangeDelegate != null)
            {
                // The integer from the component is passed on unchanged.
                this.m_KontoSelChangeDelegate(a);
            }
        }

        /// <summary>
        /// Same pattern as KontoSelChange: the integer from DispId 3 goes to m_KontoDblClkDelegate,
        /// or nowhere if that field is null.
        /// </summary>
        public void KontoDblClk(int a)
        {
            if (this.m_KontoDblClkDelegate != null)
            {
                this.m_KontoDblClkDelegate(a);
            }
        }

        /// <summary>
        /// This event carries no data, so its handler takes no arguments.
        /// </summary>
        public void RButtonClick()
        {
            if (this.m_RButtonClickDelegate != null)
            {
                this.m_RButtonClickDelegate();
            }
        }
    }

    /// <summary>
    /// Sharing IAdressItem's GUID and naming AdressItemClass as CoClass lets C# code write new
    /// AdressItem(), which the language treats as creating an AdressItemClass.
    /// </summary>
    [ComImport, Guid("7B1AFD20-BE94-4C37-BBE6-89CB30A8248D"), CoClass(typeof(AdressItemClass))]
    public interface AdressItem : IAdressItem
    {
    }

    /// <summary>
    /// A ComImport class: new AdressItemClass() asks COM to create the object registered under this
    /// class GUID, and a COMException is thrown if no such class is registered.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("13404416-6848-4461-B0E3-39BB395C4901")]
    public class AdressItemClass : IAdressItem, AdressItem
    {
        /// <summary>
        /// VARIANT marshaling (UnmanagedType.Struct) lets any boxable value be passed. The
        /// component alone decides which values it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SetCompany([MarshalAs(UnmanagedType.Struct)] object vSelect);
        /// <summary>
        /// The result comes back through plReturn rather than as a return value.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Copy(int lKontoNr, out int plReturn);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitData();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void InsertOrUpdate();
    }

    /// <summary>
    /// With no InterfaceType attribute, .NET treats this as a dual interface and calls through the
    /// vtable. Member order here must match the component's slot order, or a call reaches the wrong
    /// method even though the DispIds are correct.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("7B1AFD20-BE94-4C37-BBE6-89CB30A8248D")]
    public interface IAdressItem
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetCompany([MarshalAs(UnmanagedType.Struct)] object vSelect);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Copy(int lKontoNr, out int plReturn);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void InitData();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void InsertOrUpdate();
    }

    /// <summary>
    /// Also dual and vtable-bound like IAdressItem, so declaration order fixes which COM slot each
    /// method calls.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C9880FBE-75B9-4A1D-A639-F300A8BCD5FF")]
    public interface IDebKredItem
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCompany([MarshalAs(UnmanagedType.Struct)] object vSelect);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void InitData();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetDebitor(bool fDebitor);
        /// <summary>
        /// This parameter and pAdressItem cross as IDispatch pointers, so the object handed in must
        /// expose IDispatch to be marshaled.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetKontoItem([MarshalAs(UnmanagedType.IDispatch)] object pKontoItem);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAdressItem([MarshalAs(UnmanagedType.IDispatch)] object pAdressItem);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void InsertOrUpdate();
        /// <summary>
        /// The ids skip from 6 to 8. For this vtable-bound interface, the position in the list, not
        /// the number, picks the slot. szKdNr is an in/out BSTR, so the caller's string may come
        /// back changed, and resultState and resultMessage are filled in by the component.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void CheckIfCustomerCanBeDeleted([MarshalAs(UnmanagedType.BStr), In, Out] ref string szKdNr, int lKontoNr, out int resultState, [MarshalAs(UnmanagedType.BStr)] out string resultMessage);
        /// <summary>
        /// Like CheckIfCustomerCanBeDeleted, this and HideCustomer pass szKdNr by ref, so the
        /// caller's variable can be replaced by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void DeleteCustomer([MarshalAs(UnmanagedType.BStr), In, Out] ref string szKdNr, int lKontoNr);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void HideCustomer([MarshalAs(UnmanagedType.BStr), In, Out] ref string szKdNr, int lKontoNr);
    }

    [ComImport, Guid("C9880FBE-75B9-4A1D-A639-F300A8BCD5FF"), CoClass(typeof(DebKredItemClass))]
    public interface DebKredItem : IDebKredItem
    {
    }

    [Guid("381EC5DF-B4BD-4C0B-BF9E-A4C436EACBAC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class DebKredItemClass : IDebKredItem, DebKredItem
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCompany([MarshalAs(UnmanagedType.Struct)] object vSelect);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void InitData();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SetDebitor(bool fDebitor);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetKontoItem([MarshalAs(UnmanagedType.IDispatch)] object pKontoItem);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAdressItem([MarshalAs(UnmanagedType.IDispatch)] object pAdressItem);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InsertOrUpdate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void CheckIfCustomerCanBeDeleted([MarshalAs(UnmanagedType.BStr), In, Out] ref string szKdNr, int lKontoNr, out int resultState, [MarshalAs(UnmanagedType.BStr)] out string resultMessage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void DeleteCustomer([MarshalAs(UnmanagedType.BStr), In, Out] ref string szKdNr, int lKontoNr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void HideCustomer([MarshalAs(UnmanagedType.BStr), In, Out] ref string szKdNr, int lKontoNr);
    }

    /// <summary>
    /// No coclass here names this interface, so new cannot be used on it directly.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("22B130A5-9C04-47E9-B489-1580ED109B65")]
    public interface IKontoItem
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCompany([MarshalAs(UnmanagedType.Struct)] object vSelect);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void SetFiscalYear(int lAktJahr);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Get(int lKontoNr);
        /// <summary>
        /// Takes a source account number, a new account number and a BSTR name, and reports its
        /// outcome through plReturn.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Copy(int lKontoNrFrom, int lNewKontoNr, [MarshalAs(UnmanagedType.BStr)] string bstrKontoBezeichnung, out int plReturn);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void InitData();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void InsertOrUpdate();
        /// <summary>
        /// String results come back as out BSTRs, which the marshaler turns into .NET strings and
        /// frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void GetKontoBezeichnung(int lKontoNr, [MarshalAs(UnmanagedType.BStr)] out string pbstrKontoBezeichnung);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void GetKontenrahmen([MarshalAs(UnmanagedType.BStr)] out string pbstrKontenrahmen);
    }

    /// <summary>
    /// Dispatch-only, so every call goes through IDispatch::Invoke by DispId. Member order does not
    /// matter here, but each DispId must match the control's.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("61C090B4-450E-4A7C-A57E-D6A41A1859BD"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IValreLixList
    {
        /// <summary>
        /// Whether the control sends its selection messages; read and written by the ActiveX wrapper (004). No
        /// file gives its DispId, so a dispatch call finds it by name.
        /// </summary>
        bool fSendSelMsg { get; set; }
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// PreserveSig keeps the declared return types (bool, int, short) as the methods' own
        /// results.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        bool SetCompany([MarshalAs(UnmanagedType.Struct)] object vSelect);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        bool IsCompanyValid();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetFiscalYear(int lFiscalYear);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetUserAccountlist(bool fSet);
        /// <summary>
        /// The window handle travels as a 32-bit int, following the stdole.OLE_HANDLE alias, both
        /// in and out.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int SetDestWindow([ComAliasName("stdole.OLE_HANDLE")] int phWnd);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_HANDLE")]
        int GetDestWindow();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectKonto([MarshalAs(UnmanagedType.BStr)] string szKontoNr);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangeFilter(int lKategorie, int lKontoart);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetFilterKontoCount();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetKategorie();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        int GetKontoart();
        /// <summary>
        /// The account number comes back through the ref parameter. C# requires the caller's
        /// variable to be initialized before the call.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSelKonto(ref int plKontoNr);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetSelKonto(int lKontoNr);
        /// <summary>
        /// The rate is written back through plSteuer, and the bool is the method's own result.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetSteuerSatz(int lKontoNr, int lDatum, ref int plSteuer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        short GetKtoNrLen();
        /// <summary>
        /// The hex DispIds continue the decimal run: 0x10 is 16, right after GetKtoNrLen's 15, and
        /// the run ends at 0x19, which is 25, for PrepareBackup.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        bool InsertKonto(int lKontoNr);
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool UpdateKonto(int lKontoNr);
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteKonto(int lKontoNr);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        int CheckKonto(int lKontoNr);
        /// <summary>
        /// DispId(20) is written in decimal and equals 0x14, so it sits between CheckKonto's 0x13
        /// and Suchen's 0x15 without a gap.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSearch([MarshalAs(UnmanagedType.BStr)] string szSearch);
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Suchen();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        void Weitersuchen();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        void Aktualisieren();
        [DispId(0x18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Einstellung();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
        bool PrepareBackup(bool fBackup);
    }

    /// <summary>
    /// This is the outgoing event interface that IValreLixListEvents_SinkHelper implements. Its
    /// DispIds 1–3 must match what the component fires.
    /// </summary>
    [ComImport, Guid("CE7ACFFA-3EBC-496D-8C01-C155218E8B7E"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IValreLixListEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void KontoSelChange(int lKontoNr);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RButtonClick();
        /// <summary>
        /// KontoDblClk is DispId 3 although it is declared after RButtonClick. For a dispinterface
        /// only the id matters, so declaration order need not follow the numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void KontoDblClk(int lKontoNr);
    }
}
