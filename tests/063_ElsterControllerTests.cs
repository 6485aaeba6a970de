using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Lannetra.Components.Elster.Interfaces;
using Lannetra.Components.Elster.Objects;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The controller against the module stand-in (stubs/ElsterModule), found the way the controller finds the module:
    /// the Elster program folder named in the registry holds Lannetra.Components.ElsterModuleWrapper.dll.
    /// </summary>
    public class ElsterControllerTests : IDisposable
    {
        private const string KeyName = @"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse";
        private readonly string prog = Path.Combine(Path.GetTempPath(), "ElsterProg" + Guid.NewGuid().ToString("N"));
        private readonly object before;
        private readonly ElsterController controller;

        public ElsterControllerTests()
        {
            Directory.CreateDirectory(prog);
            string module = typeof(Lannetra.Components.ElsterModuleWrapper.Main).Assembly.Location;
            File.Copy(module, Path.Combine(prog, ElsterBase.ElsterModuleWrapperAssemblyName));
            File.Copy(module, Path.Combine(prog, ElsterBase.ElsterDataServerAssemblyName));
            File.WriteAllBytes(Path.Combine(prog, ElsterBase.ElsterFileName), new byte[0]);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName))
            {
                before = key.GetValue("Prog");
                key.SetValue("Prog", prog);
                key.Flush(); // Mono writes the registry later; a Host run started by a test reads it at once
            }
            controller = new ElsterController(new ElsterApplication { ProgramId = ElsterProgramId.LogePro, ProgramName = "Lohn", UserId = "u1" });
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName))
            {
                if (before == null) key.DeleteValue("Prog"); else key.SetValue("Prog", before);
            }
            Directory.Delete(prog, true);
        }

        // A self-signed certificate "CN=Muster GmbH" (DER), as an Elster certificate file would hold one.
        private const string SelfSignedCertificate = "MIIB9TCCAV6gAwIBAgIBBzANBgkqhkiG9w0BAQsFADAWMRQwEgYDVQQDDAtNdXN0ZXIgR21iSDAeFw0yNjEyMTgyMTI0MDhaFw0yNjEyMTkyMTI0MDhaMBYxFDASBgNVBAMMC011c3RlciBHbWJIMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCt2hlW9eVhE4Z5HW3sFiURL6bRehtPW8KroLl9L+SoB0eeRhEv1MdJeDJafn++mHr6AyWt8RKxDPNvKM20/GGkWX0NnP4gWMbByKe7nOzoFoFmxTrjqvGsoHhfiCcNN1ze3VR8HMyike0CRW2pnzSx23bEFgu9AwzlZ0xGbZt2yQIDAQABo1MwUTAdBgNVHQ4EFgQUUZFT7P37wDJAQxCfZfgbb5lh1hYwHwYDVR0jBBgwFoAUUZFT7P37wDJAQxCfZfgbb5lh1hYwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQCOflj3hPP3Nxj4bXESDP9XU1B4hUJ/d+qr54oPspzqn38gFFI67cKdIxWfdLsBB9D7maoPvKm2rZsEu6AQDlHT8NNbERn7OLKpzcD63akRwl85fGbZVWu9Wsdh20O5uXzRhajZsYK+x1uXrKRvm01qcDrRMv34mnUdVofu/Br4UA==";

        private static LstbTaxCase NewCase(Guid company)
        {
            return new LstbTaxCase { TaxCase = "<Lohnsteuerbescheinigung/>", TaxNumber = "2324012345", CompanyGuid = company, CalculationDate = new DateTime(2023, 12, 31) };
        }

        private Version ModuleVersion
        {
            get { return typeof(Lannetra.Components.ElsterModuleWrapper.Main).Assembly.GetName().Version; }
        }

        [Fact]
        public void SendsTaxCaseAndFetchesItBack()
        {
            Guid company = Guid.NewGuid();
            ITaxCase sent = controller.Send(new[] { NewCase(company) }, ModuleVersion, IntPtr.Zero).Single();
            Assert.Equal(TaxCaseStatus.Accepted, controller.GetStatus(sent.TaxCaseGuid));
            Assert.NotEmpty(sent.TransferTicket);

            ITaxCase fetched = controller.Fetch(new[] { sent.TaxCaseGuid }).Single();
            Assert.IsType<LstbTaxCase>(fetched);
            Assert.Equal("2324012345", fetched.TaxNumber);
            Assert.Equal(sent.TransferTicket, fetched.TransferTicket);
            Assert.Equal(sent.Protocol, fetched.Protocol);
            Assert.Throws<ElsterDataServerException>(() => controller.Send(new[] { NewCase(company) }, new Version(ModuleVersion.Major + 1, 0), IntPtr.Zero).ToList());
        }

        [Fact]
        public void ModuleRejectsACaseWithoutTaxNumberOrWithAnAmountThatIsNoNumber()
        {
            var faulty = new TaxCaseBase { TaxCase = "<Anmeldungssteuern><Kz81>viel</Kz81><Kz83>190.00</Kz83></Anmeldungssteuern>", TaxType = TaxCaseType.UmsatzsteuerAnmeldung };
            ITaxCase sent = controller.Send(new[] { faulty }, ModuleVersion, IntPtr.Zero).Single();
            Assert.Equal(TaxCaseStatus.Rejected, sent.TaxStatus);
            Assert.Null(sent.TransferTicket);
            Assert.Equal(new[] { "Abgewiesen: UStVA ", "Die Steuernummer fehlt.", "Kz81 ist kein Betrag: 'viel'" }, sent.Protocol.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            Assert.Equal(TaxCaseStatus.Rejected, controller.GetStatus(sent.TaxCaseGuid));
        }

        [Fact]
        public void PreviewIsNotKeptAndOutboxListsReadyCases()
        {
            Guid company = Guid.NewGuid();
            ITaxCase preview = controller.Preview(new[] { NewCase(company) }, ModuleVersion, IntPtr.Zero).Single();
            Assert.StartsWith("Vorschau LStB", preview.Protocol);
            Assert.Equal(TaxCaseStatus.Unknown, controller.GetStatus(preview.TaxCaseGuid));

            ITaxCase queued = controller.Outbox(new[] { NewCase(company) }, ModuleVersion, IntPtr.Zero).Single();
            Assert.Equal(new[] { queued.TaxCaseGuid },
                controller.GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(company, TaxCaseType.LohnsteuerBescheinigung, TaxCaseStatus.Ready));
            Assert.Null(queued.TransferTicket);
        }

        [Fact]
        public void HostAreaSendsAFormAndALaterRunReadsItsStatus()
        {
            string input = Path.Combine(prog, "usta.xml");
            File.WriteAllText(input, "<usta><Firma Bundesland='9' SteuerNr='9198012345678' Firma1='Muster GmbH' Strasse='Hauptstr. 1' Plz='30159' Ort='Hannover'"
                + " Email='info@muster.example' UserIdAuthor='u1' Empfaenger='9198' /><Anmeldungssteuern xmlns='http://www.elster.de/2002/XMLSchema' version='201401'>"
                + "<Steuerfall><Umsatzsteuervoranmeldung><Jahr>2014</Jahr><Zeitraum>41</Zeitraum><Steuernummer>9198012345678</Steuernummer><Kz81>1000</Kz81>"
                + "</Umsatzsteuervoranmeldung></Steuerfall></Anmeldungssteuern></usta>");
            using (RegistryKey options = Registry.CurrentUser.CreateSubKey(@"Software\Tallatix\Elektronische Steueranmeldung\Optionen"))
            {
                object check = options.GetValue("ActualityCheckResult");
                options.SetValue("ActualityCheckResult", "InstallationOk");
                options.Flush();
                try
                {
                    string sent = ServiceCloudComWrapperTests.RunHost("elster send " + input, null);
                    Assert.Contains(" UStVA Accepted ", sent);
                    string status = ServiceCloudComWrapperTests.RunHost("elster status " + sent.Split(' ')[0], null);
                    Assert.Equal("Accepted", status.Trim());
                    Assert.Equal("Vorschau UStVA 9198012345678", ServiceCloudComWrapperTests.RunHost("elster preview " + input, null).Trim());

                    File.WriteAllText(input, "<lstb><Firma Bundesland='9' SteuerNr='2324012345' Firma1='Muster GmbH' Strasse='Hauptstr. 1' Plz='30159' Ort='Hannover'"
                        + " Email='info@muster.example' UserIdAuthor='u1' Empfaenger='2324' /><Lohnsteuerbescheinigung xmlns='http://www.elster.de/2002/XMLSchema'>"
                        + "<Jahr>2023</Jahr><Beginn>0101</Beginn><Ende>3006</Ende><Steuernummer>2324012345</Steuernummer><IdNr>12345678903</IdNr></Lohnsteuerbescheinigung></lstb>");
                    sent = ServiceCloudComWrapperTests.RunHost("elster send " + input, null);
                    Assert.Contains(" LStB Accepted ", sent);
                    Assert.Contains("Lstb.Elster: Lohnsteuerbescheinigung Jahr 2023 Code 1013006 StNr 2324012345 IdNr 12345678903",
                        ServiceCloudComWrapperTests.RunHost("elster fetch " + sent.Split(' ')[0], null));
                }
                finally
                {
                    if (check == null) options.DeleteValue("ActualityCheckResult"); else options.SetValue("ActualityCheckResult", check);
                    options.Flush();
                }
            }
        }

        [Fact]
        public void HostAreaBuildsTheUstvaOfTheYearItsInputNamesAndEndsWithTheErrorOfAMistake()
        {
            string input = Path.Combine(prog, "usta.xml");
            File.WriteAllText(input, "<usta><Firma Bundesland='9' SteuerNr='9198012345678' Firma1='Muster GmbH' Strasse='Hauptstr. 1' Plz='30159' Ort='Hannover'"
                + " Email='info@muster.example' UserIdAuthor='u1' Empfaenger='9198' /><Anmeldungssteuern xmlns='http://www.elster.de/2002/XMLSchema' version='201301'>"
                + "<Steuerfall><Umsatzsteuervoranmeldung><Jahr>2013</Jahr><Zeitraum>41</Zeitraum><Steuernummer>9198012345678</Steuernummer><Kz81>1000</Kz81>"
                + "</Umsatzsteuervoranmeldung></Steuerfall></Anmeldungssteuern></usta>");
            Assert.Contains("V01.Usta2013.Elster: UmsatzsteuerVorauszahlung Jahr 2013 Code 41 StNr 9198012345678", ServiceCloudComWrapperTests.RunHost("elster usta " + input, null));
            File.WriteAllText(input, File.ReadAllText(input).Replace("http://www.elster.de/2002/XMLSchema", "http://www.elster.de/elsterxml/schema/v11").Replace("2013", "2007"));
            Assert.Contains("V11.Usta2007.Elster: UmsatzsteuerVorauszahlung Jahr 2007 Code 41 StNr 9198012345678", ServiceCloudComWrapperTests.RunHost("elster usta " + input, null));

            string error = ServiceCloudComWrapperTests.RunHost("elster status 1234", null, 1);
            Assert.StartsWith("FormatException: Guid should contain", error.Trim());
            Assert.DoesNotContain(" at ", error);
        }

        [Fact]
        public void HostAreaReadsStoredEnvelopesBackThroughTheFormsLookup()
        {
            string stored = Path.Combine(prog, "stored.xml");
            File.WriteAllText(stored, "<Elster xmlns='http://www.elster.de/2002/XMLSchema'><DatenTeil><Nutzdatenblock><Nutzdaten><Anmeldungssteuern version='201201'><Steuerfall>"
                + "<Lohnsteueranmeldung><Jahr>2012</Jahr><Zeitraum>03</Zeitraum><Steuernummer>2324012345</Steuernummer></Lohnsteueranmeldung></Steuerfall></Anmeldungssteuern></Nutzdaten></Nutzdatenblock></DatenTeil></Elster>");
            Assert.Contains("Lsta2012.Elster: Lsta Jahr 2012 Code 3 StNr 2324012345", ServiceCloudComWrapperTests.RunHost("elster read lsta " + stored, null));

            File.WriteAllText(stored, "<Elster xmlns='http://www.elster.de/2002/XMLSchema'><TransferHeader><Verfahren>ElsterLohn2</Verfahren><DatenArt>DUeUmmelden</DatenArt></TransferHeader>"
                + "<DatenTeil><Nutzdatenblock><Nutzdaten><Aenderungsliste xmlns='http://www.elster.de/elo2/datenuebermittler' /></Nutzdaten></Nutzdatenblock></DatenTeil></Elster>");
            Assert.Contains("Elstam.Elster: ElstamUmmelden Jahr 0", ServiceCloudComWrapperTests.RunHost("elster read elstam " + stored, null));
        }

        [Fact]
        public void ReadsCertificateOfTheModuleFolder()
        {
            Assert.Null(controller.GetCertificateCharacteristics());
            byte[] der = Convert.FromBase64String(SelfSignedCertificate);
            File.WriteAllBytes(Path.Combine(prog, "Muster.cer"), der);

            ICertificateCharacteristics characteristics = controller.GetCertificateCharacteristics();
            Assert.Equal(CertificateType.Software, characteristics.Type);
            Assert.Equal(new X509Certificate2(der).NotAfter, characteristics.SignatureCertificate.ValidUntil);
            Assert.Equal("Muster.cer", characteristics.CertificateName);
            Assert.False(characteristics.SignatureCertificate.TestUse);
        }
    }
}
