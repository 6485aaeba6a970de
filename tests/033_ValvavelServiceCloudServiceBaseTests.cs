using Valvavel.ServiceCloud.Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A service's precondition check (033 ServiceBase) against the cloud stand-in.
    /// </summary>
    public class ServiceCloudServiceBaseTests : ServiceCloudStandIn
    {
        [Fact]
        public void SilentCheckFailsUntilTheServiceIsOrdered()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            using (var service = new Valvavel.ServiceCloud.ServiceBase.ServiceBase("SIDN0025"))
            {
                ServicePreconditionHandlingResult notMet = service.ServicePreconditionHandlingSilent();
                Assert.Equal(OperationResult.Failed, notMet.Result);
                Assert.Equal(UsagePeriod.Invalid, notMet.UsagePeriod);

                Server.Subscribe("SIDN0025");
                ServicePreconditionHandlingResult met = service.ServicePreconditionHandlingSilent();
                Assert.Equal(OperationResult.Succeeded, met.Result);
                Assert.Equal(UsagePeriod.Productive, met.UsagePeriod);
            }
        }

        [Fact]
        public void DialogShowsTheStateOfAServiceNotOrdered()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            string name = null, state = null;
            System.DateTime deadline = System.DateTime.UtcNow.AddSeconds(60);
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                System.Windows.Forms.Form dialog = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<Valvavel.ServiceCloud.ServiceBase.ServiceBaseMessageDialog.MessageDialog>(System.Windows.Forms.Application.OpenForms), f => f.Visible);
                if (dialog != null && (dialog.Controls.Find("_serviceNameLabel", true)[0].Text.Length > 0 || System.DateTime.UtcNow > deadline))
                {
                    timer.Stop();
                    name = dialog.Controls.Find("_serviceNameLabel", true)[0].Text;
                    state = dialog.Controls.Find("_linkLabelServiceStateDescription", true)[0].Text;
                    ((System.Windows.Forms.IButtonControl)dialog.CancelButton).PerformClick();
                }
            };
            timer.Start();
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var service = new Valvavel.ServiceCloud.ServiceBase.ServiceBase("SIDN0025"))
                {
                    Assert.Equal(UsagePeriod.Invalid, service.ServicePreconditionHandling());
                }
            }
            finally
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true;
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                timer.Dispose();
            }
            // The dialog shows the answer (the service and its state), no longer the progress of the question.
            Assert.Equal("Online-Backup", name);
            Assert.Equal("Der Dienst ist nicht bestellt.", state);
        }

        [Fact]
        public void DialogCheckClosesItselfForAnOrderedService()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            Server.Subscribe("SIDN0025");
            // The dialog closes itself once it sees the order; should it not, the test fails after a minute instead of
            // waiting forever.
            var watchdog = new System.Windows.Forms.Timer { Interval = 60000 };
            string shown = "closed by itself";
            watchdog.Tick += (sender, e) =>
            {
                shown = string.Empty;
                foreach (System.Windows.Forms.Form form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms)))
                {
                    shown += form.Text + ": " + string.Join(" | ", System.Linq.Enumerable.Select(System.Linq.Enumerable.SelectMany(System.Linq.Enumerable.Cast<System.Windows.Forms.Control>(form.Controls), c => System.Linq.Enumerable.Cast<System.Windows.Forms.Control>(c.Controls)), c => c.Text)) + "; ";
                    form.Close();
                }
            };
            watchdog.Start();
            // As in the tax-id wizard's test: Mono may post the check's web-service continuations to WinForms'
            // context of this thread; without it the worker's answer comes on a pool thread, which the dialog marshals.
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var service = new Valvavel.ServiceCloud.ServiceBase.ServiceBase("SIDN0025"))
                {
                    UsagePeriod period = service.ServicePreconditionHandling();
                    Assert.True(period == UsagePeriod.Productive, period + ", dialog " + shown);
                }
            }
            finally
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true;
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                watchdog.Dispose();
            }
        }
    }
}
