using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Lannetra.Components.Protocol;
using Lannetra.Components.Protocol.Persistance;
using Xunit;

namespace Tests
{
    [Collection("StandardSession")]
    public class ProtocolTests
    {
        private static string TempFile(string extension) =>
            Path.Combine(Path.GetTempPath(), "protocol" + Guid.NewGuid().ToString("N") + extension);

        [Fact]
        public void EntriesGoToCsvFile()
        {
            string file = TempFile(".csv");
            using (ProtocolProvider provider = new ProtocolProvider(new CvsProtocolPersister(file)))
            {
                provider.AddEntry(new DateTime(2024, 3, 5, 14, 7, 9), "Lohn", "anna", "Mitarbeiter 7 angesehen", false);
                provider.AddEntry("Lohn", "bert", "Mitarbeiter 7 geändert", true);
            }

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("05.03.2024 14:07:09\tLohn\tanna\t", lines[0]);
            Assert.EndsWith("\tMitarbeiter 7 angesehen\tlesend", lines[0]);
            Assert.EndsWith("\tschreibend", lines[1]);
        }

        [Fact]
        public void CsvProtocolIsExportedWithItsDatesAndUmlauts()
        {
            string file = TempFile(".csv"), export = TempFile(".txt");
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (ProtocolProvider provider = new ProtocolProvider(new CvsProtocolPersister(file)))
                {
                    provider.AddEntry(new DateTime(2024, 3, 25, 14, 7, 9), "Lohn", "anna", "Mitarbeiter 7 geändert", true);
                    provider.ExportToCsv(export);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(File.ReadAllLines(file), File.ReadAllLines(export));
        }

        [Fact]
        public void EntriesGoToDatabaseAndAreExportedToCsv()
        {
            StandardSession.Open();
            string export = TempFile(".txt");
            File.WriteAllText(export, "old content\r\n");
            using (ProtocolProvider provider = new ProtocolProvider(new DbProtocolPersister(true, true)))
            {
                provider.AddEntry("Faktura", "anna", "Kunde 12 angesehen", false);
                provider.AddEntry(DateTime.Now.AddDays(-40), "Faktura", "anna", "Kunde 3 gelöscht", true);
                provider.AddEntry("Faktura", "bert", "Kunde 12 geändert", true);

                provider.ExportToCsv(export);
            }

            string[] lines = File.ReadAllLines(export);
            Assert.Equal(new[] { "Kunde 12 angesehen", "Kunde 12 geändert" }, lines.Select(l => l.Split('\t')[4]));
        }
    }
}
