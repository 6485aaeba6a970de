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
using Xunit;

namespace Tests
{
    /// <summary>
    /// The invoicing product's GDPR helpers (125, issue 30).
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
    }
}
