// Stand-in for the external Elster module wrapper (Lannetra.Components.ElsterModuleWrapper.dll, class Main) that 063's
// ElsterBase loads with Assembly.LoadFrom from the Elster program folder and calls through dynamic. The real module hands
// the cases to the native ERiC library and the tax office; this one keeps the cases it is sent as files in the Elster
// program folder (TaxCases/<guid>.xml, so a later process sees them too) and answers every later call from them.
// Before it sends a case it checks what it is given as ERiC would: the tax number is mandatory, the envelope is XML and
// every amount (Kz..) in it a number; a case with findings is not sent but answered Rejected, its protocol the findings.
// Certificate characteristics come from the first certificate file (*.cer, *.crt, *.pfx without password) in the Elster
// program folder that the registry names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Lannetra.Components.ElsterModuleWrapper
{
    public class Main
    {
        private const string CertCharsNamespace = "http://www.elster.de/EricXML/1.0/EricHoleZertifikatEigenschaften";

        private static readonly object CasesLock = new object();
        private static readonly XmlSerializer CaseSerializer = new XmlSerializer(typeof(StoredCase));
        private static readonly Dictionary<string, XmlDocument> DataProviders = new Dictionary<string, XmlDocument>();
        private static DateTime? lastDataCollection;

        /// <summary>Sends (or puts into the outbox, or only previews) the cases; each sent one gets a ticket, or is rejected.</summary>
        public IEnumerable<object> SendTaxCases(XmlDocument application, IEnumerable<object> taxCases, Version expectedElsterVersion, IntPtr parentWindow)
        {
            if (expectedElsterVersion != null && expectedElsterVersion.Major != ModuleVersion.Major)
                throw new ArgumentException("The expected Elster version " + expectedElsterVersion + " is not " + ModuleVersion, "3");
            var result = new List<object>();
            foreach (object taxCase in taxCases)
            {
                if ((bool)Get(taxCase, "Preview"))
                {
                    Set(taxCase, "Protocol", "Vorschau " + Get(taxCase, "TaxTypeString") + " " + Get(taxCase, "TaxNumber"));
                    result.Add(taxCase);
                    continue;
                }
                if ((Guid)Get(taxCase, "TaxCaseGuid") == Guid.Empty)
                    Set(taxCase, "TaxCaseGuid", Guid.NewGuid());
                List<string> findings = Check(taxCase);
                if ((bool)Get(taxCase, "Outbox"))
                {
                    Set(taxCase, "TaxStatus", "Ready");
                }
                else if (findings.Count > 0)
                {
                    Set(taxCase, "TaxStatus", "Rejected");
                    Set(taxCase, "Protocol", string.Join(Environment.NewLine, new[] { "Abgewiesen: " + Get(taxCase, "TaxTypeString") + " " + Get(taxCase, "TaxNumber") }.Concat(findings)));
                }
                else
                {
                    Set(taxCase, "TransferTicket", Guid.NewGuid().ToString("N").Substring(0, 20));
                    Set(taxCase, "DeliveryDate", DateTime.Now);
                    Set(taxCase, "TaxStatus", "Accepted");
                    Set(taxCase, "Protocol", "Übermittelt: " + Get(taxCase, "TaxTypeString") + " " + Get(taxCase, "TaxNumber") + ", Ticket " + Get(taxCase, "TransferTicket"));
                    lastDataCollection = DateTime.Now;
                }
                Store(taxCase);
                result.Add(taxCase);
            }
            return result;
        }

        /// <summary>The findings of a case: the tax number is mandatory, the envelope XML, every amount (Kz..) a number.</summary>
        private static List<string> Check(object taxCase)
        {
            var findings = new List<string>();
            if (string.IsNullOrWhiteSpace((string)Get(taxCase, "TaxNumber")))
                findings.Add("Die Steuernummer fehlt.");
            var envelope = new XmlDocument();
            try
            {
                envelope.LoadXml(Convert.ToString(Get(taxCase, "TaxCase")));
            }
            catch (XmlException e)
            {
                findings.Add("Die Daten sind kein XML: " + e.Message);
                return findings;
            }
            decimal amount;
            // Kz09 holds the adviser's data as text, the other Kennzahlen amounts or marks.
            findings.AddRange(envelope.GetElementsByTagName("*").OfType<XmlElement>()
                .Where(e => Regex.IsMatch(e.LocalName, "^Kz[0-9]+$") && e.LocalName != "Kz09"
                    && !decimal.TryParse(e.InnerText, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount))
                .Select(e => e.LocalName + " ist kein Betrag: '" + e.InnerText + "'"));
            return findings;
        }

        /// <summary>The stored cases with the given ids, in the shape the caller reads (TaxCaseData, CompanyName, ...).</summary>
        public IEnumerable<object> Fetch(XmlDocument application, IEnumerable<Guid> guids, string namespaceVersion)
        {
            return Fetch(application, guids);
        }

        public IEnumerable<object> Fetch(XmlDocument application, IEnumerable<Guid> guids)
        {
            return Find(c => guids.Contains((Guid)Get(c, "TaxCaseGuid"))).Select(c => (object)new FetchedCase(c)).ToList();
        }

        public IEnumerable<Guid> GetTaxCaseGuidsWithGivenCompanyGuidAndTaxTypeAndStatus(XmlDocument application, Guid company, string taxType, string status)
        {
            return Find(c => (Guid)Get(c, "CompanyGuid") == company && Matches(c, taxType, status)).Select(c => (Guid)Get(c, "TaxCaseGuid")).ToList();
        }

        public IEnumerable<Guid> GetTaxCaseGuidsWithGivenTaxTypeAndStatus(XmlDocument application, string taxType, string status)
        {
            return Find(c => Matches(c, taxType, status)).Select(c => (Guid)Get(c, "TaxCaseGuid")).ToList();
        }

        public string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(XmlDocument application, Guid company, string taxType, int year, int code, string namespaceVersion)
        {
            return GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(application, company, taxType, year, code);
        }

        public string GetTaxCaseDataWithGivenCompanyGuidAndTaxTypeSinceDate(XmlDocument application, Guid company, string taxType, int year, int code)
        {
            object found = Find(c => (Guid)Get(c, "CompanyGuid") == company && (string)Get(c, "TaxTypeString") == taxType
                && ((DateTime)Get(c, "CalculationDate")).Year >= year).LastOrDefault();
            return found == null ? null : Convert.ToString(Get(found, "TaxCase"));
        }

        public string GetStatus(XmlDocument application, Guid taxCase)
        {
            object found = Find(c => (Guid)Get(c, "TaxCaseGuid") == taxCase).FirstOrDefault();
            return found == null ? "Unknown" : Get(found, "TaxStatus").ToString();
        }

        public IEnumerable<string> GetProtocol(XmlDocument application, IEnumerable<Guid> guids)
        {
            return guids.Select(g => Find(c => (Guid)Get(c, "TaxCaseGuid") == g).Select(c => (string)Get(c, "Protocol")).FirstOrDefault()).ToList();
        }

        public IEnumerable<bool> RemoveTaxCase(XmlDocument application, IEnumerable<Guid> guids)
        {
            lock (CasesLock)
                return guids.Select(g =>
                {
                    string file = CaseFile(g);
                    if (!File.Exists(file))
                        return false;
                    File.Delete(file);
                    return true;
                }).ToList();
        }

        public void SetDataProvider(XmlDocument application, XmlDocument dataProvider)
        {
            lock (DataProviders)
                DataProviders[ApplicationKey(application)] = dataProvider;
        }

        public XmlDocument GetDataProvider(XmlDocument application)
        {
            XmlDocument provider;
            lock (DataProviders)
                return DataProviders.TryGetValue(ApplicationKey(application), out provider) ? provider : new XmlDocument();
        }

        public string GetElsterVersion()
        {
            return ModuleVersion.ToString(2);
        }

        public string GetElsterLongVersion()
        {
            return ModuleVersion.ToString();
        }

        public DateTime? GetLastDataCollection(XmlDocument application)
        {
            return lastDataCollection;
        }

        /// <summary>True when a case of this type and company was sent with the certificate now in the folder.</summary>
        public bool CurrentCertificateMatchesCertificateLastUsed(XmlDocument application, string taxType, Guid company)
        {
            return CurrentCertificate() != null && Find(c => (string)Get(c, "TaxTypeString") == taxType && (Guid)Get(c, "CompanyGuid") == company).Any();
        }

        public bool CurrentCertificateMatchesCertificateUsedInSpecificTaxCase(XmlDocument application, Guid taxCase)
        {
            return CurrentCertificate() != null && Find(c => (Guid)Get(c, "TaxCaseGuid") == taxCase).Any();
        }

        public XmlDocument GetCertificateCharacteristics(XmlDocument application)
        {
            string file = CertificateFile();
            X509Certificate2 certificate = CurrentCertificate();
            if (certificate == null)
                return null;
            var document = new XmlDocument();
            XmlElement root = (XmlElement)document.AppendChild(document.CreateElement("EricHoleZertifikatEigenschaften", CertCharsNamespace));
            foreach (string name in new[] { "Signaturzertifikateigenschaften", "Verschluesselungszertifikateigenschaften" })
            {
                XmlElement node = (XmlElement)root.AppendChild(document.CreateElement(name, CertCharsNamespace));
                Add(node, "TokenTyp", "Software");
                Add(node, "AusgestelltAm", certificate.NotBefore.ToString("yyyyMMddHHmmss"));
                Add(node, "GueltigBis", certificate.NotAfter.ToString("yyyyMMddHHmmss"));
                using (var md5 = MD5.Create())
                    Add(node, "PublicKeyMD5", BitConverter.ToString(md5.ComputeHash(certificate.GetPublicKey())).Replace("-", ""));
                using (var sha1 = SHA1.Create())
                    Add(node, "PublicKeySHA1", BitConverter.ToString(sha1.ComputeHash(certificate.GetPublicKey())).Replace("-", ""));
                Add(node, "Testzertifikat", certificate.Subject.IndexOf("Test", StringComparison.OrdinalIgnoreCase) >= 0 ? "true" : "false");
            }
            Add(root, "ZertifikatPfad", Path.GetDirectoryName(file));
            Add(root, "ZertifikatName", Path.GetFileName(file));
            return document;
        }

        private static void Add(XmlElement parent, string name, string value)
        {
            parent.AppendChild(parent.OwnerDocument.CreateElement(name, CertCharsNamespace)).InnerText = value;
        }

        private static Version ModuleVersion
        {
            get { return typeof(Main).Assembly.GetName().Version; }
        }

        private static string CertificateFile()
        {
            string folder = ProgramFolder;
            return new[] { "*.cer", "*.crt", "*.pfx" }.SelectMany(p => Directory.GetFiles(folder, p)).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        /// <summary>The Elster program folder as the installation registers it (the module's own folder).</summary>
        private static string ProgramFolder
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse"))
                {
                    object prog = key == null ? null : key.GetValue("Prog");
                    return prog != null ? (string)prog : Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                }
            }
        }

        private static X509Certificate2 CurrentCertificate()
        {
            string file = CertificateFile();
            return file == null ? null : new X509Certificate2(file);
        }

        private static string ApplicationKey(XmlDocument application)
        {
            return application == null ? string.Empty : application.OuterXml;
        }

        private static bool Matches(object taxCase, string taxType, string status)
        {
            return (string)Get(taxCase, "TaxTypeString") == taxType && Get(taxCase, "TaxStatus").ToString() == status;
        }

        private static string CaseFile(Guid taxCase)
        {
            return Path.Combine(ProgramFolder, "TaxCases", taxCase.ToString("N") + ".xml");
        }

        /// <summary>Keeps the case's values (replacing an earlier copy of the same case).</summary>
        private static void Store(object taxCase)
        {
            var stored = new StoredCase();
            foreach (PropertyInfo property in typeof(StoredCase).GetProperties())
            {
                object value = Get(taxCase, property.Name);
                property.SetValue(stored, property.PropertyType == typeof(string) && value != null ? value.ToString() : value, null);
            }
            string file = CaseFile(stored.TaxCaseGuid);
            lock (CasesLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (Stream stream = File.Create(file))
                    CaseSerializer.Serialize(stream, stored);
            }
        }

        /// <summary>The kept cases that match, in the order they were kept.</summary>
        private static List<object> Find(Func<object, bool> predicate)
        {
            string folder = Path.Combine(ProgramFolder, "TaxCases");
            lock (CasesLock)
            {
                if (!Directory.Exists(folder))
                    return new List<object>();
                return new DirectoryInfo(folder).GetFiles("*.xml").OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.Ordinal)
                    .Select(f =>
                    {
                        using (Stream stream = f.OpenRead())
                            return CaseSerializer.Deserialize(stream);
                    })
                    .Where(predicate).ToList();
            }
        }

        private static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property).GetValue(target, null);
        }

        private static void Set(object target, string property, object value)
        {
            PropertyInfo info = target.GetType().GetProperty(property);
            info.SetValue(target, info.PropertyType.IsEnum ? Enum.Parse(info.PropertyType, (string)value) : value, null);
        }

        /// <summary>A case as it is kept in the Elster program folder (the values of the caller's case).</summary>
        public class StoredCase
        {
            public Guid TaxCaseGuid { get; set; }
            public string TaxCase { get; set; }
            public string TaxStatus { get; set; }
            public string TaxTypeString { get; set; }
            public string TaxNumber { get; set; }
            public string TaxIdentNumber { get; set; }
            public string DataProvider { get; set; }
            public long FederalStateId { get; set; }
            public string UserName { get; set; }
            public long ActiveCompanyId { get; set; }
            public Guid CompanyGuid { get; set; }
            public DateTime CalculationDate { get; set; }
            public string TransferTicket { get; set; }
            public DateTime DeliveryDate { get; set; }
            public string Protocol { get; set; }
        }

        /// <summary>A stored case in the shape Fetch hands back.</summary>
        public class FetchedCase
        {
            public FetchedCase(object taxCase)
            {
                TaxCaseGuid = (Guid)Get(taxCase, "TaxCaseGuid");
                TaxCaseData = Get(taxCase, "TaxCase");
                TaxStatusString = Get(taxCase, "TaxStatus").ToString();
                TaxTypeString = (string)Get(taxCase, "TaxTypeString");
                TaxNumber = (string)Get(taxCase, "TaxNumber");
                TaxIdentNumber = (string)Get(taxCase, "TaxIdentNumber");
                DataProvider = (string)Get(taxCase, "DataProvider");
                FederalStateId = (long)Get(taxCase, "FederalStateId");
                CompanyName = (string)Get(taxCase, "UserName");
                CompanyId = (long)Get(taxCase, "ActiveCompanyId");
                CompanyGuid = (Guid)Get(taxCase, "CompanyGuid");
                CalculationDate = (DateTime)Get(taxCase, "CalculationDate");
                TransferTicket = (string)Get(taxCase, "TransferTicket");
                DeliveryDate = (DateTime)Get(taxCase, "DeliveryDate");
                Protocol = (string)Get(taxCase, "Protocol");
            }

            public Guid TaxCaseGuid { get; private set; }
            public object TaxCaseData { get; private set; }
            public string TaxStatusString { get; private set; }
            public string TaxTypeString { get; private set; }
            public string TaxNumber { get; private set; }
            public string TaxIdentNumber { get; private set; }
            public string DataProvider { get; private set; }
            public long FederalStateId { get; private set; }
            public string CompanyName { get; private set; }
            public long CompanyId { get; private set; }
            public Guid CompanyGuid { get; private set; }
            public DateTime? CalculationDate { get; private set; }
            public string TransferTicket { get; private set; }
            public DateTime? DeliveryDate { get; private set; }
            public string Protocol { get; private set; }
        }
    }
}
