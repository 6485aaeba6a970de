/*
 * Represents an outgoing mail whose recipients, subject and body can be set, built either from
 * address objects or from strings that MailFactory parses. Attachments are copied into an internal
 * list. Control characters are removed from the subject on every assignment. Identifier always
 * returns null and logs a warning.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Lannetra.Components.Mail.Interfaces;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Components.Mail.Generic {
    public class MailToSend : IMailItem {
        private List<IMailAttachment> _attachments;
        private string _subject;
        /// <summary>
        /// No code here assigns this field, so it stays MinValue and Date reports the current time
        /// on every read.
        /// </summary>
        private DateTime _dateSend = DateTime.MinValue;

        internal MailToSend(IMailAddress from, IMailAddress[] to, IMailAddress[] cc, IMailAddress[] bcc, string subject,
            string message, IMailAttachment[] attachments) {
            From = from;
            To = to;
            Cc = cc;
            Bcc = bcc;
            // Goes through the Subject setter, so CleanInput runs here; a null subject throws when
            // CleanInput iterates over it.
            Subject = subject;
            Message = message;

            // The caller's array is copied, so later changes to it do not reach this mail; a null
            // array gives an empty list.
            _attachments = new List<IMailAttachment>();
            if (attachments != null) {
                _attachments.AddRange(attachments);
            }
        }

        internal MailToSend(string from, string to, string cc, string bcc, string subject, string message, IMailAttachment[] attachments) {
            // An empty or null from leaves From null, and ToString then leaves out the sender
            // line.
            if (!string.IsNullOrEmpty(from)) {
                From = MailFactory.GetMailAddress(from)[0];
            }
            To = MailFactory.GetMailAddress(to);
            Cc = MailFactory.GetMailAddress(cc);
            Bcc = MailFactory.GetMailAddress(bcc);
            Subject = subject;
            Message = message;

            _attachments = new List<IMailAttachment>();
            if (attachments != null) {
                _attachments.AddRange(attachments);
            }
        }

        #region IMailItem Members

        public IMailAddress From { get; set; }

        public IMailAddress[] To { get; set; }

        public IMailAddress[] Cc { get; set; }

        public IMailAddress[] Bcc { get; set; }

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

        public DateTime Date {
            // Returns DateTime.Now when no send date is set, so two reads can give different
            // values.
            get { return _dateSend == DateTime.MinValue ? DateTime.Now : _dateSend; }
        }

        public string Subject {
            get { return _subject; }
            set { _subject = CleanInput(value); }
        }

        public string Message { get; set; }

        public bool HasAttachments {
            get { return _attachments.Count > 0; }
        }

        public int AttachmentCount {
            get { return _attachments.Count; }
        }

        public IMailAttachment[] Attachments {
            get { return _attachments.ToArray(); }
        }

        /// <summary>
        /// Always returns null, and each read logs a warning through MailFactory.
        /// </summary>
        public string Identifier {
            get {
                MailFactory.Log(LogLevel.Warn, "Identifier property was get from item to send. Not possible - return null.");
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Addresses in each recipient line are appended one after another with no separator, using
        /// each address's ToString.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.AppendLine("New Mail:");
            sb.Append("Subject:").AppendLine(Subject);
            if (From != null) {
                sb.Append("From: ").AppendLine(From.ToString());
            }
            sb.Append("To: ");
            if (To != null) {
                foreach (var to in To) {
                    sb.Append(to);
                }
            }
            sb.AppendLine();
            sb.Append("CC: ");
            if (Cc != null) {
                foreach (var cc in Cc) {
                    sb.Append(cc);
                }
            }
            sb.AppendLine();
            sb.Append("BCC: ");
            if (Bcc != null) {
                foreach (var bcc in Bcc) {
                    sb.Append(bcc);
                }
            }
            sb.AppendLine();
            return sb.ToString();
        }


        /// <summary>
        /// Keeps only characters with code 32 (space) or higher, which drops tabs, CR and LF; for
        /// example, "Hi\r\nall" becomes "Hiall". Iterating a null input throws.
        /// </summary>
        public static string CleanInput(string strIn) {
            var sbOut = new StringBuilder();
            foreach (var c in strIn) {
                if (c >= 32) {
                    sbOut.Append(c);
                }
            }
            return sbOut.ToString();
        }
    }
}
