/*
 * COM-visible dual interface for the mail component's entry point. It hands out a logged-in
 * connector for a profile, and builds outgoing mail items from either an attachments string or an
 * array of attachment objects. It also reports which mail clients and Simple MAPI paths are
 * available.
 */
using System;
using Lannetra.Components.Mail.Interfaces;
using System.Runtime.InteropServices;

namespace Lannetra.Components.Mail
{
	[ComVisible(true)]
   [Guid("DDFC8007-FB3F-450E-A266-E5D08B4B37B5")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IMailFactory
   {
		IMailConnector GetDefaultConnetorAndLogin(object profile);
      IMailItem GenerateMailObjectToSend(string to, string cc, string bcc, string subject, string message, string attachments);
	   IMailItem GenerateMailObjectToSend(string to, string cc, string bcc, string subject, string message, IMailAttachment[] attachmentsList);
      string GetDefaultMailClient();
	   bool IsSimpleMapiAvailable();
	   string DefaultFrom { get; }
	   bool IsConnectionToMailAvailable();

	   bool IsConfiguredDefaultOutlookInstalled();

	   bool HasOutlookClient();
	   bool HasTunderbirdClient();

	   bool IsOutlookSetForSimpleMapi { get; }

	   bool IsThunderbirdSetForSimpleMapi { get; }
   }
}
