/*
 * Describes a file on disk as a mail attachment. Name, full path and length are taken once from
 * the FileInfo, while the content is read from the path each time it is requested.
 */
using System.IO;
using Lannetra.Components.Mail.Interfaces;

namespace Lannetra.Components.Mail.Generic {
    public class SendMailAttachment : IMailAttachment {
        #region IMailAttachment Members

        public string DisplayName { get; private set; }

        public string FileName { get; private set; }

        public long Size { get; private set; }

        public SendMailAttachment(FileInfo fi) {
            DisplayName = fi.Name;
            FileName = fi.FullName;
            Size = fi.Length;
        }

        public byte[] ReadAttachment() {
            return File.ReadAllBytes(FileName);
        }

        public void SaveAttachmentAsFile(string filename) {
            // File.Copy is called without overwrite, so it throws if the target file already
            // exists.
            File.Copy(FileName, filename);
        }

        #endregion
    }
}
