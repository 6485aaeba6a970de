/*
 * Declares the Simple MAPI entry points in MAPI32.DLL and their numeric result codes. A caller
 * logs on to get a session handle and passes it to the send, find, read, delete and address calls,
 * then logs off. Each call returns an int that is matched against MapiErrorCodes, where zero means
 * success. A message read through MAPIReadMail comes back as an unmanaged buffer that must be
 * released with MAPIFreeBuffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Lannetra.Components.Mail.SimpleMapi
{
	/// <summary>
	/// Value 7 has no member; the explicit = 8 keeps every later member equal to the number in its
	/// trailing comment.
	/// </summary>
	internal enum MapiErrorCodes
	{
		SUCCESS_SUCCESS,			//   0
		MAPI_USER_ABORT,			//   1
		MAPI_E_FAILURE,				//   2
		MAPI_E_LOGIN_FAILURE,		//   3
		MAPI_E_DISK_FULL,			//   4
		MAPI_E_INSUFFICIENT_MEMORY, //   5
		MAPI_E_BLK_TOO_SMALL,		//   6
		MAPI_E_TOO_MANY_SESSIONS = 8,	//   8
		MAPI_E_TOO_MANY_FILES,		//   9
		MAPI_E_TOO_MANY_RECIPIENTS, //  10
		MAPI_E_ATTACHMENT_NOT_FOUND,//  11
		MAPI_E_ATTACHMENT_OPEN_FAILURE,//12
		MAPI_E_ATTACHMENT_WRITE_FAILURE,//13
		MAPI_E_UNKNOWN_RECIPIENT,	//	14
		MAPI_E_BAD_RECIPTYPE,       //   15
		MAPI_E_NO_MESSAGES,			//	16
		MAPI_E_INVALID_MESSAGE,		//	17
		MAPI_E_TEXT_TOO_LARGE,		// 	18
		MAPI_E_INVALID_SESSION,     //   19
		MAPI_E_TYPE_NOT_SUPPORTED,  //   20
		MAPI_E_AMBIGUOUS_RECIPIENT, //   21
		MAPI_E_MESSAGE_IN_USE,		//	22
		MAPI_E_NETWORK_FAILURE,     //   23
		MAPI_E_INVALID_EDITFIELDS,  //   24
		MAPI_E_INVALID_RECIPS,		//	25
		MAPI_E_NOT_SUPPORTED,		//	26
	}

	internal static class NativeMethods
	{
		/// <summary>
		/// BestFitMapping off with ThrowOnUnmappableChar makes ANSI marshaling throw on characters
		/// that have no ANSI equivalent instead of substituting them.
		/// </summary>
		[DllImport("MAPI32.DLL", BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

		/// <summary>
		/// id receives the next message identifier, so the StringBuilder needs enough capacity
		/// before the call; seed is the identifier to continue from.
		/// </summary>
		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPIFindNext(IntPtr sess, IntPtr hwnd, string typ, string seed, int flg, int rsv, StringBuilder id);

		/// <summary>
		/// On success ptrmsg points to MAPI-owned memory that has to go to MAPIFreeBuffer after it
		/// is copied out.
		/// </summary>
		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPIReadMail(IntPtr sess, IntPtr hwnd, string id, int flg, int rsv, ref IntPtr ptrmsg);

		[DllImport("MAPI32.DLL", BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPIFreeBuffer(IntPtr ptr);

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPIDeleteMail(IntPtr sess, IntPtr hwnd, string id, int flg, int rsv);

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPIAddress(IntPtr sess, IntPtr hwnd, string caption, int editfld, string labels, int recipcount, IntPtr ptrrecips, int flg, int rsv, ref int newrec, ref IntPtr ptrnew);

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPILogon(IntPtr hwnd, string prf, string pw, int flg, int rsv, ref IntPtr sess);

		[DllImport("MAPI32.DLL", BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern int MAPILogoff(IntPtr sess, IntPtr hwnd, int flg, int rsv);
	}
}
