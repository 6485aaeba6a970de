/*
 * Adapts a Simple MAPI attachment record to IMailAttachment. Content is fetched on demand through
 * the owning connector's SaveAttachm, keyed by the message id and the attachment's display name.
 */
using System.IO;
using Lannetra.Components.Mail.Interfaces;
using Lannetra.Components.Mail.SimpleMapi;

namespace OutlookConnectLib.SimpleMapi
{
	public class SmapiAttachment : IMailAttachment
	{
		private SimpleMapiConnector _connector;
		private string _messageId;

		public string DisplayName { get; private set; }
		public string FileName { get; private set; }
		public long Size { get; private set; }

		public SmapiAttachment(MailAttach a, SimpleMapiConnector ma, string messageId)
		{
			DisplayName = a.name;
			FileName = a.path;
			_connector = ma;
			_messageId = messageId;
		}

		public byte[] ReadAttachment()
		{
			// GetTempFileName creates an empty file, and the finally block deletes it whether the
			// save and read succeed or throw.
			var filename = Path.GetTempFileName();
			try
			{
				_connector.SaveAttachm(_messageId, DisplayName, filename);

				return File.ReadAllBytes(filename);
			}
			finally
			{
				if (File.Exists(filename))
				{
					File.Delete(filename);
				}
			}
		}

		public void SaveAttachmentAsFile(string filename)
		{
			_connector.SaveAttachm(_messageId, DisplayName, filename);
		}
	}
}
