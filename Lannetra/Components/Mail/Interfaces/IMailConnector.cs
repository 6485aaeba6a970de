/*
 * COM-visible mailbox session that sends and deletes mail and reads it by id or by forward or
 * reverse iteration within the current folder. Switching folders also resets that iteration. The
 * session is disposable and also has a separate Close.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.Mail.Interfaces
{
	[ComVisible(true)]
	[Guid("B2BB35D0-CCC6-413B-8569-8F4F3049A9CC")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMailConnector : IDisposable
	{
		void SendMail(IMailItem mail);
		IMailItem ReadNextMailInfo();
		IMailItem ReadReverseNextMailInfo();

		IMailItem ReadMailById(string identifier);
		void ResetMailIteration();

		bool IsReverseListSupported();
		int GetCurrentFolderMailCount();

		void DeleteMail(IMailItem mail, bool forcePermanentDelete);

		string DefaultFrom { get; }

		string[] GetInboxFolders();
		void SwitchFolderAndResetIteration(string foldername);

		string[] AvailableAccountNames { get; }
		void Close();
	}
}
