using System;
using System.IO;
using System.Linq;
using Lannetra.Components.Protocol;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries;
using System.Reflection;
using System.Windows.Forms;
using Lannetra.Components.AVVApprovement;
using Tallatix.Faktura.Common.Dsgvo.Misc.AvvApprovement;
using Valvavel.Facility.Crm;
using Valvavel.Facility.Crm.Extensibility;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The invoicing product's GDPR helpers (125).
    /// </summary>
    public class GdprHelpersTests
    {
        [Fact]
        public void ProtocolEntryIsWrittenForAChangedPartner()
        {
            StandardSession.Open();
            DsgvoProtocol protocol = DsgvoProtocol.Instance;
            protocol.ApplicationName = "Faktura";
            protocol.IsStandard = false;
            string export = Path.Combine(Path.GetTempPath(), "dsgvo" + Guid.NewGuid().ToString("N") + ".txt");

            protocol.AddEntry<CustomerUpdatedEntry>(new CustomerInfo { Number = "10001", CompanyName = "Muster GmbH" });
            protocol.AddEntry<CustomerOpenedEntry>(new CustomerInfo { Number = "10002", Firstname = "Eva", Name = "Schulz" });
            using (ProtocolProvider provider = new ProtocolProvider())
            {
                provider.ExportToCsv(export);
            }

            string[] lines = File.ReadAllLines(export);
            string changed = lines.Single(l => l.Split('\t')[4] == "Kunde 10001 (Muster GmbH) bearbeitet");
            string opened = lines.Single(l => l.Split('\t')[4] == "Kunde 10002 (Eva Schulz) aufgerufen");
            Assert.EndsWith("\tschreibend", changed);
            Assert.False(opened.EndsWith("\tschreibend"));
            File.Delete(export);
        }
    
        /// <summary>
        /// Runs the wrapper in an application domain whose configuration names the agreement's page, as the
        /// invoicing program's would; the user approves it in the dialog.
        /// </summary>
        public class AvvRun : MarshalByRefObject
        {
            public bool[] CheckRequestCheck()
            {
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += (s, e) =>
                {
                    ApprovalDialog dialog = Application.OpenForms.OfType<ApprovalDialog>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible) return;
                    user.Stop();
                    typeof(ApprovalDialog).GetMethod("webBrowser_Navigating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dialog, new object[] { null, new WebBrowserNavigatingEventArgs(new Uri("about:SetApprovementValue"), "") });
                };
                user.Start();
                bool before = AvvApprovementWrapper.Check(ApprovementService.ERechnung);
                bool requested = AvvApprovementWrapper.Request(ApprovementService.ERechnung);
                return new[] { before, requested, AvvApprovementWrapper.Check(ApprovementService.ERechnung), AvvApprovementWrapper.Request(ApprovementService.ERechnung) };
            }
        }

        [Fact]
        public void AvvApprovalIsAskedOnceAndRemembered()
        {
            string page = Path.Combine(Path.GetTempPath(), "avv-" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(page, "<html><head><title>AVV E-Rechnung</title></head><body><a href=\"about:SetApprovementValue\">Zustimmen</a></body></html>");
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings><add key=\"AvvApprovementUrlERechnung\" value=\"" + new Uri(page).AbsoluteUri + "\" /></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("avv", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                AvvRun run = (AvvRun)domain.CreateInstanceAndUnwrap(typeof(AvvRun).Assembly.FullName, typeof(AvvRun).FullName);

                Assert.Equal(new[] { false, true, true, true }, run.CheckRequestCheck());
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
                File.Delete(page);
            }
        }
    
        [Fact]
        public void PersonalDataReportIsBuiltForAContact()
        {
            StandardSession.Open();
            DsgvoProtocol.Instance.ApplicationName = "Faktura";
            DsgvoProtocol.Instance.IsStandard = false;
            CrmConnector connector = new CrmConnector();
            CrmCompany company = connector.AddCompany(Guid.NewGuid(), "Muster GmbH", true);
            CrmContact customer = new CrmContact(new IdentifierEncodingLong((int)IdentifierEncodingSupplement.ContactCustomerId).Encode(42))
            {
                Number = "10042", MatchCode = "SCHULZ", FirstName = "Eva", LastName = "Schulz"
            };
            CrmAddress address = new CrmAddress(CategoryIdentifiers.MailAddress) { FirstName = "Eva", LastName = "Schulz", Street = "Hauptstraße", StreetNumber = "5", PostalCode = "10115", City = "Berlin" };
            CrmPhoneNumber phone = new CrmPhoneNumber("030 123456", CategoryIdentifiers.PhoneNumber1);
            phone.AssociateWith(address);
            customer.Addresses.Add(address);
            customer.PhoneNumbers.Add(phone);
            customer.BankAccounts.Add(new CrmBankAccount { BankName = "Musterbank", Iban = "DE02120300000000202051" });
            company.Customers.Add(customer);
            ConnectorKernel.Instance.Register<IConnector>(connector);
            string export = Path.Combine(Path.GetTempPath(), "report" + Guid.NewGuid().ToString("N") + ".rtf");
            // The user chooses the report, confirms it and saves it.
            string[] answers = { "Datenauskunft", "Ja" };
            int answered = 0;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (dialog == null) return;
                Button[] buttons = Controls(dialog).OfType<Button>().ToArray();
                Button answer = answered < answers.Length ? buttons.FirstOrDefault(b => b.Text.StartsWith(answers[answered])) : null;
                if (answer != null)
                {
                    answered++;
                    answer.PerformClick();
                    return;
                }
                ComboBox fileName = Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                Button save = buttons.FirstOrDefault(b => b.Text == "Save" || b.Text == "Speichern");
                if (answered == answers.Length && fileName != null && save != null)
                {
                    answered++;
                    fileName.Text = export;
                    save.PerformClick();
                }
                else if (answered > answers.Length)
                {
                    // No program opens .rtf files here: the report tells so, and the user closes the message.
                    Button ok = buttons.FirstOrDefault(b => b.Text == "OK");
                    if (ok != null) ok.PerformClick();
                }
            };
            user.Start();
            try
            {
                Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.PersonalDataReport.ShowCustomerReport(new ReportData
                {
                    ContactId = 42, SoftwareModule = "Faktura", CompanyData = new CompanyData { Name1 = "Muster GmbH", City = "Berlin" }
                });
            }
            finally
            {
                // The user answers any visible form: it must not outlive the test.
                user.Dispose();
            }
            string rtf = File.ReadAllText(export);
            Assert.Contains("Hauptstra", rtf);
            Assert.Contains("030 123456", rtf);
            Assert.Contains("DE02 1203 0000 0000 2020 51", rtf);
            File.Delete(export);
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
