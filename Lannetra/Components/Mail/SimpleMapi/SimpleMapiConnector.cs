using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Lannetra.Components.Mail.Generic;
using Lannetra.Components.Mail.Interfaces;
using OutlookConnectLib.SimpleMapi;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Components.Mail.SimpleMapi
{
	/// <summary>
	/// IMailConnector over the default mail client's Simple MAPI (MAPI32.DLL): one logon per
	/// instance; mails of the inbox are read in the client's order, sending opens the client's
	/// send window.
	/// </summary>
	public class SimpleMapiConnector : IMailConnector
	{
		private const int MapiOrig = 0;
		private const int MapiTo = 1;
		private const int MapiCc = 2;
		private const int MapiBcc = 3;
		private const int MapiLogonUI = 0x1;
		private const int MapiDialog = 0x8;
		private const int MapiUnread = 0x1;
		private const int MapiPeek = 0x80;
		private const int MapiSuppressAttach = 0x800;
		private const int MapiLongMsgId = 0x4000;

		private IntPtr _session;
		private string _lastId;

		internal SimpleMapiConnector()
		{
			Check(NativeMethods.MAPILogon(IntPtr.Zero, null, null, MapiLogonUI, 0, ref _session), "MAPILogon");
		}

		public string DefaultFrom
		{
			get { return null; }
		}

		public string[] AvailableAccountNames
		{
			get { return null; }
		}

		public void SendMail(IMailItem mail)
		{
			var recipients = new List<MapiRecipDesc>();
			AddRecipients(recipients, mail.To, MapiTo);
			AddRecipients(recipients, mail.Cc, MapiCc);
			AddRecipients(recipients, mail.Bcc, MapiBcc);
			var files = new List<MapiFileDesc>();
			foreach (var attachment in mail.Attachments)
			{
				files.Add(new MapiFileDesc { position = -1, path = attachment.FileName, name = attachment.DisplayName });
			}
			var message = new MapiMessage { subject = mail.Subject, noteText = mail.Message };
			try
			{
				message.recipCount = recipients.Count;
				message.recips = ToUnmanaged(recipients);
				message.fileCount = files.Count;
				message.files = ToUnmanaged(files);
				Check(NativeMethods.MAPISendMail(_session, IntPtr.Zero, message, MapiLogonUI | MapiDialog, 0), "MAPISendMail");
			}
			finally
			{
				FreeUnmanaged<MapiRecipDesc>(message.recips, recipients.Count);
				FreeUnmanaged<MapiFileDesc>(message.files, files.Count);
			}
		}

		public IMailItem ReadNextMailInfo()
		{
			var id = new StringBuilder(512);
			int error = NativeMethods.MAPIFindNext(_session, IntPtr.Zero, null, _lastId, MapiLongMsgId, 0, id);
			if (error == (int)MapiErrorCodes.MAPI_E_NO_MESSAGES)
			{
				return null;
			}
			Check(error, "MAPIFindNext");
			_lastId = id.ToString();
			return ReadMailById(_lastId);
		}

		public IMailItem ReadReverseNextMailInfo()
		{
			throw new NotSupportedException();
		}

		public IMailItem ReadMailById(string identifier)
		{
			MailEnvelop envelop = null;
			var attachments = new List<IMailAttachment>();
			var to = new List<IMailAddress>();
			var cc = new List<IMailAddress>();
			var bcc = new List<IMailAddress>();
			string body = null;
			ReadMail(identifier, MapiPeek | MapiSuppressAttach, message =>
			{
				envelop = new MailEnvelop
				{
					id = identifier,
					subject = message.subject,
					from = ReadOriginator(message.originator),
					unread = (message.flags & MapiUnread) != 0,
					atts = message.fileCount
				};
				DateTime.TryParseExact(message.dateReceived, "yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out envelop.date);
				body = message.noteText;
				foreach (var recipient in ReadArray<MapiRecipDesc>(message.recips, message.recipCount))
				{
					var address = GenericMailAddress.CreateGetMailAddress(StripSmtp(recipient.address), recipient.name);
					(recipient.recipClass == MapiCc ? cc : recipient.recipClass == MapiBcc ? bcc : to).Add(address);
				}
				foreach (var file in ReadArray<MapiFileDesc>(message.files, message.fileCount))
				{
					attachments.Add(new SmapiAttachment(new MailAttach { position = file.position, name = file.name, path = file.path }, this, identifier));
				}
			});
			var from = string.IsNullOrEmpty(envelop.from) ? null : GenericMailAddress.CreateGetMailAddress(envelop.from, envelop.from);
			return new MailReceived(from, to.ToArray(), cc.ToArray(), bcc.ToArray(), envelop.date, envelop.subject, body, attachments, envelop.id);
		}

		/// <summary>
		/// Lets the client copy the message's files to temporary files and copies the one named
		/// displayName to filename.
		/// </summary>
		public void SaveAttachm(string messageId, string displayName, string filename)
		{
			ReadMail(messageId, MapiPeek, message =>
			{
				var files = ReadArray<MapiFileDesc>(message.files, message.fileCount);
				try
				{
					var file = files.Find(f => string.Equals(f.name, displayName, StringComparison.OrdinalIgnoreCase));
					if (file == null)
					{
						throw new FileNotFoundException("Attachment '" + displayName + "' not found.", displayName);
					}
					File.Copy(file.path, filename, true);
				}
				finally
				{
					files.ForEach(f => { if (File.Exists(f.path)) File.Delete(f.path); });
				}
			});
		}

		public void ResetMailIteration()
		{
			_lastId = null;
		}

		public bool IsReverseListSupported()
		{
			return false;
		}

		public int GetCurrentFolderMailCount()
		{
			var count = 0;
			string seed = null;
			var id = new StringBuilder(512);
			while (NativeMethods.MAPIFindNext(_session, IntPtr.Zero, null, seed, MapiLongMsgId, 0, id) == (int)MapiErrorCodes.SUCCESS_SUCCESS)
			{
				seed = id.ToString();
				count++;
			}
			return count;
		}

		public void DeleteMail(IMailItem mail, bool forcePermanentDelete)
		{
			Check(NativeMethods.MAPIDeleteMail(_session, IntPtr.Zero, mail.Identifier, 0, 0), "MAPIDeleteMail");
		}

		/// <summary>
		/// Simple MAPI reads the inbox only.
		/// </summary>
		public string[] GetInboxFolders()
		{
			return new string[0];
		}

		public void SwitchFolderAndResetIteration(string foldername)
		{
			throw new NotSupportedException();
		}

		public void Close()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (_session != IntPtr.Zero)
			{
				NativeMethods.MAPILogoff(_session, IntPtr.Zero, 0, 0);
				_session = IntPtr.Zero;
			}
		}

		private void ReadMail(string id, int flags, Action<MapiMessage> read)
		{
			var pointer = IntPtr.Zero;
			Check(NativeMethods.MAPIReadMail(_session, IntPtr.Zero, id, flags, 0, ref pointer), "MAPIReadMail");
			try
			{
				var message = new MapiMessage();
				Marshal.PtrToStructure(pointer, message);
				read(message);
			}
			finally
			{
				NativeMethods.MAPIFreeBuffer(pointer);
			}
		}

		private static string ReadOriginator(IntPtr pointer)
		{
			if (pointer == IntPtr.Zero)
			{
				return null;
			}
			var originator = new MapiRecipDesc();
			Marshal.PtrToStructure(pointer, originator);
			return StripSmtp(originator.address) ?? originator.name;
		}

		private static string StripSmtp(string address)
		{
			return address != null && address.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase) ? address.Substring(5) : address;
		}

		private static void AddRecipients(List<MapiRecipDesc> recipients, IMailAddress[] addresses, int recipClass)
		{
			if (addresses == null)
			{
				return;
			}
			foreach (var address in addresses)
			{
				recipients.Add(new MapiRecipDesc { recipClass = recipClass, name = address.DisplayName ?? address.Address, address = "SMTP:" + address.Address });
			}
		}

		private static IntPtr ToUnmanaged<T>(List<T> items)
		{
			if (items.Count == 0)
			{
				return IntPtr.Zero;
			}
			var size = Marshal.SizeOf(typeof(T));
			var pointer = Marshal.AllocHGlobal(size * items.Count);
			for (int i = 0; i < items.Count; i++)
			{
				Marshal.StructureToPtr(items[i], new IntPtr(pointer.ToInt64() + i * size), false);
			}
			return pointer;
		}

		private static void FreeUnmanaged<T>(IntPtr pointer, int count)
		{
			if (pointer == IntPtr.Zero)
			{
				return;
			}
			var size = Marshal.SizeOf(typeof(T));
			for (int i = 0; i < count; i++)
			{
				Marshal.DestroyStructure(new IntPtr(pointer.ToInt64() + i * size), typeof(T));
			}
			Marshal.FreeHGlobal(pointer);
		}

		private static List<T> ReadArray<T>(IntPtr pointer, int count) where T : new()
		{
			var items = new List<T>();
			var size = Marshal.SizeOf(typeof(T));
			for (int i = 0; pointer != IntPtr.Zero && i < count; i++)
			{
				var item = new T();
				Marshal.PtrToStructure(new IntPtr(pointer.ToInt64() + i * size), item);
				items.Add(item);
			}
			return items;
		}

		private static void Check(int error, string function)
		{
			if (error != (int)MapiErrorCodes.SUCCESS_SUCCESS)
			{
				MailFactory.Log(LogLevel.Error, function + " failed: " + (MapiErrorCodes)error);
				throw new InvalidOperationException(function + " failed: " + (MapiErrorCodes)error);
			}
		}
	}
}
