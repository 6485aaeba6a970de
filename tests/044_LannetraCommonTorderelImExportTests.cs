using System;
using System.IO;
using Lannetra.Common.Torderel.ImExport.Interop;
using Xunit;

namespace Tests
{
    public class TorderelImExportTests
    {
        private static TorderelHeaderCom Header(int kategorie)
        {
            return new TorderelHeaderCom
            {
                Versionsnummer = 300,
                DatenKategorie = kategorie,
                FormatVersion = 2,
                BeraterNummer = 1001,
                MandantenNummer = 2002,
                WJBeginn = new DateTime(2024, 1, 1),
                SachkontenLange = 4,
                DatumVon = new DateTime(2024, 1, 1),
                DatumBis = new DateTime(2024, 1, 31),
                Bezeichnung = "Januar",
            };
        }

        private static string Export(TorderelHeaderCom header, Action<TorderelExportCom> add)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var export = new TorderelExportCom();
            export.Initialize(2);
            export.AddHeader(header);
            add(export);
            export.Save(path);
            return path;
        }

        [Fact]
        public void BookingsExportedToAFileAreImportedBack()
        {
            string path = Export(Header(21), export =>
            {
                export.AddBooking(new TorderelBookingRecordCom { Umsatz = 119.0, Kennzeichen = "S", KontoNummer = 1200, Gegenkonto = 8400, BelegDatum = new DateTime(2024, 1, 15), Belegfeld1 = "RE-1", BuchungsText = "Verkauf; bar" });
                export.AddBooking(new TorderelBookingRecordCom { Umsatz = 50.5, Kennzeichen = "H", KontoNummer = 1000, Gegenkonto = 4930, BelegDatum = new DateTime(2024, 1, 20), BuchungsText = "Bürobedarf" });
            });
            try
            {
                var import = new TorderelImportCom();
                import.Initialize(2, path);
                ITorderelHeader header = import.GetHeader();
                Assert.Equal(1001, header.BeraterNummer);
                Assert.Equal(new DateTime(2024, 1, 31), header.DatumBis);
                Assert.Equal(2, import.CountBookings());
                ITorderelBookingRecord first = import.GetBooking();
                Assert.Equal(119.0, first.Umsatz);
                Assert.Equal(8400, first.Gegenkonto);
                Assert.Equal(new DateTime(2024, 1, 15), first.BelegDatum);
                Assert.Equal("Verkauf; bar", first.BuchungsText);
                Assert.Equal("Bürobedarf", import.GetBooking().BuchungsText);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void AdditionalInformationOfABookingKeepsItsKindAndContent()
        {
            var booking = new TorderelBookingRecordCom { Umsatz = 10, Kennzeichen = "S", KontoNummer = 1200, Gegenkonto = 8400, BelegDatum = new DateTime(2024, 1, 15) };
            booking.ZusatzinfoArt = "Projekt";
            booking.AddZusatzinformationArt();
            booking.ZusatzinfoInhalt = "P-17";
            booking.AddZusatzinformationInhalt();
            string path = Export(Header(21), export => export.AddBooking(booking));
            try
            {
                var import = new TorderelImportCom();
                import.Initialize(2, path);
                import.GetHeader();
                ITorderelBookingRecord read = import.GetBooking();
                read.GetZusatzinformationArt();
                read.GetZusatzinformationInhalt();
                Assert.Equal("Projekt", read.ZusatzinfoArt);
                Assert.Equal("P-17", read.ZusatzinfoInhalt);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void AccountsWithTheirBanksAreExportedAndImportedBack()
        {
            var account = new TorderelPersonalAccountRecordCom { KontoNummer = 10001, NameUnternehmen = "Muster GmbH", Ort = "Köln", StrasseRA = "Hauptstr. 1" };
            account.Bankleitzahl = 37040044;
            account.Iban = "DE89370400440532013000";
            account.AddBank();
            string path = Export(Header(16), export => export.AddAccount(account));
            try
            {
                var import = new TorderelImportCom();
                import.Initialize(2, path);
                Assert.Equal(1, import.CountAccounts());
                ITorderelPersonalAccountRecord read = import.GetAccount();
                Assert.Equal("Muster GmbH", read.NameUnternehmen);
                Assert.Equal("Hauptstr. 1", read.StrasseRA);
                read.GetBank();
                Assert.Equal("DE89370400440532013000", read.Iban);
                Assert.Equal(37040044, read.Bankleitzahl);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ABrokenRecordStopsTheImportWithItsError()
        {
            string path = Export(Header(21), export =>
                export.AddBooking(new TorderelBookingRecordCom { Umsatz = 10, Kennzeichen = "S", KontoNummer = 1200, Gegenkonto = 8400, BelegDatum = new DateTime(2024, 1, 15) }));
            try
            {
                // 31 November: no such document date.
                File.AppendAllText(path, "12,00;S;EUR;;;;1200;8400;;3111;RE-2;;;Text\r\n");
                var import = new TorderelImportCom();
                import.Initialize(2, path);
                import.GetHeader();
                var error = Assert.Throws<ArgumentOutOfRangeException>(() => import.CountBookings());
                Assert.Equal("_belegdatum", error.ParamName);
                Assert.Equal("3111", error.ActualValue.ToString());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void HostExportsAListOfBookingsAndImportsThemBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "bookings.csv"), "1200;8400;119.00;S;15012024;Verkauf; bar\n1000;4930;50.50;H;03022024;Bürobedarf\n");
                ServiceCloudComWrapperTests.RunHost("torderel export \"" + Path.Combine(folder, "b.csv") + "\" \"" + Path.Combine(folder, "bookings.csv") + "\"", null);
                string output = ServiceCloudComWrapperTests.RunHost("torderel import \"" + Path.Combine(folder, "b.csv") + "\"", null);
                Assert.Contains("01.01.2024 - 29.02.2024", output);
                Assert.Contains("15.01.2024 1200 an 8400 119.00 S Verkauf; bar", output);
                Assert.Contains("03.02.2024 1000 an 4930 50.50 H Bürobedarf", output);
            }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void HostRefusesAListAcrossAFiscalYear()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "bookings.csv"), "1200;8400;119.00;S;15122024;Verkauf\n1000;4930;50.50;H;10012025;Bürobedarf\n");
                string output = ServiceCloudComWrapperTests.RunHost("torderel export \"" + Path.Combine(folder, "b.csv") + "\" \"" + Path.Combine(folder, "bookings.csv") + "\"", null, 1);
                Assert.Contains("refused: the bookings cross a fiscal year (2024, 2025)", output);
                Assert.False(File.Exists(Path.Combine(folder, "b.csv")));
            }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void HostExportsPersonalAccountsWithTheirBanksAndAccountLabels()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                const string personal = "10001;Muster GmbH;Köln;37040044;DE89370400440532013000;10070000;DE12100700000012345678\n70001;Lieferant AG;Bonn\n";
                const string labels = "1200;Bank\n8400;Erlöse 19 % USt\n";
                foreach (string accounts in new[] { personal, labels })
                {
                    File.WriteAllText(Path.Combine(folder, "in.csv"), accounts);
                    ServiceCloudComWrapperTests.RunHost("torderel accounts export \"" + Path.Combine(folder, "a.csv") + "\" \"" + Path.Combine(folder, "in.csv") + "\"", null);
                    ServiceCloudComWrapperTests.RunHost("torderel accounts import \"" + Path.Combine(folder, "a.csv") + "\" \"" + Path.Combine(folder, "out.csv") + "\"", null);
                    Assert.Equal(accounts.Replace("\n", Environment.NewLine), File.ReadAllText(Path.Combine(folder, "out.csv")));
                }
            }
            finally { Directory.Delete(folder, true); }
        }
    }
}
