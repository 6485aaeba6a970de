/*
 * Turns header, booking, personal-account and impersonal-account records into delimited text lines
 * and writes them to a caller-supplied stream, encoded in the ANSI code page .NET reports for the
 * de-DE culture. Each Write method fills a fixed-length string array by position, converting each
 * property through TorderelConverter, and joins it with CsvParser.WriteLine. Required fields are
 * checked first: an out-of-range value throws ArgumentOutOfRangeException before that record's
 * line is written. Each record is then written as one line and flushed. WriteHeader emits two
 * lines, the header and a column-title line, ahead of any records written after it. UpdateHeader
 * works on a file path instead of the stream and replaces the first line of an existing file,
 * using the same encoding.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Lannetra.Common.Torderel.ImExport.Interop;
using Lannetra.Common.Torderel.ImExport.Utils;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// Each record kind has its own fixed array length: 31 header fields, 116 booking fields, 243
    /// personal-account fields and 2 impersonal-account fields. Array slots that no statement
    /// assigns stay null when the array is joined.
    /// </summary>
    internal class TorderelASCIIWriter : TorderelWriterBase
    {
        /// <summary>
        /// Wraps the stream passed to the constructor. Each public Write method writes through it
        /// and flushes at its end. UpdateHeader never touches it and reads and writes the file by
        /// path instead.
        /// </summary>
        private readonly TextWriter _streamWriter;
        /// <summary>
        /// Kept as a field so UpdateHeader reads and rewrites an existing file with the same
        /// encoding the writer used. Characters outside ASCII then get the same bytes on both
        /// paths.
        /// </summary>
        private readonly Encoding _germanEncoding;

        /// <summary>
        /// The culture object serves only to look up its ANSI code page. The Encoding built from
        /// that number drives both the StreamWriter created here and the file reads and writes in
        /// UpdateHeader.
        /// </summary>
        public TorderelASCIIWriter(Stream stream)
        {
            var torderelCulture = new CultureInfo("de-DE");

            var codePage = torderelCulture.TextInfo.ANSICodePage;
            // This is a single-byte Windows code page rather than UTF-8, so characters the code
            // page lacks are replaced by the encoding's fallback instead of being written as they
            // are.
            _germanEncoding = Encoding.GetEncoding(codePage);

            _streamWriter = new StreamWriter(stream, _germanEncoding);
        }

        /// <summary>
        /// Replaces line one of an already written file with a freshly built header and leaves
        /// every other line as it was. A path that does not exist is ignored without error. Only
        /// UnauthorizedAccessException is caught and rethrown with a new message; other exceptions
        /// pass through unchanged.
        /// </summary>
        public override void UpdateHeader(ITorderelHeader header, string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // The original attributes are saved first, so a read-only file can be made
                    // writable for the rewrite and then get its read-only flag back afterwards.
                    FileAttributes attributes = File.GetAttributes(filePath);
                    File.SetAttributes(filePath, FileAttributes.Normal);

                    // The header is built and validated before the file is read. A header that
                    // fails a check throws here, before the file's content is changed.
                    string sHeader = HeaderToString(header);

                    // The whole file is read into memory and written back. An empty file has no
                    // element 0, so the assignment below throws IndexOutOfRangeException.
                    // WriteAllLines ends every line, the last included, with a newline.
                    string[] lines = File.ReadAllLines(filePath, _germanEncoding);
                    // Only the header line is swapped. The column-title line that WriteHeader
                    // wrote as line two, and all record lines, keep their text.
                    lines[0] = sHeader;
                    File.WriteAllLines(filePath, lines, _germanEncoding);

                    // Restores the attributes saved above only after the rewrite has finished.
                    File.SetAttributes(filePath, attributes);
                }
            }
            catch (UnauthorizedAccessException uex)
            {
                //Pass along an exception with a more significant message
                throw new UnauthorizedAccessException("Unable to update header", uex.InnerException);
            }
        }

        /// <summary>
        /// Writes the header from HeaderToString, then the column-title line that GetColumn returns
        /// for the header's data category. Every check in HeaderToString runs before the first
        /// WriteLine, so a rejected header leaves the stream without a partial header line.
        /// </summary>
        public override void WriteHeader(ITorderelHeader header)
        {
            string sHeader = HeaderToString(header);
            _streamWriter.WriteLine(sHeader);

            // DatenKategorie is an integer on the header. The cast maps it onto
            // HeaderDatenKategorie so GetColumn can pick the column titles that match that
            // category.
            var datenKategorie = (HeaderDatenKategorie)header.DatenKategorie;
            if (datenKategorie != HeaderDatenKategorie.None)
            {
                string sUmsaetzeColumnHeader = datenKategorie.GetColumn();
                _streamWriter.WriteLine(sUmsaetzeColumnHeader);
            }
            else
            {
                throw new ArgumentOutOfRangeException("Datenkategorie", header.DatenKategorie, "Datenkategorie field is different than allowed values. Export will be canceled!");
            }

            // Flushing here pushes both header lines to the underlying stream before any record is
            // written.
            _streamWriter.Flush();
        }

        /// <summary>
        /// Checks the header and lays its properties into 31 positional slots, which
        /// CsvParser.WriteLine then joins into one line. Values are placed by index, so the slot
        /// number, not the order of the statements, decides a value's column.
        /// </summary>
        private string HeaderToString(ITorderelHeader header)
        {
            // If Validate fails, the build stops with an exception whose message reports
            // FormatVersion and Versionsnummer. Nothing is converted before this check passes.
            if (!header.Validate())
            {
                throw new ArgumentOutOfRangeException(string.Format(CultureInfo.CurrentCulture, "Formatversion = {0} and Versionsnummer = {1} are not compatible. Export will be canceled!",
                                                                    header.FormatVersion, header.Versionsnummer));
            }

            // Slots 22, 24, 25, 28 and 29 are never assigned, and slots 14 to 18 are filled only
            // for data category 21. Those slots stay null in the array handed to
            // CsvParser.WriteLine.
            var sHeaderFields = new string[31];
            sHeaderFields[0] = TorderelConverter.ConvertToTorderelValue(header.TorderelFormatLabel);
            sHeaderFields[1] = TorderelConverter.ConvertToTorderelValue(header.Versionsnummer);
            sHeaderFields[2] = TorderelConverter.ConvertToTorderelValue(header.DatenKategorie);

            // A category that casts to None is rejected here. So when this method returns, both
            // the description in slot 3 and the column line later chosen in WriteHeader come from
            // a category other than None.
            var datenKategorie = (HeaderDatenKategorie)header.DatenKategorie;
            if (datenKategorie != HeaderDatenKategorie.None)
            {
                sHeaderFields[3] = TorderelConverter.ConvertToTorderelValue(datenKategorie.GetDescription());
            }
            else
            {
                throw new ArgumentOutOfRangeException("_datenkategorie", header.DatenKategorie, "Datenkategorie field is not present or has a invalid value. Export will be canceled!");
            }

            sHeaderFields[4] = TorderelConverter.ConvertToTorderelValue(header.FormatVersion);
            // Yields seventeen digits with no separators: four for the year, two each for month,
            // day, hour, minute and second, and three for milliseconds.
            sHeaderFields[5] = TorderelConverter.ConvertToTorderelValue(header.ErzeugtAm, "yyyyMMddHHmmssfff");
            sHeaderFields[6] = TorderelConverter.ConvertToTorderelValue(header.Importiert);
            sHeaderFields[7] = TorderelConverter.ConvertToTorderelValue(header.Herkunft);
            sHeaderFields[8] = TorderelConverter.ConvertToTorderelValue(header.ExportiertVon);
            sHeaderFields[9] = TorderelConverter.ConvertToTorderelValue(header.ImportiertVon);

            // Accepted range is 1 to 9,999,999, at most seven digits. Zero or a negative number
            // counts as missing and cancels the export, and so does 10,000,000.
            if ((header.BeraterNummer > 0) && (header.BeraterNummer < 10000000))
            {
                sHeaderFields[10] = TorderelConverter.ConvertToTorderelValue(header.BeraterNummer);
            }
            else
            {
                throw new ArgumentOutOfRangeException("_beraterNummer", header.BeraterNummer, "Berater field is not present. Export will be canceled!");
            }

            // Accepted range is 1 to 99,999, at most five digits. For example 100000 fails the
            // upper bound and throws, and 0 fails the lower one.
            if ((header.MandantenNummer > 0) && (header.MandantenNummer < 100000))
            {
                sHeaderFields[11] = TorderelConverter.ConvertToTorderelValue(header.MandantenNummer);
            }
            else
            {
                throw new ArgumentOutOfRangeException("_mandantNummer", header.MandantenNummer, "Mandant field is not present. Export will be canceled!");
            }

            // TorderelConverter.StandardDate marks a date that was never set, so it is treated as
            // missing.
            if (header.WJBeginn.CompareTo(TorderelConverter.StandardDate) != 0)
            {
                // A set WJBeginn is written as eight digits: four-digit year, then month, then
                // day.
                sHeaderFields[12] = TorderelConverter.ConvertToTorderelValue(header.WJBeginn, "yyyyMMdd");
            }
            else
            {
                throw new ArgumentOutOfRangeException("_WJBeginn", header.WJBeginn, "WJ-Beginn field is not present. Export will be canceled!");
            }

            sHeaderFields[13] = TorderelConverter.ConvertToTorderelValue(header.SachkontenLange);

            // Only data category 21 fills slots 14 to 18 and makes DatumVon and DatumBis
            // mandatory. For any other category those slots stay null and the two dates are not
            // checked at all.
            if (header.DatenKategorie == 21)
            {
                if (header.DatumVon.CompareTo(TorderelConverter.StandardDate) != 0)
                {
                    sHeaderFields[14] = TorderelConverter.ConvertToTorderelValue(header.DatumVon, "yyyyMMdd");
                }
                else
                {
                    throw new ArgumentOutOfRangeException("_datumVon", header.DatumVon, "DatumVon field is not present. Export will be canceled!");
                }

                if (header.DatumBis.CompareTo(TorderelConverter.StandardDate) != 0)
                {
                    sHeaderFields[15] = TorderelConverter.ConvertToTorderelValue(header.DatumBis, "yyyyMMdd");
                }
                else
                {
                    throw new ArgumentOutOfRangeException("_datumBis", header.DatumBis, "DatumBis field is not present. Export will be canceled!");
                }

                sHeaderFields[16] = TorderelConverter.ConvertToTorderelValue(header.Bezeichnung);
                sHeaderFields[17] = TorderelConverter.ConvertToTorderelValue(header.DiktatKurzel);
                sHeaderFields[18] = TorderelConverter.ConvertToTorderelValue(header.BuchungsTyp);
            }

            // Slot 21 is assigned before slot 20. The order does not matter, because each value
            // goes to its own fixed index.
            sHeaderFields[19] = TorderelConverter.ConvertToTorderelValue(header.Rechnungslegungszweck, 0, "0");
            sHeaderFields[21] = TorderelConverter.ConvertToTorderelValue(header.WKZ);
            sHeaderFields[20] = TorderelConverter.ConvertToTorderelValue(header.Festschreibung, 0, "0");
            sHeaderFields[23] = TorderelConverter.ConvertToTorderelValue(header.Derivatskennzeichen);
            // SKR is placed as it is, without passing through TorderelConverter.
            sHeaderFields[26] = header.SKR;
            sHeaderFields[27] = TorderelConverter.ConvertToTorderelValue(header.BranchenloesungId);
            sHeaderFields[30] = TorderelConverter.ConvertToTorderelValue(header.Anwendungsinformation);

            // The joined header is returned without being written. WriteHeader passes it to
            // TextWriter.WriteLine, and UpdateHeader stores it as the first element of the file's
            // line array.
            string sHeader = CsvParser.WriteLine(sHeaderFields);
            // ReplaceFirst wraps the first occurrence of EXTF anywhere in the joined line in
            // double quotes. A line that begins with EXTF therefore begins with "EXTF" afterwards,
            // and any later occurrence is left as it is.
            sHeader = sHeader.ReplaceFirst("EXTF", "\"EXTF\"");

            return sHeader;
        }

        /// <summary>
        /// Builds one booking line of 116 positional fields. The checks on Umsatz, KontoNummer,
        /// Gegenkonto and BelegDatum all run before CsvParser.WriteLine. A rejected booking
        /// therefore writes nothing, while bookings written before it have already been flushed.
        /// </summary>
        public override void WriteBooking(ITorderelBookingRecord booking)
        {
            var dataFieldsValue = new string[116];

            // Umsatz must be at least 0 and below 10,000,000,000. Thus 9,999,999,999.99 passes,
            // while 10,000,000,000 and any negative amount throw.
            if ((booking.Umsatz >= 0) && (booking.Umsatz < 10000000000))
            {
                dataFieldsValue[0] = TorderelConverter.ConvertToTorderelValue(booking.Umsatz, 0.0, "F", "0,00");
            }
            else
            {
                throw new ArgumentOutOfRangeException("_umsatz", booking.Umsatz, "Umsatz field is not present. Export will be canceled!");
            }

            dataFieldsValue[1] = TorderelConverter.ConvertToTorderelValue(booking.Kennzeichen, "S");
            dataFieldsValue[2] = TorderelConverter.ConvertToTorderelValue(booking.WKZUmsatz);
            dataFieldsValue[3] = TorderelConverter.ConvertToTorderelValue(booking.Waehrungskurs, 0.0, "F6");
            dataFieldsValue[4] = TorderelConverter.ConvertToTorderelValue(booking.BasisUmsatz, 0.0, "F");
            dataFieldsValue[5] = TorderelConverter.ConvertToTorderelValue(booking.WKZBasiswahrung);

            // Accepts account numbers from 0 to 999,999,999, nine digits at most. Unlike the
            // KontoNummer check in WriteAccount, zero passes here.
            if ((booking.KontoNummer >= 0) && (booking.KontoNummer < 1000000000))
            {
                dataFieldsValue[6] = TorderelConverter.ConvertToTorderelValue(booking.KontoNummer, 0, "0");
            }
            else
            {
                throw new ArgumentOutOfRangeException("_konto", booking.KontoNummer, "Konto field is not present. Export will be canceled!");
            }

            // Same bounds as KontoNummer: 0 passes, and 1,000,000,000 or a negative counter
            // account throws.
            if ((booking.Gegenkonto >= 0) && (booking.Gegenkonto < 1000000000))
            {
                dataFieldsValue[7] = TorderelConverter.ConvertToTorderelValue(booking.Gegenkonto, 0, "0");
            }
            else
            {
                throw new ArgumentOutOfRangeException("_gegenkonto", booking.Gegenkonto, "Gegenkonto field is not present. Export will be canceled!");
            }

            dataFieldsValue[8] = TorderelConverter.ConvertToTorderelValue(booking.BuchungsSchlussel);

            // A BelegDatum equal to TorderelConverter.StandardDate counts as unset and cancels the
            // export. A set date is written as four digits, day then month, with no year.
            if (booking.BelegDatum.CompareTo(TorderelConverter.StandardDate) != 0)
            {
                dataFieldsValue[9] = TorderelConverter.ConvertToTorderelValue(booking.BelegDatum, "ddMM");
            }
            else
            {
                throw new ArgumentOutOfRangeException("_belegDatum", booking.BelegDatum, "Belegdatum field is not present. Export will be canceled!");
            }

            dataFieldsValue[10] = TorderelConverter.ConvertToTorderelValue(booking.Belegfeld1);
            dataFieldsValue[11] = TorderelConverter.ConvertToTorderelValue(booking.Belegfeld2);
            dataFieldsValue[12] = TorderelConverter.ConvertToTorderelValue(booking.Skonto, 0.0, "F");
            dataFieldsValue[13] = TorderelConverter.ConvertToTorderelValue(booking.BuchungsText);
            dataFieldsValue[14] = TorderelConverter.ConvertToTorderelValue(booking.PostenSperre);
            dataFieldsValue[15] = TorderelConverter.ConvertToTorderelValue(booking.AdressNummer);
            dataFieldsValue[16] = TorderelConverter.ConvertToTorderelValue(booking.PartnerBank);
            dataFieldsValue[17] = TorderelConverter.ConvertToTorderelValue(booking.Sachverhalt);
            dataFieldsValue[18] = TorderelConverter.ConvertToTorderelValue(booking.Zinssperre);
            dataFieldsValue[19] = TorderelConverter.ConvertToTorderelValue(booking.BelegLink);

            // Eight Art/Inhalt pairs fill slots 20 to 35. Pair i lands at 20 + 2i and 21 + 2i, so
            // i = 0 writes slots 20 and 21, and i = 7 writes slots 34 and 35, right before
            // Kost1Text at 36.
            for (int i = 0; i < 8; i++)
            {
                // Each pass calls GetBeleginformationArt before reading BeleginfoArt, and
                // GetBeleginformationInhalt before reading BeleginfoInhalt. Moving a read ahead of
                // its call changes which value lands in a slot whenever the call changes that
                // property.
                booking.GetBeleginformationArt();
                dataFieldsValue[20 + (2 * i)] = TorderelConverter.ConvertToTorderelValue(booking.BeleginfoArt);

                booking.GetBeleginformationInhalt();
                dataFieldsValue[21 + (2 * i)] = TorderelConverter.ConvertToTorderelValue(booking.BeleginfoInhalt);
            }

            dataFieldsValue[36] = TorderelConverter.ConvertToTorderelValue(booking.Kost1Text);
            dataFieldsValue[37] = TorderelConverter.ConvertToTorderelValue(booking.Kost2Text);
            dataFieldsValue[38] = TorderelConverter.ConvertToTorderelValue(booking.KostMenge, 0.0, "F");
            dataFieldsValue[39] = TorderelConverter.ConvertToTorderelValue(booking.EULand);
            dataFieldsValue[40] = TorderelConverter.ConvertToTorderelValue(booking.EUSteuersatz, 0.0, "F");
            dataFieldsValue[41] = TorderelConverter.ConvertToTorderelValue(booking.VersteuerungsArt);
            dataFieldsValue[42] = TorderelConverter.ConvertToTorderelValue(booking.SachverhaltLL, 0);
            dataFieldsValue[43] = TorderelConverter.ConvertToTorderelValue(booking.FunktionsErganzungLL, 0);
            dataFieldsValue[44] = TorderelConverter.ConvertToTorderelValue(booking.HauptFunktionsTypBU49, 0);
            dataFieldsValue[45] = TorderelConverter.ConvertToTorderelValue(booking.HauptFunktionsNummerBU49, 0);
            dataFieldsValue[46] = TorderelConverter.ConvertToTorderelValue(booking.FunktionsErganzungBU49, 0);

            // Twenty Art/Inhalt pairs fill slots 47 to 86. Pair i lands at 47 + 2i and 48 + 2i, so
            // i = 19 writes slots 85 and 86, directly before Stuck at slot 87.
            for (int i = 0; i < 20; i++)
            {
                // As in the Beleginformation loop, each read follows its own call within the same
                // pass, twenty times for Art and twenty times for Inhalt.
                booking.GetZusatzinformationArt();
                dataFieldsValue[47 + (2 * i)] = TorderelConverter.ConvertToTorderelValue(booking.ZusatzinfoArt);

                booking.GetZusatzinformationInhalt();
                dataFieldsValue[48 + (2 * i)] = TorderelConverter.ConvertToTorderelValue(booking.ZusatzinfoInhalt);
            }

            dataFieldsValue[87] = TorderelConverter.ConvertToTorderelValue(booking.Stuck, 0);
            dataFieldsValue[88] = TorderelConverter.ConvertToTorderelValue(booking.Gewicht, 0.0, "F");
            dataFieldsValue[89] = TorderelConverter.ConvertToTorderelValue(booking.Zahlweise, 0);
            dataFieldsValue[90] = TorderelConverter.ConvertToTorderelValue(booking.Forderungsart);
            dataFieldsValue[91] = TorderelConverter.ConvertToTorderelValue(booking.Veranlagungsjahr, 0);
            // ddMMyyyy gives eight digits: day, month and a four-digit year.
            dataFieldsValue[92] = TorderelConverter.ConvertToTorderelValue(booking.ZugeordneteFaelligkeit, "ddMMyyyy");
            dataFieldsValue[93] = TorderelConverter.ConvertToTorderelValue(booking.Skontotyp, 0);
            dataFieldsValue[94] = TorderelConverter.ConvertToTorderelValue(booking.Auftragsnummer);
            dataFieldsValue[95] = TorderelConverter.ConvertToTorderelValue(booking.Buchungstyp);
            dataFieldsValue[96] = TorderelConverter.ConvertToTorderelValue(booking.UStSchluesselAnzahlungen);
            dataFieldsValue[97] = TorderelConverter.ConvertToTorderelValue(booking.EUMitgliedstaatAnzahlungen);
            dataFieldsValue[98] = TorderelConverter.ConvertToTorderelValue(booking.SachverhaltLLAnzahlungen);
            dataFieldsValue[99] = TorderelConverter.ConvertToTorderelValue(booking.EUSteuersatzAnzahlungen, 0.0, "F");
            dataFieldsValue[100] = TorderelConverter.ConvertToTorderelValue(booking.ErloeskontoAnzahlungen, 0);
            dataFieldsValue[101] = TorderelConverter.ConvertToTorderelValue(booking.HerkunftKz);
            dataFieldsValue[102] = TorderelConverter.ConvertToTorderelValue(booking.BuchungsGUID);
            // With the .NET custom format yyy, the year is padded to at least three digits. A
            // four-digit year is still printed in full, so the value has the same eight digits as
            // ddMMyyyy.
            dataFieldsValue[103] = TorderelConverter.ConvertToTorderelValue(booking.KOSTDatum, "ddMMyyy");
            dataFieldsValue[104] = TorderelConverter.ConvertToTorderelValue(booking.Mandatsreferenz);
            dataFieldsValue[105] = TorderelConverter.ConvertToTorderelValue(booking.Skontosperre, 0);
            dataFieldsValue[106] = TorderelConverter.ConvertToTorderelValue(booking.Gesellschaftername);
            dataFieldsValue[107] = TorderelConverter.ConvertToTorderelValue(booking.Beteiligtennummer, 0);
            dataFieldsValue[108] = TorderelConverter.ConvertToTorderelValue(booking.Identifikationsnummer);
            dataFieldsValue[109] = TorderelConverter.ConvertToTorderelValue(booking.Zeichnernummer);
            dataFieldsValue[110] = TorderelConverter.ConvertToTorderelValue(booking.PostensperreBis, "ddMMyyy");
            dataFieldsValue[111] = TorderelConverter.ConvertToTorderelValue(booking.BezeichnungSoBilSachverhalt);
            dataFieldsValue[112] = TorderelConverter.ConvertToTorderelValue(booking.KennzeichenSoBilBuchung, 0);
            dataFieldsValue[113] = TorderelConverter.ConvertToTorderelValue(booking.Festschreibung, 0, "0");
            dataFieldsValue[114] = TorderelConverter.ConvertToTorderelValue(booking.Leistungsdatum, "ddMMyyyy");
            dataFieldsValue[115] = TorderelConverter.ConvertToTorderelValue(booking.DatumZuordSteuerperiode, "ddMMyyyy");

            // Every slot from 0 to 115 is assigned above, so the booking line has all 116 columns
            // filled from the record before it is joined.
            string record = CsvParser.WriteLine(dataFieldsValue);
            _streamWriter.WriteLine(record);

            // Flushing after every record pushes the line through the StreamWriter's buffer to the
            // underlying stream at once. Lines already accepted are therefore not held back if a
            // later record throws.
            _streamWriter.Flush();
        }

        /// <summary>
        /// Builds one personal-account line of 243 positional fields. Direct assignments cover
        /// slots 0 to 39, 95 to 163 and 219 to 242. The two WriteAccountBankInfo calls fill slots
        /// 40 to 94 and 164 to 218, so every slot is assigned before the join.
        /// </summary>
        public override void WriteAccount(ITorderelPersonalAccountRecord account)
        {
            var dataFieldsValue = new string[243];

            // Accepted range is 1 to 999,999,999. Zero is rejected here, unlike Konto and
            // Gegenkonto in WriteBooking, which accept it.
            if ((account.KontoNummer > 0) && (account.KontoNummer < 1000000000))
            {
                dataFieldsValue[0] = TorderelConverter.ConvertToTorderelValue(account.KontoNummer);
            }
            else
            {
                throw new ArgumentOutOfRangeException("_kontoNummer", account.KontoNummer, "Kontonummer field is not present. Export will be canceled!");
            }

            dataFieldsValue[1] = TorderelConverter.ConvertToTorderelValue(account.NameUnternehmen);
            dataFieldsValue[2] = TorderelConverter.ConvertToTorderelValue(account.UnternehmensGegenstand);
            dataFieldsValue[3] = TorderelConverter.ConvertToTorderelValue(account.NamePerson);
            dataFieldsValue[4] = TorderelConverter.ConvertToTorderelValue(account.VornamePerson);
            dataFieldsValue[5] = TorderelConverter.ConvertToTorderelValue(account.NameKeineAngabe);
            dataFieldsValue[6] = TorderelConverter.ConvertToTorderelValue(account.AdressatTyp);
            dataFieldsValue[7] = TorderelConverter.ConvertToTorderelValue(account.KurzBezeichnung);
            dataFieldsValue[8] = TorderelConverter.ConvertToTorderelValue(account.EULand);
            dataFieldsValue[9] = TorderelConverter.ConvertToTorderelValue(account.EUUStID);
            dataFieldsValue[10] = TorderelConverter.ConvertToTorderelValue(account.Anrede);
            dataFieldsValue[11] = TorderelConverter.ConvertToTorderelValue(account.Titel);
            dataFieldsValue[12] = TorderelConverter.ConvertToTorderelValue(account.AdelsTitel);
            dataFieldsValue[13] = TorderelConverter.ConvertToTorderelValue(account.NamensVorsatz);
            dataFieldsValue[14] = TorderelConverter.ConvertToTorderelValue(account.AdressArt);
            dataFieldsValue[15] = TorderelConverter.ConvertToTorderelValue(account.Strasse);
            dataFieldsValue[16] = TorderelConverter.ConvertToTorderelValue(account.Postfach);
            dataFieldsValue[17] = TorderelConverter.ConvertToTorderelValue(account.Postleitzahl);
            dataFieldsValue[18] = TorderelConverter.ConvertToTorderelValue(account.Ort);
            dataFieldsValue[19] = TorderelConverter.ConvertToTorderelValue(account.Land);
            dataFieldsValue[20] = TorderelConverter.ConvertToTorderelValue(account.VersandZusatz);
            dataFieldsValue[21] = TorderelConverter.ConvertToTorderelValue(account.AdressZusatz);
            dataFieldsValue[22] = TorderelConverter.ConvertToTorderelValue(account.AbweichendeAnrede);
            dataFieldsValue[23] = TorderelConverter.ConvertToTorderelValue(account.AbwZustellBezeichnung1);
            dataFieldsValue[24] = TorderelConverter.ConvertToTorderelValue(account.AbwZustellBezeichnung2);
            dataFieldsValue[25] = TorderelConverter.ConvertToTorderelValue(account.KennzKorrespondenzAdresse);
            // ddMMyyy prints day and month followed by the year padded to at least three digits,
            // so four-digit years come out in full.
            dataFieldsValue[26] = TorderelConverter.ConvertToTorderelValue(account.AdresseGultigVon, "ddMMyyy");
            dataFieldsValue[27] = TorderelConverter.ConvertToTorderelValue(account.AdresseGultigBis, "ddMMyyy");
            dataFieldsValue[28] = TorderelConverter.ConvertToTorderelValue(account.Telefon);
            dataFieldsValue[29] = TorderelConverter.ConvertToTorderelValue(account.TelefonBemerkung);
            dataFieldsValue[30] = TorderelConverter.ConvertToTorderelValue(account.TelefonGL);
            dataFieldsValue[31] = TorderelConverter.ConvertToTorderelValue(account.TelefonGLBemerkung);
            dataFieldsValue[32] = TorderelConverter.ConvertToTorderelValue(account.Email);
            dataFieldsValue[33] = TorderelConverter.ConvertToTorderelValue(account.EmailBemerkung);
            dataFieldsValue[34] = TorderelConverter.ConvertToTorderelValue(account.Internet);
            dataFieldsValue[35] = TorderelConverter.ConvertToTorderelValue(account.InternetBemerkung);
            dataFieldsValue[36] = TorderelConverter.ConvertToTorderelValue(account.Fax);
            dataFieldsValue[37] = TorderelConverter.ConvertToTorderelValue(account.FaxBemerkung);
            dataFieldsValue[38] = TorderelConverter.ConvertToTorderelValue(account.Sonstige);
            dataFieldsValue[39] = TorderelConverter.ConvertToTorderelValue(account.SonstigeBemerkung);
            dataFieldsValue[95] = TorderelConverter.ConvertToTorderelValue(account.PartnerBank);
            dataFieldsValue[96] = TorderelConverter.ConvertToTorderelValue(account.Briefanrede);
            dataFieldsValue[97] = TorderelConverter.ConvertToTorderelValue(account.Grussformel);
            dataFieldsValue[98] = TorderelConverter.ConvertToTorderelValue(account.KundenNummer);
            dataFieldsValue[99] = TorderelConverter.ConvertToTorderelValue(account.SteuerNummer);
            dataFieldsValue[100] = TorderelConverter.ConvertToTorderelValue(account.Sprache);
            dataFieldsValue[101] = TorderelConverter.ConvertToTorderelValue(account.AnsprechPartner);
            dataFieldsValue[102] = TorderelConverter.ConvertToTorderelValue(account.Vertreter);
            dataFieldsValue[103] = TorderelConverter.ConvertToTorderelValue(account.Sachbearbeiter);
            dataFieldsValue[104] = TorderelConverter.ConvertToTorderelValue(account.DiverseKonto);
            dataFieldsValue[105] = TorderelConverter.ConvertToTorderelValue(account.Ausgabeziel);
            dataFieldsValue[106] = TorderelConverter.ConvertToTorderelValue(account.WahrungsSteuerung, -1);
            dataFieldsValue[107] = TorderelConverter.ConvertToTorderelValue(account.KreditLimitDebitor, 0.0, "F0");
            dataFieldsValue[108] = TorderelConverter.ConvertToTorderelValue(account.ZahlungsBedingung);
            dataFieldsValue[109] = TorderelConverter.ConvertToTorderelValue(account.Falligkeit);
            dataFieldsValue[110] = TorderelConverter.ConvertToTorderelValue(account.SkontoProzent, 0.0, "F");
            dataFieldsValue[111] = TorderelConverter.ConvertToTorderelValue(account.KreditorenZiel1);
            dataFieldsValue[112] = TorderelConverter.ConvertToTorderelValue(account.KreditorenSkonto1, 0.0, "F");
            dataFieldsValue[113] = TorderelConverter.ConvertToTorderelValue(account.KreditorenZiel2);
            dataFieldsValue[114] = TorderelConverter.ConvertToTorderelValue(account.KreditorenSkonto2, 0.0, "F");
            dataFieldsValue[115] = TorderelConverter.ConvertToTorderelValue(account.KreditorenZiel3);
            dataFieldsValue[116] = TorderelConverter.ConvertToTorderelValue(account.KreditorenZiel4);
            dataFieldsValue[117] = TorderelConverter.ConvertToTorderelValue(account.KreditorenSkonto4, 0.0, "F");
            dataFieldsValue[118] = TorderelConverter.ConvertToTorderelValue(account.KreditorenZiel5);
            dataFieldsValue[119] = TorderelConverter.ConvertToTorderelValue(account.KreditorenSkonto5, 0.0, "F");
            dataFieldsValue[120] = TorderelConverter.ConvertToTorderelValue(account.Mahnung);
            dataFieldsValue[121] = TorderelConverter.ConvertToTorderelValue(account.Kontoauszug);
            dataFieldsValue[122] = TorderelConverter.ConvertToTorderelValue(account.Mahntext1);
            dataFieldsValue[123] = TorderelConverter.ConvertToTorderelValue(account.Mahntext2);
            dataFieldsValue[124] = TorderelConverter.ConvertToTorderelValue(account.Mahntext3);
            dataFieldsValue[125] = TorderelConverter.ConvertToTorderelValue(account.KontoauszugsText);
            dataFieldsValue[126] = TorderelConverter.ConvertToTorderelValue(account.MahnlimitBetrag, 0.0, "F");
            dataFieldsValue[127] = TorderelConverter.ConvertToTorderelValue(account.MahnlimitProzent, 0.0, "F");
            dataFieldsValue[128] = TorderelConverter.ConvertToTorderelValue(account.ZinsBerechnung);
            dataFieldsValue[129] = TorderelConverter.ConvertToTorderelValue(account.MahnZinssatz1, 0.0, "F");
            dataFieldsValue[130] = TorderelConverter.ConvertToTorderelValue(account.MahnZinssatz2, 0.0, "F");
            dataFieldsValue[131] = TorderelConverter.ConvertToTorderelValue(account.MahnZinssatz3, 0.0, "F");
            dataFieldsValue[132] = TorderelConverter.ConvertToTorderelValue(account.Lastschrift);
            dataFieldsValue[133] = TorderelConverter.ConvertToTorderelValue(account.Verfahren);
            dataFieldsValue[134] = TorderelConverter.ConvertToTorderelValue(account.MandantenBank);
            dataFieldsValue[135] = TorderelConverter.ConvertToTorderelValue(account.ZahlungsTrager);

            // Slots 136 to 150 take fifteen successive IndivFeld values. Each value is read right
            // after its own GetIndividualFeld call, so i = 0 lands in 136 and i = 14 in 150.
            for (int i = 0; i < 15; i++)
            {
                account.GetIndividualFeld();
                dataFieldsValue[136 + i] = TorderelConverter.ConvertToTorderelValue(account.IndivFeld);
            }

            dataFieldsValue[151] = TorderelConverter.ConvertToTorderelValue(account.AbweichendeAnredeRA);
            dataFieldsValue[152] = TorderelConverter.ConvertToTorderelValue(account.AdressArtRA);
            dataFieldsValue[153] = TorderelConverter.ConvertToTorderelValue(account.StrasseRA);
            dataFieldsValue[154] = TorderelConverter.ConvertToTorderelValue(account.PostfachRA);
            dataFieldsValue[155] = TorderelConverter.ConvertToTorderelValue(account.PostleitzahlRA);
            dataFieldsValue[156] = TorderelConverter.ConvertToTorderelValue(account.OrtRA);
            dataFieldsValue[157] = TorderelConverter.ConvertToTorderelValue(account.LandRA);
            dataFieldsValue[158] = TorderelConverter.ConvertToTorderelValue(account.VersandZusatzRA);
            dataFieldsValue[159] = TorderelConverter.ConvertToTorderelValue(account.AdressZusatzRA);
            dataFieldsValue[160] = TorderelConverter.ConvertToTorderelValue(account.AbwZustellBezeichnung1RA);
            dataFieldsValue[161] = TorderelConverter.ConvertToTorderelValue(account.AbwZustellBezeichnung2RA);
            dataFieldsValue[162] = TorderelConverter.ConvertToTorderelValue(account.AdresseGultigVonRA, "ddMMyyyy");
            dataFieldsValue[163] = TorderelConverter.ConvertToTorderelValue(account.AdresseGultigBisRA, "ddMMyyyy");
            // Slot 219 directly follows the second bank block, which WriteAccountBankInfo ends at
            // slot 218.
            dataFieldsValue[219] = TorderelConverter.ConvertToTorderelValue(account.NummerFremdsystem);
            dataFieldsValue[220] = TorderelConverter.ConvertToTorderelValue(account.Insolvent);

            // Ten SEPA mandate references fill slots 221 to 230. Each SepaMandatsreferenzField
            // read follows its own GetSepaMandatsreferenz call.
            for (int i = 0; i < 10; i++)
            {
                account.GetSepaMandatsreferenz();
                dataFieldsValue[221 + i] = TorderelConverter.ConvertToTorderelValue(account.SepaMandatsreferenzField);
            }

            dataFieldsValue[231] = TorderelConverter.ConvertToTorderelValue(account.VerknuepftesOposKonto);
            dataFieldsValue[232] = TorderelConverter.ConvertToTorderelValue(account.MahnsperreBis, "ddMMyyyy");
            dataFieldsValue[233] = TorderelConverter.ConvertToTorderelValue(account.LastschriftsperreBis, "ddMMyyyy");
            dataFieldsValue[234] = TorderelConverter.ConvertToTorderelValue(account.ZahlungssperreBis, "ddMMyyyy");
            dataFieldsValue[235] = TorderelConverter.ConvertToTorderelValue(account.Gebuehrenberechnung);
            dataFieldsValue[236] = TorderelConverter.ConvertToTorderelValue(account.Mahngebuehr1, 0.0, "F");
            dataFieldsValue[237] = TorderelConverter.ConvertToTorderelValue(account.Mahngebuehr2, 0.0, "F");
            dataFieldsValue[238] = TorderelConverter.ConvertToTorderelValue(account.Mahngebuehr3, 0.0, "F");
            dataFieldsValue[239] = TorderelConverter.ConvertToTorderelValue(account.Pauschalenberechnung);
            dataFieldsValue[240] = TorderelConverter.ConvertToTorderelValue(account.Verzugspauschale1, 0.0, "F");
            dataFieldsValue[241] = TorderelConverter.ConvertToTorderelValue(account.Verzugspauschale2, 0.0, "F");
            dataFieldsValue[242] = TorderelConverter.ConvertToTorderelValue(account.Verzugspauschale3, 0.0, "F");

            // The first call uses offset 0 and fills slots 40 to 94. The second uses offset 124
            // and fills 164 to 218, starting just after the fields that end at slot 163. GetBank
            // is called ten times in total, five per call, and this call order decides which bank
            // data lands in which block.
            WriteAccountBankInfo(account, dataFieldsValue);
            WriteAccountBankInfo(account, dataFieldsValue, 124);

            string record = CsvParser.WriteLine(dataFieldsValue);
            _streamWriter.WriteLine(record);

            _streamWriter.Flush();
        }

        /// <summary>
        /// Each of five bank connections takes eleven consecutive slots, starting at 40 +
        /// offSetBankInfo + 11i. With offset 0, i = 4 starts at 84 and ends at 94. With offset 124,
        /// i = 4 ends at 124 + 94 = 218, still inside the 243-slot array and just below slot 219.
        /// </summary>
        private void WriteAccountBankInfo(ITorderelPersonalAccountRecord account, string[] accountValues, int offSetBankInfo = 0)
        {
            for (int i = 0; i < 5; i++)
            {
                // GetBank is called once at the start of each pass, before that pass's eleven
                // property reads. The reads in one pass therefore all follow the same call.
                account.GetBank();
                accountValues[40 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.Bankleitzahl);
                accountValues[41 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.BankBezeichnung);
                accountValues[42 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.BankKontonummer);
                accountValues[43 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.LanderKennzeichen);
                accountValues[44 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.Iban);
                accountValues[45 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.IbanKorrekt);
                accountValues[46 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.SwiftCode);
                accountValues[47 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.AbwKontoinhaber);
                accountValues[48 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.KennzHauptbankverb);
                accountValues[49 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.BankverbGultigVon, "ddMMyyyy");
                accountValues[50 + offSetBankInfo + (i * 11)] = TorderelConverter.ConvertToTorderelValue(account.BankverbGultigBis, "ddMMyyyy");
            }
        }

        /// <summary>
        /// Writes a two-field line: the account number and its label. Konto must be 1 to
        /// 99,999,999, at most eight digits, a narrower bound than the nine-digit limit in
        /// WriteAccount; for example 123456789 throws here.
        /// </summary>
        public override void WriteImpersonalAccount(ITorderelImpersonalAccountRecord impersonalAccount)
        {
            var dataFieldsValue = new string[2];

            if ((impersonalAccount.Konto > 0) && (impersonalAccount.Konto < 100000000))
            {
                dataFieldsValue[0] = TorderelConverter.ConvertToTorderelValue(impersonalAccount.Konto);
            }
            else
            {
                throw new ArgumentOutOfRangeException("_konto", impersonalAccount.Konto, "Konto field is not present. Export will be canceled!");
            }

            dataFieldsValue[1] = TorderelConverter.ConvertToTorderelValue(impersonalAccount.KontenBeschriftung);

            // The two slots are joined and written as one line, then flushed like every other
            // record.
            string record = CsvParser.WriteLine(dataFieldsValue);
            _streamWriter.WriteLine(record);

            _streamWriter.Flush();
        }
    }
}
