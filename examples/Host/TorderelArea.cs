using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lannetra.Common.Torderel.ImExport.Interop;

namespace Host
{
    /// <summary>
    /// Host.exe torderel ...: drives the Torderel COM classes (044) as the native product does, record by record.
    ///   export &lt;file&gt; &lt;konto&gt; &lt;gegenkonto&gt; &lt;umsatz&gt; &lt;ddMMyyyy&gt; &lt;text&gt;   writes a booking batch with one booking
    ///   export &lt;file&gt; &lt;bookings.csv&gt;                                         writes a booking batch with the bookings of the list (one fiscal year)
    ///   import &lt;file&gt;                                                     prints the header and the bookings
    ///   accounts export &lt;file&gt; &lt;accounts.csv&gt;                                writes the accounts of the list
    ///   accounts import &lt;file&gt; [&lt;accounts.csv&gt;]                              prints the accounts (or writes them to the list)
    /// A booking line: konto;gegenkonto;umsatz;S|H;ddMMyyyy;text. An account line: konto;label (impersonal account) or
    /// konto;name;ort[;blz;iban]... (personal account with its banks); a file holds one kind.
    /// </summary>
    public static class TorderelArea
    {
        public static int Run(string[] args)
        {
            if (args.Length == 7 && args[0] == "export")
            {
                Export(args[1], new[] { new[] { args[2], args[3], args[4], "S", args[5], args[6] } });
                return 0;
            }

            if (args.Length == 3 && args[0] == "export")
            {
                string[][] bookings = ReadLines(args[2], 6).ToArray();
                // The batch's fiscal year starts on 1 January of its first date, and the reader resolves every date against it.
                int[] years = bookings.Select(b => DateTime.ParseExact(b[4], "ddMMyyyy", CultureInfo.InvariantCulture).Year).Distinct().OrderBy(y => y).ToArray();
                if (years.Length > 1)
                {
                    Console.WriteLine("refused: the bookings cross a fiscal year ({0}); a batch holds one fiscal year, write one a year", string.Join(", ", years));
                    return 1;
                }
                Export(args[1], bookings);
                return 0;
            }

            if (args.Length == 2 && args[0] == "import")
            {
                var import = new TorderelImportCom();
                import.Initialize(2, args[1]);
                ITorderelHeader header = import.GetHeader();
                Console.WriteLine("Berater {0}, Mandant {1}, {2:dd.MM.yyyy} - {3:dd.MM.yyyy}", header.BeraterNummer, header.MandantenNummer, header.DatumVon, header.DatumBis);
                for (int i = import.CountBookings(); i > 0; i--)
                {
                    ITorderelBookingRecord booking = import.GetBooking();
                    Console.WriteLine("{0:dd.MM.yyyy} {1} an {2} {3:0.00} {4} {5}", booking.BelegDatum, booking.KontoNummer, booking.Gegenkonto, booking.Umsatz, booking.Kennzeichen, booking.BuchungsText);
                }
                return 0;
            }

            if (args.Length == 4 && args[0] == "accounts" && args[1] == "export")
            {
                ExportAccounts(args[2], ReadLines(args[3], 0).ToArray());
                return 0;
            }

            if ((args.Length == 3 || args.Length == 4) && args[0] == "accounts" && args[1] == "import")
            {
                List<string> lines = ImportAccounts(args[2]);
                if (args.Length == 4)
                    File.WriteAllLines(args[3], lines);
                else
                    lines.ForEach(Console.WriteLine);
                return 0;
            }

            Console.Error.WriteLine("usage: Host.exe torderel export <file> <konto> <gegenkonto> <umsatz> <ddMMyyyy> <text> | export <file> <bookings.csv> | import <file>"
                + " | accounts export <file> <accounts.csv> | accounts import <file> [<accounts.csv>]");
            return 2;
        }

        private static IEnumerable<string[]> ReadLines(string path, int fields)
        {
            return File.ReadAllLines(path).Where(line => line.Trim().Length > 0)
                .Select(line => fields > 0 ? line.Split(new[] { ';' }, fields) : line.Split(';'));
        }

        private static TorderelHeaderCom Header(int kategorie, DateTime von, DateTime bis)
        {
            return new TorderelHeaderCom
            {
                Versionsnummer = 300, DatenKategorie = kategorie, FormatVersion = 2, BeraterNummer = 1001, MandantenNummer = 1,
                WJBeginn = new DateTime(von.Year, 1, 1), SachkontenLange = 4,
                DatumVon = new DateTime(von.Year, von.Month, 1), DatumBis = new DateTime(bis.Year, bis.Month, 1).AddMonths(1).AddDays(-1),
            };
        }

        private static void Export(string file, string[][] bookings)
        {
            DateTime[] dates = bookings.Select(b => DateTime.ParseExact(b[4], "ddMMyyyy", CultureInfo.InvariantCulture)).ToArray();
            var export = new TorderelExportCom();
            export.Initialize(2);
            export.AddHeader(Header(21, dates.Min(), dates.Max()));
            for (int i = 0; i < bookings.Length; i++)
            {
                export.AddBooking(new TorderelBookingRecordCom
                {
                    KontoNummer = int.Parse(bookings[i][0]), Gegenkonto = int.Parse(bookings[i][1]), Umsatz = double.Parse(bookings[i][2], CultureInfo.InvariantCulture),
                    Kennzeichen = bookings[i][3], BelegDatum = dates[i], BuchungsText = bookings[i][5],
                });
            }
            export.Save(file);
        }

        private static void ExportAccounts(string file, string[][] accounts)
        {
            bool impersonal = accounts[0].Length == 2;
            var export = new TorderelExportCom();
            export.Initialize(2);
            export.AddHeader(Header(impersonal ? 20 : 16, DateTime.Today, DateTime.Today));
            foreach (string[] fields in accounts)
            {
                if (impersonal)
                {
                    export.AddImpersonalAccount(new TorderelImpersonalAccountRecordCom { Konto = int.Parse(fields[0]), KontenBeschriftung = fields[1] });
                    continue;
                }
                var account = new TorderelPersonalAccountRecordCom { KontoNummer = int.Parse(fields[0]), NameUnternehmen = fields[1], Ort = fields[2] };
                for (int i = 3; i + 1 < fields.Length; i += 2)
                {
                    account.Bankleitzahl = int.Parse(fields[i]);
                    account.Iban = fields[i + 1];
                    account.AddBank();
                }
                export.AddAccount(account);
            }
            export.Save(file);
        }

        private static List<string> ImportAccounts(string file)
        {
            var import = new TorderelImportCom();
            import.Initialize(2, file);
            var lines = new List<string>();
            if (import.GetHeader().DatenKategorie == 20)
            {
                for (int i = import.CountImpersonalAccounts(); i > 0; i--)
                {
                    ITorderelImpersonalAccountRecord account = import.GetImpersonalAccount();
                    lines.Add(account.Konto + ";" + account.KontenBeschriftung);
                }
                return lines;
            }

            for (int i = import.CountAccounts(); i > 0; i--)
            {
                ITorderelPersonalAccountRecord account = import.GetAccount();
                string line = account.KontoNummer + ";" + account.NameUnternehmen + ";" + account.Ort;
                // The reader hands over ten bank places, the empty ones too.
                for (int bank = 0; bank < 10; bank++)
                {
                    account.GetBank();
                    if (account.Bankleitzahl != 0 || !string.IsNullOrEmpty(account.Iban))
                        line += ";" + account.Bankleitzahl + ";" + account.Iban;
                }
                lines.Add(line);
            }
            return lines;
        }
    }
}
