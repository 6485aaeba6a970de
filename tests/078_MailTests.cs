using System;
using System.IO;
using System.Linq;
using Lannetra.Components.Mail;
using Lannetra.Components.Mail.Export;
using Xunit;

namespace Tests
{
    public class MailTests
    {
        [Fact]
        public void MailWithTwoAttachmentsIsExportedAsMsgWhenNoClientIsThere()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "Rechnung.txt");
            string second = Path.Combine(dir, "Beleg.pdf");
            File.WriteAllText(first, "Rechnung 42");
            File.WriteAllBytes(second, new byte[] { 0x25, 0x50, 0x44, 0x46, 1, 2, 3 });
            string exportDir = Path.Combine(dir, "export");
            bool oldUse = MsgExportOptions.UseMsgExportFallback;
            string oldPath = MsgExportOptions.MsgExportFallbackPath;
            try
            {
                MsgExportOptions.UseMsgExportFallback = true;
                MsgExportOptions.MsgExportFallbackPath = exportDir;
                IMailFactory factory = new MailFactory();
                var mail = factory.GenerateMailObjectToSend("Max Meyer <max@firma.de>; erika@firma.de", "", null,
                    "Rechnung 42", "Sehr geehrte Damen und Herren,\r\nanbei die Rechnung.", first + ";" + second);
                using (var connector = factory.GetDefaultConnetorAndLogin(null))
                {
                    Assert.IsType<MsgExportConnector>(connector);
                    connector.SendMail(mail);
                }

                string msg = Directory.GetFiles(exportDir, "*.msg").Single();
                string eml = Path.Combine(dir, "mail.eml");
                MsgKit.Converter.ConvertMsgToEml(msg, eml);
                var message = MimeKit.MimeMessage.Load(eml);
                Assert.Equal("Rechnung 42", message.Subject);
                Assert.Equal(new[] { "max@firma.de", "erika@firma.de" },
                    message.To.Mailboxes.Select(m => m.Address).ToArray());
                Assert.Contains("anbei die Rechnung.", message.TextBody);
                var attachments = message.Attachments.OfType<MimeKit.MimePart>().ToList();
                Assert.Equal(new[] { "Rechnung.txt", "Beleg.pdf" }, attachments.Select(a => a.FileName).ToArray());
                using (var content = new MemoryStream())
                {
                    attachments[1].Content.DecodeTo(content);
                    Assert.Equal(File.ReadAllBytes(second), content.ToArray());
                }
            }
            finally
            {
                MsgExportOptions.UseMsgExportFallback = oldUse;
                MsgExportOptions.MsgExportFallbackPath = oldPath;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NoDefaultClientOutlookOrSimpleMapiHere()
        {
            IMailFactory factory = new MailFactory();
            Assert.Equal(string.Empty, factory.GetDefaultMailClient());
            Assert.False(factory.IsSimpleMapiAvailable());
            Assert.False(factory.HasOutlookClient());
            Assert.False(factory.IsConfiguredDefaultOutlookInstalled());
        }

        [Fact]
        public void EmptyRecipientIsRefused()
        {
            IMailFactory factory = new MailFactory();
            Assert.Throws<ArgumentException>(() =>
                factory.GenerateMailObjectToSend("max@firma.de; ", null, null, "Betreff", "Text", (string)null));
        }
    }
}
