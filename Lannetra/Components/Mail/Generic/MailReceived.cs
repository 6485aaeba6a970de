/*
 * Holds a received mail as values that are set once and cannot be changed from outside. The values
 * come either from ready address objects or from address strings that MailFactory parses. The
 * three constructors differ only in how they obtain From, To, Cc and Bcc. Each constructor logs a
 * warning through MailFactory when no identifier is given.
 */
using System;
using System.Collections.Generic;
using Lannetra.Components.Mail.Interfaces;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Components.Mail.Generic {
    internal class MailReceived : IMailItem {
        private List<IMailAttachment> _attachments;

        /// <summary>
        /// attachments must not be null, because its Count is read. The list is stored as given,
        /// not copied.
        /// </summary>
        public MailReceived(IMailAddress from, IMailAddress[] to, IMailAddress[] cc, IMailAddress[] bcc, DateTime date,
            string subject, string message, List<IMailAttachment> attachments, string id) {
            From = from;
            To = to;
            Cc = cc;
            Bcc = bcc;
            Date = date;
            Subject = subject;
            Message = message;
            AttachmentCount = attachments.Count;
            _attachments = attachments;
            Identifier = id;
            if (id == null) {
                MailFactory.Log(LogLevel.Warn, "Mail with subject '" + Subject + "' has no identifier set");
            }
        }

        public MailReceived(string from, string to, string cc, string bcc, DateTime date, string subject, string message,
            List<IMailAttachment> attachments, string id) {
            // Uses the first parsed address as the sender, so GetMailAddress must return at least
            // one entry for the from string.
            From = MailFactory.GetMailAddress(from)[0];
            To = MailFactory.GetMailAddress(to);
            Cc = MailFactory.GetMailAddress(cc);
            Bcc = MailFactory.GetMailAddress(bcc);
            Date = date;
            Subject = subject;
            Message = message;
            AttachmentCount = attachments.Count;
            _attachments = attachments;
            Identifier = id;
            if (id == null) {
                MailFactory.Log(LogLevel.Warn, "Mail with subject '" + Subject + "' has no identifier set");
            }
        }

        public MailReceived(IMailAddress from, string to, string cc, string bcc, DateTime date, string subject,
            string message, List<IMailAttachment> attachments, string id) {
            From = from;
            To = MailFactory.GetMailAddress(to);
            Cc = MailFactory.GetMailAddress(cc);
            Bcc = MailFactory.GetMailAddress(bcc);
            Date = date;
            Subject = subject;
            Message = message;
            AttachmentCount = attachments.Count;
            _attachments = attachments;
            Identifier = id;
            if (id == null) {
                MailFactory.Log(LogLevel.Warn, "Mail with subject '" + Subject + "' has no identifier set");
            }
        }

        public IMailAddress From { get; private set; }
        public IMailAddress[] To { get; private set; }
        public IMailAddress[] Cc { get; private set; }
        public IMailAddress[] Bcc { get; private set; }
        public DateTime Date { get; private set; }
        public string Subject { get; private set; }
        public string Message { get; private set; }


        /// <summary>
        /// Adds up the lengths of the three recipient arrays and treats a null array as empty; for
        /// example, 2 To, 1 Cc and a null Bcc give 3.
        /// </summary>
        public int ReciptCount {
            get {
                var count = 0;
                if (To != null) {
                    count += To.Length;
                }
                if (Cc != null) {
                    count += Cc.Length;
                }
                if (Bcc != null) {
                    count += Bcc.Length;
                }
                return count;
            }
        }

        public bool HasAttachments {
            get { return AttachmentCount > 0; }
        }

        /// <summary>
        /// Takes the list's count at construction and can be set afterwards; HasAttachments reads
        /// this value, not the list itself.
        /// </summary>
        public int AttachmentCount { get; set; }

        /// <summary>
        /// Returns a new array on each call, so changes to that array do not touch the stored list.
        /// </summary>
        public IMailAttachment[] Attachments {
            get { return _attachments.ToArray(); }
        }

        public string Identifier { get; private set; }

        public override string ToString() {
            return "From: " + From + ", Subject: " + Subject + " (" + Identifier + ")";
        }
    }
}
