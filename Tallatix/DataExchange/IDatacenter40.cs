using System;
using System.Runtime.InteropServices;

namespace Tallatix.DataExchange
{
	/// <summary>
	/// Values are HRESULTs in the FACILITY_ITF range (0x8004xxxx) so COM callers see them as
	/// failure codes; Success is S_OK. Keep existing values stable, hosts compare against them.
	/// </summary>
	[ComVisible(true),
	Guid("6EFE29F2-392A-4C0A-A151-F3562185DD79")]
	public enum ErrorCode
	{
		Success = unchecked((int)0x00000000),
		InternalError = unchecked((int)0x80040200),
		NoIApplication = unchecked((int)0x80040205),
		Environment = unchecked((int)0x80040210),
		PathNotFound = unchecked((int)0x80040220),
		FileNotFound = unchecked((int)0x80040230),
		InvalidGuidFormat = unchecked((int)0x80040240),
		InvalidProperty = unchecked((int)0x80040250)
	};

	// Result of Show()
	[ComVisible(true),
	Guid("0E79D976-736C-491C-A220-9B68DCCB45E4")]
	public enum ShowDialogResult
	{
		Cancel = unchecked((int)0x00000000),
		ReImport = unchecked((int)0x00000001),
		ReExport = unchecked((int)0x00000002),
		Import = unchecked((int)0x00000003),
		Export = unchecked((int)0x00000004),
		OK = unchecked((int)0x00000005),
		Deallocate = unchecked((int)0x00000006)
	};


	/// <summary>
	/// IUnknown-only interface: hosts bind by vtable, so member order is part of the contract. Add
	/// new members at the end, never reorder.
	/// </summary>
	[ComVisible(true),
	Guid("028F186B-89E2-491C-8BF5-D4EEE017824C"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDatacenter40
	{
		// Called by the client application.
		// This method provides a pointer to a Framework application for the
		// Datacenter to communicate to the application and other 3rd party developed addons for Tallatix products.
		// The application identifies the active company.
		void SetEnvironment(
			[MarshalAs(UnmanagedType.Interface), In] Object frameworkApplication,
			[In] String companyGuid,
			[In] String programId);

		// Called by the client application.
		// Opens the main dialog of the Datacenter module and returns its result.
		ShowDialogResult ShowDialog(
			[In] IntPtr windowHandleParent);

		String ReExport
		{
			get;
		}

		String ReImport
		{
			get;
		}

		String Import
		{
			get;
		}

		String ExportFolder
		{
			get;
		}

		String ImportFolder
		{
			get;
		}

		bool SendAsMail
		{
			get;
		}

		String GetMailAddress(String id);

		Object Datatransport
		{
			// Returned as a raw COM interface pointer rather than a variant.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
} //Tallatix.DataExchange
