using System.IO;
using Lannetra.Components.Mail.Interfaces;
namespace Lannetra.Components.Mail.Outlook
{
    using Outlook = Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Attachment of a mail read from Outlook; its content is saved through Outlook on demand.
    /// </summary>
    public class OutlookMailAttachment : IMailAttachment
    {
        private readonly Outlook.Attachment _attachment;

        public OutlookMailAttachment(Outlook.Attachment attachment)
        {
            _attachment = attachment;
            DisplayName = attachment.DisplayName;
            FileName = attachment.FileName;
            Size = attachment.Size;
        }

        public string DisplayName { get; private set; }

        public string FileName { get; private set; }

        public long Size { get; private set; }

        public byte[] ReadAttachment()
        {
            var filename = Path.GetTempFileName();
            try
            {
                File.Delete(filename);
                _attachment.SaveAsFile(filename);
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
            _attachment.SaveAsFile(filename);
        }
    }
}
