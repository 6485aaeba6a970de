using Valvavel.Core.Diagnostics.Logging;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System;
using Lannetra.Components.Mail.Interfaces;
using Independentsoft.Msg;
using Message = Independentsoft.Msg.Message;
using System.Collections.Generic;


namespace Lannetra.Components.Mail.Export {
	internal static class MsgExport {
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Exports a mail to a given file path.
		/// </summary>
		/// <param name="mail"></param>
		/// <param name="filepath">Path to export the mail</param>
		/// <param name="overwrite"></param>
		/// <exception cref="MsgExportException"></exception>
		public static void Export(IMailItem mail, string filepath, bool overwrite = false) {
			string message;
			// Without overwrite an existing file cancels the export before any directory or
			// message work is done.
			if (File.Exists(filepath) && !overwrite) {
				message = string.Format("Filepath {0} already exists and it should not be overwritten", filepath);
				Log.Debug(message);
				throw new MsgExportException(MsgExportException.ExportError.Cancellation, message);
			}
			// The directory is created first because saving the message does not create missing
			// folders.
			EnsureDirectoryExists(filepath);
			var mailForExport = CreateMailForExport(mail);
			SafelyExportMail(filepath, overwrite, mailForExport);
		}

		/// <summary>
		/// 	Tries to get the predefined fallback exporting path from registry. If it is not configured, the given askForExportPath is called and the
		/// 	entered export path is saved to registry for further usage (fallback).
		/// </summary>
		/// <param name="askForExportPath"></param>
		/// <returns></returns>
		public static string GetExportPath(Func<string> askForExportPath) {
			var path = MsgExportOptions.MsgExportFallbackPath;
			// The picker runs only when no path is stored; a cancelled or empty choice returns
			// null and stores nothing.
			if (string.IsNullOrEmpty(path) && askForExportPath != null) {
				path = askForExportPath.Invoke();
				if (string.IsNullOrEmpty(path)) {
					return null;
				}
				// Save for further usage
				MsgExportOptions.MsgExportFallbackPath = path;
			}
			return path;
		}
		
		/// <exception cref="MsgExportException"></exception>
		public static string AskForExportPath() {
			var mainControl = GetMainControl();
			if (mainControl != null) {
				// The folder dialog must be shown on the UI thread that owns the main window, so
				// it is marshalled there when a window exists.
				return mainControl.InvokeIfRequired<Control, string>(AskForExportPathInternal);
			}
			return AskForExportPathInternal();
		}
		
		/// <summary>
		/// Transforms a mail item in a msg mail for export.
		/// </summary>
		/// <param name="mail">Mail to transform</param>
		/// <returns>the new created mail</returns>
		public static Message CreateMailForExport(IMailItem mail) {
			var message = new Message {
				Subject = mail.Subject,
				Body = mail.Message,
			};
			// The exported message is marked as read and read-only.
			message.MessageFlags.Add(MessageFlag.FlagRead | MessageFlag.FlagReadOnly);
			message.StoreSupportMasks.Add(StoreSupportMask.AlternateRecipientAllowed | StoreSupportMask.NotifyNonReadDisable);
            message.Encoding = System.Text.Encoding.Default;
			// Null recipient or attachment arrays are skipped by the ForEach extension below.
			mail.To.ForEach((IMailAddress mailAddress) => AddRecipient(message, mailAddress, RecipientType.To));
			mail.Cc.ForEach((IMailAddress mailAddress) => AddRecipient(message, mailAddress, RecipientType.Cc));
			mail.Bcc.ForEach((IMailAddress mailAddress) => AddRecipient(message, mailAddress, RecipientType.Bcc));
			mail.Attachments.ForEach((IMailAttachment attachment) => AddAttachment(message, attachment));
			return message;
		}

		/// <exception cref="MsgExportException"></exception>
		private static void SafelyExportMail(string filepath, bool overwrite, Message mailForExport) {
			try {
				mailForExport.Save(filepath, overwrite);
			}
			catch (Exception ex) {
				Log.Error(ex.ToString());
				throw new MsgExportException("Error while exporting the email as msg", ex);
			}
		}

		private static void EnsureDirectoryExists(string filepath) {
			var directory = Path.GetDirectoryName(filepath);
			// A bare file name or a root path has no directory part and is rejected as invalid.
			if (string.IsNullOrEmpty(directory)) {
				var message = string.Format("The given filepath {0} is not valid", filepath);
				Log.Error(message);
				throw new MsgExportException(MsgExportException.ExportError.Cancellation, message);
			}
			if (Directory.Exists(directory)) {
				return;
			}
			try {
				Directory.CreateDirectory(directory);
			}
			catch (Exception ex) {
				var message = string.Format("Cannot create directory '{0}'", directory); 
				Log.Error(message + ": " + ex);
				throw new MsgExportException(message, ex);
			}
		}

		private static void AddRecipient(Message message, IMailAddress mailAddress, RecipientType recipientType) {
			if (mailAddress == null) {
				return;
			 }
			message.Recipients.Add(new Recipient {
				DisplayName = mailAddress.Address,
				RecipientType = recipientType
			});
		}

		private static void AddAttachment(Message message, IMailAttachment attachment) {
			if (attachment == null) {
				return;
			}
			// The whole file is read into memory when the message is built.
			message.Attachments.Add(new Attachment(attachment.FileName, attachment.ReadAttachment()));
		}

		private static Control GetMainControl() {
			// Thread safe access to the main control, best to call when needed but do not cache it
			// Won't work under Windows Service
			var windowHandle = Process.GetCurrentProcess().MainWindowHandle;
			return windowHandle != IntPtr.Zero ? Control.FromHandle(windowHandle) : null;
		}

		private static string AskForExportPathInternal(IWin32Window c = null) {
			using (var dialog = new FolderBrowserDialog()) {
				var result = c == null ? dialog.ShowDialog() : dialog.ShowDialog(c);
				// A whitespace-only selection counts as cancelled, as does any result other than
				// OK.
				if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath)) {
					Log.Debug("Selected export path={0}", dialog.SelectedPath);
					return dialog.SelectedPath;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Executes <paramref name="action"/> on each element of <paramref name="source"/>.
		/// </summary>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
			if (source == null) {
				return;
			}
			foreach (var element in source) {
				action(element);
			}
		}

		/// <summary>
		/// Executes the given <paramref name="func"/> either on the main thread if <tt>c.InvokeRequired</tt>
		/// is <tt>true</tt> or otherwise in the actual running thread. 
		/// </summary>
		public static T2 InvokeIfRequired<T1, T2>(this T1 c, Func<T1, T2> func) where T1 : Control where T2 : class {
			// The result is cast with "as", so T2 is limited to reference types and a wrong type
			// yields null.
			return c.InvokeRequired ? c.Invoke((Func<T2>) (() => func(c))) as T2 : func(c);
		}
	}
}
