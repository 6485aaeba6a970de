using System;
using System.Globalization;
using Lannetra.Common.Torderel.ImExport.Interop;

namespace Host
{
    /// <summary>
    /// Host.exe torderel ...: drives the Torderel COM classes (044) as the native product does.
    ///   export &lt;file&gt; &lt;konto&gt; &lt;gegenkonto&gt; &lt;umsatz&gt; &lt;ddMMyyyy&gt; &lt;text&gt;   writes a booking batch with one booking
    ///   import &lt;file&gt;                                                     prints the header and the bookings
    /// </summary>
    public static class TorderelArea
    {
        public static int Run(string[] args)
        {
            if (args.Length == 7 && args[0] == "export")
            {
                DateTime belegDatum = DateTime.ParseExact(args[5], "ddMMyyyy", CultureInfo.InvariantCulture);
                var export = new TorderelExportCom();
                export.Initialize(2);
                export.AddHeader(new TorderelHeaderCom
                {
                    Versionsnummer = 300, DatenKategorie = 21, FormatVersion = 2, BeraterNummer = 1001, MandantenNummer = 1,
                    WJBeginn = new DateTime(belegDatum.Year, 1, 1), SachkontenLange = 4,
                    DatumVon = new DateTime(belegDatum.Year, belegDatum.Month, 1), DatumBis = new DateTime(belegDatum.Year, belegDatum.Month, 1).AddMonths(1).AddDays(-1),
                });
                export.AddBooking(new TorderelBookingRecordCom
                {
                    KontoNummer = int.Parse(args[2]), Gegenkonto = int.Parse(args[3]), Umsatz = double.Parse(args[4], CultureInfo.InvariantCulture),
                    Kennzeichen = "S", BelegDatum = belegDatum, BuchungsText = args[6],
                });
                export.Save(args[1]);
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

            Console.Error.WriteLine("usage: Host.exe torderel export <file> <konto> <gegenkonto> <umsatz> <ddMMyyyy> <text> | import <file>");
            return 2;
        }
    }
}
