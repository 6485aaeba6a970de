using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxLxHtmlCtl;
using Lannetra.Components.Registration;
using Lannetra.Components.Registration.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The registration wizard's COM class (087 over 088's model and form).
    /// </summary>
    public class RegistrationWizardTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "registration-" + Guid.NewGuid().ToString("N"));

        public RegistrationWizardTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private RegistrationWizard NewWizard()
        {
            return new RegistrationWizard
            {
                ProductName = "Buchhaltung",
                MaterialNumber = "123456789",
                Variant = "Standard",
                Version = "2026",
                SerialNumber = "1111-2222-3333",
                ProductXmlDirectoryPath = _folder,
                InstallDate = new DateTime(2026, 1, 2)
            };
        }

        [Fact]
        public void ProductIsRegisteredOnlyAfterItsRegistrationWasSaved()
        {
            using (RegistrationWizard wizard = NewWizard())
            {
                Assert.False(wizard.IsRegistered());

                new ProductModel { SerialNumber = "1111-2222-3333", MaterialNumber = "123456789", DirectoryPath = _folder }.SaveRegistrationStatus(true);

                Assert.True(wizard.IsRegistered());
            }
        }

        /// <summary>
        /// Starts the wizard as the native product does and clicks the links of these ids on its pages in turn, as the
        /// user would; the wizard's question whether to quit is answered with Yes.
        /// </summary>
        private RegistrationResult StartAndClick(params string[] linkIds)
        {
            var links = new Queue<string>(linkIds);
            int ticks = 0;
            using (RegistrationWizard wizard = NewWizard())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    AxLxHtmlControl page = form.Controls.OfType<AxLxHtmlControl>().FirstOrDefault();
                    Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    var link = page != null && links.Count > 0 ? (mshtml.IHTMLElement)page.get_HtmlElementEx(string.Empty, links.Peek()) : null;
                    if (yes != null)
                        yes.PerformClick();
                    else if (link != null)
                    {
                        // Clicked after the tick, as the wizard's question is a modal box that the next ticks answer.
                        links.Dequeue();
                        form.BeginInvoke((Action)link.click);
                    }
                    else if (page != null && ++ticks == 100)
                    {
                        form.BeginInvoke((Action)form.Close);
                    }
                };
                timer.Start();
                Assert.Equal(RegistrationResult.Unknown, wizard.RegistrationResult);
                RegistrationResult result = wizard.StartRegistration();
                Assert.Empty(links);
                Assert.Equal(result, wizard.RegistrationResult);
                return result;
            }
        }

        [Fact]
        public void CancelOnTheStartPageEndsWithCanceled()
        {
            Assert.Equal(RegistrationResult.Canceled, StartAndClick("idCancel"));
        }

        [Fact]
        public void LaterOnTheStartPageClosesTheWizardWithoutResult()
        {
            // "Later" asks the wizard to close (close_request), which leaves the result as it is: the form sets no Later.
            Assert.Equal(RegistrationResult.Unknown, StartAndClick("idLater"));
        }

        [Fact]
        public void WithoutRegistrationServerTheWizardShowsItsNoInternetPage()
        {
            // The online start page can't be had, so the wizard marks the web error and shows its local no-internet page,
            // whose link closes it.
            Assert.Equal(RegistrationResult.ErrorWeb, StartAndClick("idStart", "idClose"));
        }

        [Fact]
        public void HostsWizardRunsThroughTheOnlinePagesToTheServersRefusal()
        {
            using (new Stubs.RegistrationServer.RegistrationServer(18743))
            {
                string output = ServiceCloudComWrapperTests.RunHost("registration wizard \"" + _folder + "\" clientLastName=Muster clientEmail=max@firma.de", _folder);

                Assert.Contains("click idSubmit on Kostenloses Update anfordern", output);
                Assert.Contains("click idClose on Registrierung abgelehnt", output);
                Assert.Contains("outcome: Unknown", output);
                Assert.Contains("registered: no", output);
                Assert.Contains("Registered=\"false\"", File.ReadAllText(Path.Combine(_folder, "Registration.xml")));
            }
        }

        [Fact]
        public void WizardGoesOnWhenTheClientDataCantBeStored()
        {
            // A folder stands where the client data file goes, so storing the posted data fails.
            Directory.CreateDirectory(Path.Combine(_folder, "Tallatix", "Registration"));
            using (new Stubs.RegistrationServer.RegistrationServer(18743))
            {
                string output = ServiceCloudComWrapperTests.RunHost("registration wizard \"" + _folder + "\" clientLastName=Muster clientEmail=max@firma.de", _folder);

                Assert.Contains("click idClose on Registrierung abgelehnt", output);
                Assert.Contains("outcome: Unknown", output);
            }
        }
    }
}
