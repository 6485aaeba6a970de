using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.TaxIdNumber;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Views;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tax-id wizard (103 MainView, opened by the service's Show) under Xvfb: its pages through a check.
    /// </summary>
    public class TaxIdNumberViewsTests : ServiceCloudStandIn
    {
        [Fact]
        public void WizardChecksTheNumberAndShowsItsResult()
        {
            Server.Subscribe("SIDN0024");
            TaxIdResultCode result;
            Assert.Equal(new[] { "StartPage", "RequestDataView" }, RunWizard("DE123456788", out result));
            Assert.Equal(TaxIdResultCode.Valid, result);
            List<string> pages = RunWizard("DE123456789", out result);
            Assert.Equal(TaxIdResultCode.InvalidRequestTaxIdNumber, result);
            // The error page shows the verdict under the number checked.
            Assert.Equal("StartPage", pages[0]);
            Assert.Contains("DE123456789 | Die USt-IdNr. ist ungültig. | Zurück zur Eingabe", pages[1]);
        }

        [Fact]
        public void ResultPageReportsNoErrorForAValidNumber()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            Server.Subscribe("SIDN0024");
            var service = (TaxIdNumberService)Platform.GetService("SIDN0024");
            service.OwnTaxId = "DE136695976";
            service.RequestTaxId = "DE123456788";
            service.CompanyName = "Muster";
            service.City = "Berlin";
            using (var viewModel = new Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel.ResultInfoTaxIdErrorViewModel(
                new Valvavel.ServiceCloud.Services.TaxIdNumber.Model.Repository(service), null))
            {
                Assert.Equal(TaxIdResultCode.Valid, service.QualifiedRequest());
                Assert.Equal("", ((System.ComponentModel.IDataErrorInfo)viewModel)["OwnTaxId"]);
                Assert.Equal("", ((System.ComponentModel.IDataErrorInfo)viewModel)["RequestTaxId"]);
                // The verdict is still shown, as a result and not as an error.
                Assert.Equal("Die USt-IdNr. ist gültig.", viewModel.ResultRequestTaxId);
            }
        }

        [Fact]
        public void WizardOffersActivationWithoutOrder()
        {
            TaxIdResultCode result;
            Assert.Equal(new[] { "ErrorPage: Der Dienst ist nicht bestellt. | Service freischalten" }, RunWizard("DE123456788", out result));
        }

        /// <summary>
        /// Opens the wizard for the number, notes each page that comes up (the progress page is too short to
        /// be seen; the error pages with the texts of their labels and buttons that the user sees), goes on from the start page and closes the wizard at the page after it.
        /// </summary>
        private static List<string> RunWizard(string requestTaxId, out TaxIdResultCode result)
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            var service = (ITaxIdNumberService)Platform.GetService("SIDN0024");
            service.OwnTaxId = "DE136695976";
            service.RequestTaxId = requestTaxId;
            service.CompanyName = "Muster";
            service.City = "Berlin";
            service.ZipCode = "10115";
            service.Street = "Hauptstr. 1";

            var pages = new List<string>();
            var timer = new Timer { Interval = 200 };
            System.DateTime deadline = System.DateTime.UtcNow.AddSeconds(90);
            timer.Tick += (sender, e) =>
            {
                Form view = Application.OpenForms.OfType<MainView>().FirstOrDefault();
                // Until the wizard is shown, a tick (from a message loop before its own) must not close it.
                if (view == null || view.IsDisposed || !view.Visible)
                {
                    return;
                }
                if (System.DateTime.UtcNow > deadline)
                {
                    // No page came in time: the wizard is closed, so the test fails instead of hanging.
                    view.Close();
                    return;
                }
                Control page = view.Controls.Find("_panel", true)[0].Controls.Cast<Control>().FirstOrDefault(c => c.Visible);
                if (page == null || page is ProgressPage || (pages.Count > 0 && pages[pages.Count - 1] == page.GetType().Name))
                {
                    return;
                }
                string shown = string.Join(" | ", page.Controls.Cast<Control>().Where(c => c.Visible && c.Text.Length > 0).Select(c => c.Text));
                pages.Add(page.GetType().Name + (page is ErrorPage || page is ResultInfoTaxIdError ? ": " + shown : string.Empty));
                if (page is StartPage)
                {
                    ((Button)view.Controls.Find("btnWizardControl", true)[0]).PerformClick();
                }
                else
                {
                    view.Close();
                }
            };
            timer.Start();
            // Mono posts the continuations of the wizard's synchronous service check (in its form's Load) to WinForms'
            // synchronization context of this thread, which waits for the check: it would hang until its time-out.
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                service.Show(System.IntPtr.Zero, TaxIdDialogMode.EmbeddedRequest);
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                timer.Dispose();
            }
            result = service.ResultCode;
            return pages;
        }
    }
}
