using System;
using System.IO;
using Lannetra.Components.Mail.Interfaces;


namespace Lannetra.Components.Mail.Export {
	/// <summary>
	///     Implementation of IMailConnector that creates msg files and saves them to the disc.
	/// </summary>
	public sealed class MsgExportConnector : IMailConnector, IDisposable {
		/// <summary>
		///     Flags whether to use the configured msg export fallback or not.
		/// </summary>
		public bool UseMsgExportFallback {
			get { return MsgExportOptions.UseMsgExportFallback; }
		}

		/// <summary>
		/// Send a mail -> create a msg and save it as a file
		/// </summary>
		/// <param name="mail">Mail to send</param>
		/// <exception cref="MsgExportException">If the export fails on disc access</exception>
		public void SendMail(IMailItem mail) {
			// Refuses to send unless the per-user option is enabled, so the fallback is never used
			// silently.
			if (!UseMsgExportFallback) {
				throw new MsgExportException(MsgExportException.ExportError.Cancellation, 
					"Export fallback is not enabled");
			}
			var path = MsgExport.GetExportPath(MsgExport.AskForExportPath);
			if (string.IsNullOrEmpty(path)) {
				throw new MsgExportException(MsgExportException.ExportError.Cancellation, "Export path is not given");
			}
			// Uses a 24-hour clock, so 01:05 and 13:05 give different names; together
			// with overwrite set to true, a clashing name replaces the earlier file.
			var filepath = Path.Combine(path, DateTime.Now.ToString("yyyy.MM.dd_HH-mm-ss-fff") + ".msg");
			MsgExport.Export(mail, filepath, true);
		}

		public IMailItem ReadNextMailInfo() { throw new NotSupportedException(); }

		public IMailItem ReadReverseNextMailInfo() { throw new NotSupportedException(); }

		public IMailItem ReadMailById(string identifier) { throw new NotSupportedException(); }

		public void ResetMailIteration() { throw new NotSupportedException(); }

		public bool IsReverseListSupported() { throw new NotSupportedException(); }

		public int GetCurrentFolderMailCount() { throw new NotSupportedException(); }

		public void DeleteMail(IMailItem mail, bool forcePermanentDelete) { throw new NotSupportedException(); }

		public string DefaultFrom { get; private set; }

		public string[] GetInboxFolders() { throw new NotSupportedException(); }

		public void SwitchFolderAndResetIteration(string foldername) { throw new NotSupportedException(); }

		public string[] AvailableAccountNames { get; private set; }

		public void Close() { throw new NotSupportedException(); }

		public void Dispose() {}
	}
}
