/*
 * COM-visible, read-only mail message with sender, recipient lists, date, subject, body,
 * identifier and attachments plus their count. Connectors return it when reading mail, and the
 * factory builds it for sending.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.Mail.Interfaces
{
	[ComVisible(true)]
   [Guid("3B786936-F1D3-4CC0-B53E-116989DF580E")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IMailItem
   {
      IMailAddress From { get; }

      IMailAddress[] To { get; }

      IMailAddress[] Cc { get; }

      IMailAddress[] Bcc { get; }

      DateTime Date { get; }

      string Subject { get; }

      string Message { get; }

		bool HasAttachments { get; }

		int AttachmentCount { get; }

      string Identifier { get; }

      int ReciptCount { get; }

      IMailAttachment[] Attachments { get; }
	}
}
