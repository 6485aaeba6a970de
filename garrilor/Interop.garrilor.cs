/*
 * Declares the managed bindings for a set of COM objects: creatable classes whose bodiless methods
 * the runtime forwards to the COM object named by each class's GUID, the dispatch interfaces that
 * fix their dispatch IDs, and sink helpers for their events. Calls go out through the class
 * wrappers. Events come back the other way: the COM object calls a method on a sink helper, which
 * hands the call to whatever delegate is stored in its public field. The delegate fields and a
 * cookie field on each helper are the only state.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace garrilor
{
	/// <summary>
	/// ClassInterface None means COM sees only the implemented _DLxBLZEvents dispatch interface.
	/// FHidden keeps the helper out of type-library browsing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DLxBLZEvents_SinkHelper : _DLxBLZEvents
	{
		/// <summary>
		/// Called from Click; while null, incoming Click notifications are dropped without error.
		/// </summary>
		public _DLxBLZEvents_ClickEventHandler m_ClickDelegate;

		public _DLxBLZEvents_AfterModifiedEventHandler m_AfterModifiedDelegate;

		/// <summary>
		/// Set to zero in the constructor; nothing else in this file reads or writes it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Incoming event from the COM object. The method runs its delegate only when one is
		/// assigned, so an unsubscribed event is a no-op rather than a NullReferenceException.
		/// </summary>
		public void Click()
		{
			if (m_ClickDelegate != null)
			{
				m_ClickDelegate();
				return;
			}
		}

		/// <summary>
		/// Same null-guarded forwarding as Click, for AfterModified, which takes no arguments and
		/// gets none.
		/// </summary>
		public void AfterModified()
		{
			if (m_AfterModifiedDelegate != null)
			{
				m_AfterModifiedDelegate();
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can build a helper. It starts with no handlers
		/// and a zero cookie, so events arriving before assignment do nothing.
		/// </summary>
		internal _DLxBLZEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ClickDelegate = null;
			this.m_AfterModifiedDelegate = null;
		}
	}
	/// <summary>
	/// Event sink for _DLxIBANBICGeneratorEvents, built like the BLZ helper but with a single event
	/// that carries two strings.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DLxIBANBICGeneratorEvents_SinkHelper : _DLxIBANBICGeneratorEvents
	{
		public _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler m_DataGeneratedDelegate;

		public int m_dwCookie;

		/// <summary>
		/// Passes both strings through unchanged, in the same order, to the assigned delegate; if
		/// none is assigned, the call is ignored.
		/// </summary>
		public void DataGenerated(string a, string b)
		{
			if (m_DataGeneratedDelegate != null)
			{
				m_DataGeneratedDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// Starts unsubscribed: no DataGenerated delegate and a zero cookie.
		/// </summary>
		internal _DLxIBANBICGeneratorEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_DataGeneratedDelegate = null;
		}
	}
	[ComImport, Guid("5480521D-4EEB-11D3-B28C-00A024A8131E"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("garrilor._DLxBLZEvents\0\0")]
	public partial class LxBLZClass : _DLxBLZ, LxBLZ, _DLxBLZEvents_Event
	{
		/// <summary>
		/// Every method in LxBLZClass is extern with a Runtime call type, so none has a managed
		/// body; the runtime dispatches it to the COM coclass using the DispId given. The name
		/// string is marshaled as a BSTR and the result comes back as a 32-bit int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		public extern virtual int BlzForName([In][MarshalAs(UnmanagedType.BStr)] string p_szName);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string NextMatchingName([In][MarshalAs(UnmanagedType.BStr)] string p_szPart);
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SetBlzMask([In][MarshalAs(UnmanagedType.BStr)] string p_szMask);
		/// <summary>
		/// The bool result uses default COM interop marshaling. The overwrite flag is passed as a
		/// plain int, not a bool, so callers supply the integer value directly.
		/// </summary>
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool ImportFile([In][MarshalAs(UnmanagedType.BStr)] string p_szPath, [In] int p_fOverwrite, [In] int p_lType);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
		public extern virtual void ShowDialog();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string NameForBlz([In] int p_lBLZ);
		/// <summary>
		/// Both strings are In/Out BSTRs passed by ref. The COM side receives the caller's current
		/// values and can replace them, so the variables may hold new strings after the call.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void ShowBankDialog([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_szBankCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_szBankName);
		/// <summary>
		/// Like ShowBankDialog, with a third In/Out string added; this method has its own dispatch
		/// ID.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void ShowBankDialogEx([In][Out][MarshalAs(UnmanagedType.BStr)] ref string pbstrBankCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string pBstrBankName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string pBstrBIC);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string BICForBlz([In] int lBLZ);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string NameForBIC([In][MarshalAs(UnmanagedType.BStr)] string bstrBIC);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
		public extern virtual int BlzForBIC([In][MarshalAs(UnmanagedType.BStr)] string bstrBIC);
		[DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string BICForName([In][MarshalAs(UnmanagedType.BStr)] string p_szName);
		/// <summary>
		/// Sends an int bank number and a BSTR account-number string, and returns the result as a
		/// BSTR converted to a managed string.
		/// </summary>
		[DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string CalculateIban([In] int lBLZ, [MarshalAs(UnmanagedType.BStr)][In] string bstrAccountNumber);
		/// <summary>
		/// OLE reserves negative dispatch IDs for stock members; this one is bound by that reserved
		/// ID, not by a custom one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(-552)]
		public extern virtual void AboutBox();
	}
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("641837D4-E880-4A06-A7BA-A504CE3C661B"), ClassInterface(ClassInterfaceType.None)]
	public class LxBlz_EventBusClass : _DLxBlzEventBus, LxBlz_EventBus
	{
		/// <summary>
		/// The argument is marshaled as IUnknown, so any COM-visible object can be passed in; this
		/// declaration checks no type.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SetBlzControl([MarshalAs(UnmanagedType.IUnknown), In] object pBlzControl);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SetIbanBicGeneratorControl([MarshalAs(UnmanagedType.IUnknown), In] object pIbanBicGeneratorControl);
	}
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("FEFE2BBE-7991-4298-B114-7A41E8DEAA27"), ComSourceInterfaces("garrilor._DLxIBANBICGeneratorEvents\0\0")]
	public partial class LxIBAN_BIC_GeneratorClass : _DLxIBANBICGenerator, LxIBAN_BIC_Generator, _DLxIBANBICGeneratorEvents_Event
	{
		/// <summary>
		/// Methods of the generator coclass, also forwarded by dispatch ID. The IsValid methods
		/// return bool, while the Validate methods return int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		public extern virtual bool IsValidIBAN([MarshalAs(UnmanagedType.BStr), In] string IBAN);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
		public extern virtual bool IsValidBIC([MarshalAs(UnmanagedType.BStr)][In] string BIC);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
		public extern virtual int ValidateIBAN([In][MarshalAs(UnmanagedType.BStr)] string IBAN);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
		public extern virtual int ValidateBIC([MarshalAs(UnmanagedType.BStr), In] string BIC);
		/// <summary>
		/// Takes no arguments and returns an int from the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
		public extern virtual int ShowWizard();
	}
	/// <summary>
	/// The InterfaceIsIDispatch binding means calls are made late-bound through IDispatch::Invoke
	/// by dispatch ID, so every DispId here must match the one the COM object publishes. The
	/// LxBLZClass methods repeat the same IDs.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("5480521E-4EEB-11D3-B28C-00A024A8131E")]
	[ComImport]
	public interface _DLxBLZ
	{
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int BlzForName([In][MarshalAs(UnmanagedType.BStr)] string p_szName);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string NextMatchingName([MarshalAs(UnmanagedType.BStr), In] string p_szPart);
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetBlzMask([MarshalAs(UnmanagedType.BStr), In] string p_szMask);
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool ImportFile([MarshalAs(UnmanagedType.BStr), In] string p_szPath, [In] int p_fOverwrite, [In] int p_lType);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowDialog();
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string NameForBlz([In] int p_lBLZ);
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowBankDialog([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p_szBankCode, [MarshalAs(UnmanagedType.BStr), In, Out] ref string p_szBankName);
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShowBankDialogEx([Out][MarshalAs(UnmanagedType.BStr), In] ref string pbstrBankCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string pBstrBankName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string pBstrBIC);
		/// <summary>
		/// Unlike the class declaration, the lBLZ parameter carries no In attribute; for a by-value
		/// int the marshaling is the same.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		string BICForBlz(int lBLZ);
		[DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string NameForBIC([In][MarshalAs(UnmanagedType.BStr)] string bstrBIC);
		[DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int BlzForBIC([MarshalAs(UnmanagedType.BStr), In] string bstrBIC);
		[DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string BICForName([In][MarshalAs(UnmanagedType.BStr)] string p_szName);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CalculateIban([In] int lBLZ, [MarshalAs(UnmanagedType.BStr), In] string bstrAccountNumber);
		/// <summary>
		/// Same reserved negative dispatch ID as LxBLZClass.AboutBox.
		/// </summary>
		[DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AboutBox();
	}
	/// <summary>
	/// The outgoing interface that the COM control calls. The sink helper implements it, and
	/// LxBLZClass names it in ComSourceInterfaces.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("5480521F-4EEB-11D3-B28C-00A024A8131E")]
	[ComImport]
	public interface _DLxBLZEvents
	{
		/// <summary>
		/// Bound to a reserved negative dispatch ID rather than a custom positive one.
		/// </summary>
		[DispId(-600), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Click();
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AfterModified();
	}
	/// <summary>
	/// Not COM-visible: these delegates exist only for managed subscribers and are stored in the
	/// sink helper's fields.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DLxBLZEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void _DLxBLZEvents_AfterModifiedEventHandler();
}
