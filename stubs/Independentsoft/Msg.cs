// Stand-in for Independentsoft.Msg (commercial .msg library, not served): the message model the
// .msg export fills, written to a real Outlook .msg file by the served MsgKit package.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Independentsoft.Msg
{
    public enum RecipientType
    {
        To,
        Cc,
        Bcc
    }

    [Flags]
    public enum MessageFlag
    {
        FlagRead = 0x1,
        FlagUnmodified = 0x2,
        FlagSubmit = 0x4,
        FlagUnsent = 0x8,
        FlagReadOnly = 0x400
    }

    [Flags]
    public enum StoreSupportMask
    {
        AlternateRecipientAllowed = 0x4,
        NotifyNonReadDisable = 0x10000
    }

    public class Recipient
    {
        public string DisplayName { get; set; }
        public RecipientType RecipientType { get; set; }
    }

    public class Attachment
    {
        /// <summary>
        /// fileName may be a path; the attachment is named after its last part.
        /// </summary>
        public Attachment(string fileName, byte[] buffer)
        {
            FileName = Path.GetFileName(fileName);
            Data = buffer;
        }

        public string FileName { get; private set; }
        public byte[] Data { get; private set; }
    }

    public class Message
    {
        public Message()
        {
            MessageFlags = new List<MessageFlag>();
            StoreSupportMasks = new List<StoreSupportMask>();
            Recipients = new List<Recipient>();
            Attachments = new List<Attachment>();
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// MsgKit writes Unicode properties, so every encoding gives the same file.
        /// </summary>
        public Encoding Encoding { get; set; }
        public IList<MessageFlag> MessageFlags { get; private set; }
        public IList<StoreSupportMask> StoreSupportMasks { get; private set; }
        public IList<Recipient> Recipients { get; private set; }
        public IList<Attachment> Attachments { get; private set; }

        /// <summary>
        /// Writes the message; a message without the unsent flag is saved as sent (no draft).
        /// An existing file is replaced only with overwrite.
        /// </summary>
        public void Save(string filePath, bool overwrite)
        {
            if (File.Exists(filePath) && !overwrite)
                throw new IOException("File " + filePath + " already exists.");
            var draft = false;
            foreach (var flag in MessageFlags)
                draft |= (flag & MessageFlag.FlagUnsent) != 0;
            var streams = new List<Stream>();
            try
            {
                using (var email = new MsgKit.Email(new MsgKit.Sender(string.Empty, string.Empty), Subject ?? string.Empty, draft))
                {
                    email.BodyText = Body;
                    foreach (var recipient in Recipients)
                    {
                        if (recipient.RecipientType == RecipientType.Cc)
                            email.Recipients.AddCc(recipient.DisplayName, recipient.DisplayName);
                        else if (recipient.RecipientType == RecipientType.Bcc)
                            email.Recipients.AddBcc(recipient.DisplayName, recipient.DisplayName);
                        else
                            email.Recipients.AddTo(recipient.DisplayName, recipient.DisplayName);
                    }
                    foreach (var attachment in Attachments)
                    {
                        var stream = new MemoryStream(attachment.Data ?? new byte[0]);
                        streams.Add(stream);
                        email.Attachments.Add(stream, attachment.FileName);
                    }
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    email.Save(filePath);
                }
            }
            finally
            {
                streams.ForEach(s => s.Dispose());
            }
        }
    }
}
