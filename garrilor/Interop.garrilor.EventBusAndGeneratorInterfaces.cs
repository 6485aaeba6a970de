/*
 * Declares late-bound COM dispatch interfaces for a component that checks IBAN and BIC strings, an
 * event interface it raises with an IBAN and BIC pair, and a managed delegate with the same
 * two-string signature. Calls go through IDispatch by DispId, so each DispId must match the
 * component's type library.
 */
namespace garrilor {

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("8478ED97-E9FF-4BC9-9B39-D7FCFC7A0D7A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DLxBlzEventBus {
		/// <summary>
		/// Both setters accept any object and marshal it as a bare IUnknown pointer.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetBlzControl([MarshalAs(UnmanagedType.IUnknown)] object pBlzControl);
		[DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetIbanBicGeneratorControl([MarshalAs(UnmanagedType.IUnknown)] object pIbanBicGeneratorControl);
	}

	[ComImport, Guid("D0FAF03B-9D56-4002-9001-B277494BAA41"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DLxIBANBICGenerator {
		/// <summary>
		/// DispIds here start at 6; dispatch binds by these numbers, not by member order, so
		/// reordering members is harmless but renumbering is not.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsValidIBAN([MarshalAs(UnmanagedType.BStr)] string IBAN);
		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsValidBIC([MarshalAs(UnmanagedType.BStr)] string BIC);
		[DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ValidateIBAN([MarshalAs(UnmanagedType.BStr)] string IBAN);
		[DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ValidateBIC([MarshalAs(UnmanagedType.BStr)] string BIC);
		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ShowWizard();
	}

	/// <summary>
	/// Unlike the other two interfaces this one lacks FHidden, so it stays visible in the type
	/// library.
	/// </summary>
	[ComImport, Guid("9B0D2784-0A89-4641-B9B5-7BBDAC961786"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DLxIBANBICGeneratorEvents {
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DataGenerated([MarshalAs(UnmanagedType.BStr)] string IBAN, [MarshalAs(UnmanagedType.BStr)] string BIC);
	}

	/// <summary>
	/// ComVisible(false) keeps the delegate out of COM; its parameters mirror DataGenerated.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler([MarshalAs(UnmanagedType.BStr)] string IBAN, [MarshalAs(UnmanagedType.BStr)] string BIC);
}
