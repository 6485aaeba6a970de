/*
 * Turns lines of a delimited Torderel import file into typed records: a header, then booking,
 * personal account or impersonal account records. Each line is split by CsvParser.ParseLine, and
 * its fields are converted through TorderelConverter. ReadNextHeader has to run first, because it
 * stores the version number, the format version and the booking date range on the reader. The
 * other Read methods use that stored state to decide which version-dependent fields they read and
 * how they turn dates into values. A missing mandatory field raises ArgumentOutOfRangeException,
 * and the messages describe that as canceling the import.
 */
namespace Lannetra.Common.Torderel.ImExport.Processing
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Utils;

    /// <summary>
    /// Torderel ascii Reader, with Dataset settings!!!
    /// </summary>
    class TorderelASCIIReader : TorderelReaderBase
    {
        // Torderel-Format-KZ: Format-KZ|Version|Datenkategorie|Format|Format-Version|
        // Kategorie-KZ|Format-Name||Batch-Id-Angabe|Header-Initial-Angabe||
        // Header-nachlaufend||||Header-Aufruf|kanonischererRecordname|Aufruf-Version|
        // Kategorie-Name|Kategorie-Länge|Generiert-von|Generiert-am|Importiert|Herkunft|
        // Exportiert-von|Importiert-von|Berater-Nr|Mandanten-Nr|WJ-Beginn|Sachkonten-Länge|
        // Datum-von|Datum-bis|Bezeichnung|Diktatzeichen|Buchungstyp|Rechnungslegungszweck|
        // Festschreibung|WKZ-Code|Reserviert|Derivatkennzeichen|Reserviert|Reserviert|SKR|
        // Branchen-Id-Angabe|Reserviert|Anwendungsinformationen|

        private int _versionNumber;

        /// <summary>
        /// Holds the header's FormatVersion. ReadNextBooking combines it with the version number to
        /// decide whether the extra field blocks and the Leistungsdatum-aware Belegdatum conversion
        /// apply.
        /// </summary>
        private int _formatVersion;

        /// <summary>
        /// Lower bound passed to StringToBookingDate and StringDDMMToDate for booking lines. Only a
        /// data category 21 header assigns it, so on a fresh reader it stays default(DateTime)
        /// until such a header is read.
        /// </summary>
        private DateTime _bookingDateFrom;

        /// <summary>
        /// Upper bound of the booking range, taken from the header's DatumBis. Like the lower
        /// bound, only a data category 21 header assigns it, and otherwise it keeps its previous
        /// value.
        /// </summary>
        private DateTime _bookingDateTo;

        /// <summary>
        /// Gets or sets versionNummber.
        /// </summary>
        public int VersionNumber
        {
            // Every version gate in ReadNextBooking and ReadNextAccount reads this value. Because
            // the setter is public, a caller can also fix the version without reading a header.
            get { return _versionNumber; }
            // ReadNextHeader writes this before the header is validated, so a header that later
            // fails Validate still leaves its version number on the reader.
            set { _versionNumber = value; }
        }

       /// <summary>
       /// Gets or sets Formatversion.
       /// </summary>
        public int FormatVersion
        {
            get
            {
                // Read in ReadNextBooking together with VersionNumber. For example, version 510
                // with format 7 takes the Leistungsdatum branch, while version 510 with format 5
                // does not.
                return _formatVersion;
            }

            set
            {
                // Assigned by ReadNextHeader before Validate runs, so a rejected header still
                // changes this value for any later booking line.
                _formatVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets _bookingDateFrom.
        /// </summary>
        public DateTime BookingDateFrom
        {
            // Passed as the range start when booking dates are converted. It is not itself
            // validated against BookingDateTo here.
            get { return _bookingDateFrom; }
            set { _bookingDateFrom = value; }
        }

        /// <summary>
        /// Gets or sets _bookingDateTo.
        /// </summary>
        public DateTime BookingDateTo
        {
            // Passed as the range end when booking dates are converted. It comes from DatumBis,
            // not from a DatumVon/DatumBis pair.
            get { return _bookingDateTo; }
            set { _bookingDateTo = value; }
        }

        /// <summary>
        /// Reads the header.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <returns>Header.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// if the FormatVersion was not set
        /// or if the Versionnummber missing
        /// Versionsnummer.
        /// Datenkategorie.
        /// Formatversion = {0} and Versionsnummer = {1} are not compatible.
        /// </exception>
        /// <remarks>
        /// Zulässig sind die Kategorien:
        ///
        /// 16: Buchungsstapel
        /// 21: Diverse Adressen
        /// 25: Wiederverwendbare Bilanz-/GuV-Bericht
        /// 46: Zahlungsavis
        /// 67: Kontierungsanträge
        /// 99: Kontenbeschriftungen
        ///
        /// Nur für Format-Kategorie 16: Buchungsstapel
        ///
        /// Zulässige Format-Versionen (Haufeerweiterungen in grün enthält das Format 200) sind:
        ///
        /// 3: Buchungsstapel
        /// 5: Debitoren/Kreditoren
        /// 200: Debitoren/Kreditoren
        /// 430: Wiederverwendbare Bilanz-/GuV-Berichte
        ///
        /// Nur für Format-Kategorie 99: Kontenbeschriftungen
        ///
        /// Zulässige Format-Versionen (Haufeerweiterungen in grün enthält das Format 200) sind:
        ///
        /// 5: Kontenbeschriftung.
        /// </remarks>
        public override TorderelHeader ReadNextHeader(string line)
        {
            // Parses one header line into a TorderelHeader. It throws ArgumentOutOfRangeException
            // when a mandatory field is missing or the versions do not fit together. As side
            // effects, it sets VersionNumber, FormatVersion and the booking date range used by
            // later lines.
            TorderelHeader torderelHeader;

            // The header is parsed with the same CSV splitting as data lines, so every field below
            // is located by its index in TorderelHeaderFields.
            var words = CsvParser.ParseLine(line);

            torderelHeader = new TorderelHeader();
            // The format label is optional here; no check in this method rejects an empty label.
            torderelHeader.TorderelFormatLabel = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.FormatKennzeichnung);

            // The callback throws, which makes the version number mandatory. Its value is then
            // copied to the reader before the remaining fields are checked.
            torderelHeader.Versionsnummer = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.VersionsNummer, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_versionNummer", words.GetSafeValue(2), "Versionsnummer field is not present. Import file is invalid, import will be canceled!");
                                      });
            // Stored right away, so the VersionNumber >= 510 test further down uses this line's
            // value rather than one left from an earlier header.
            VersionNumber = torderelHeader.Versionsnummer;
            // Data category is mandatory. Only the value 21 changes the parsing path below, and
            // the other accepted values follow the common path.
            torderelHeader.DatenKategorie = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.DatenKategorie, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_datenkategorie", words.GetSafeValue(2), "Datenkategorie field is not present. Import file is invalid, import will be canceled!");
                                      });
            // Format version is mandatory and is mirrored to the reader just below. Booking lines
            // gate whole field blocks on it.
            torderelHeader.FormatVersion = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.FormatVersion, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_formatversion", words.GetSafeValue(4), "Formatversion field is not present. Import file is invalid, import will be canceled!");
                                      });
            FormatVersion = torderelHeader.FormatVersion;
            // The creation timestamp uses a compact format with no separators. FFF lets the
            // fractional-second digits be missing, and the final argument here is false, unlike
            // the WJBeginn call, which passes true.
            torderelHeader.ErzeugtAm = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelHeaderFields.Erzeugt_am), "yyyyMMddHHmmssFFF", "Erzeugt am", false);
            torderelHeader.Importiert = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.Importiert);
            torderelHeader.Herkunft = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.Herkunft);
            torderelHeader.ExportiertVon = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.ExportiertVon);
            torderelHeader.ImportiertVon = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.ImportiertVon);
            // Berater and Mandant numbers are both mandatory. Either one missing stops the header
            // with ArgumentOutOfRangeException before any version or category logic runs.
            torderelHeader.BeraterNummer = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.Berater_Nummer, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_beraterNummer", words.GetSafeValue(10), "Berater field is not present. Import file is invalid, import will be canceled!");
                                      });
            torderelHeader.MandantenNummer = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.MandanstenNummer, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_mandantenNummer", words.GetSafeValue(11), "Mandant field is not present. Import file is invalid, import will be canceled!");
                                      });
            // WJBeginn uses the date-only format. It matters beyond the header because the
            // category 21 branch copies it into BookingDateFrom.
            torderelHeader.WJBeginn = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelHeaderFields.WJ_Beginn), "yyyyMMdd", "WJ-Beginn", true);
            // Sachkonten length is the last mandatory field. After it, the header has everything
            // the common path needs.
            torderelHeader.SachkontenLange = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.SachkontenLaenge, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_sachkontenlange", words.GetSafeValue(13), "Sachkontenlange field is not present. Import file is invalid, import will be canceled!");
                                      });

            // Only data category 21 reads the date range, label, dictation mark, booking type,
            // purpose and currency code. For every other category, these header fields and the
            // reader's booking range stay untouched.
            if (torderelHeader.DatenKategorie == 21)
            {
                // DatumVon is stored on the header only. The reader's range start is taken from
                // WJBeginn on the next line, not from this value.
                torderelHeader.DatumVon = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelHeaderFields.DatumVon), "yyyyMMdd", "DatumVon", true);

                // The range start is WJBeginn. Booking dates converted later are bounded by
                // WJBeginn and DatumBis.
                BookingDateFrom = torderelHeader.WJBeginn;
                torderelHeader.DatumBis = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelHeaderFields.DatumBis), "yyyyMMdd", "DatumBis", true);

                // The range end comes from DatumBis. Together with the previous assignment, this
                // is the only place where the reader's booking range changes.
                BookingDateTo = torderelHeader.DatumBis;
                torderelHeader.Bezeichnung = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.Bezeichnung);
                torderelHeader.DiktatKurzel = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.DiktatzKurzel);
                // These two fields go through the overload with an extra integer argument (1 for
                // BuchungsTyp, 0 for Rechnungslegungszweck) instead of a throwing callback, so a
                // missing value does not stop the import.
                torderelHeader.BuchungsTyp = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.Buchungstyp, 1);
                torderelHeader.Rechnungslegungszweck = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.Rechnungslegungszweck, 0);
                // The currency code is read as plain text. This method does not check it against
                // any list.
                torderelHeader.WKZ = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.WKZ_Code);
            }
            
            // Version 510 (COC/NTiCS 2007 bzw. DATEVonline top, service, topEOY oder 2014 rechnungswesen online und rechnungswesen plus)
            if (VersionNumber >= 510)
            {
                // Only version numbers of 510 or higher read Festschreibung, Derivatskennzeichen,
                // SKR, BranchenloesungId and Anwendungsinformation. Lower versions leave these
                // header properties unassigned here, whatever the data category.
                torderelHeader.Festschreibung = TorderelConverter.SafeConvertToInt32(words, TorderelHeaderFields.Festschreibung, 0);
                torderelHeader.Derivatskennzeichen = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.Derivatskennzeichen);
                torderelHeader.SKR = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.SKR);
                torderelHeader.BranchenloesungId = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.BranchenloesungId);
                torderelHeader.Anwendungsinformation = TorderelConverter.SafeConvertToString(words, TorderelHeaderFields.Anwendungsinformationen);
            }

            // Validation runs after every field is filled, so it can compare FormatVersion with
            // Versionsnummer. The reader's VersionNumber and FormatVersion, and the booking range
            // for category 21, are already updated when this throws.
            if (!torderelHeader.Validate())
            {
                // The message reports both values in the current culture so the rejected
                // combination can be seen. The exception is built with the message-only
                // constructor, so it has no parameter name.
                throw new ArgumentOutOfRangeException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "Formatversion = {0} and Versionsnummer = {1} are not compatible. Import file is invalid, import will be canceled!",
                        torderelHeader.FormatVersion,
                        torderelHeader.Versionsnummer));
            }

            // Reached only when every mandatory field was present and Validate accepted the
            // version pair.
            return torderelHeader;
        }

        /// <summary>
        /// Reads the Booking records.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <returns>BookingRecord.</returns>
        /// <remarks> All versions.</remarks>
        public override TorderelBookingRecord ReadNextBooking(string line)
        {
            // Builds one booking record from a data line. The fields read depend on the
            // VersionNumber and FormatVersion stored by the last header, so ReadNextHeader must
            // already have run for this file.
            TorderelBookingRecord torderelBooking;

            // Each booking line is split on its own. No state from an earlier booking line carries
            // over, apart from the reader's version and range values.
            var words = CsvParser.ParseLine(line);

            torderelBooking = new TorderelBookingRecord();
            // Umsatz is the only field made mandatory through a throwing callback. Belegdatum is
            // enforced separately below.
            torderelBooking.Umsatz = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.Umsatz, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_umsatz", words.GetSafeValue(0), "Umsatz field is not present. Import file is invalid, import will be canceled!");
                                      });
            torderelBooking.Kennzeichen = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.SollHabenKennzeichen);
            torderelBooking.WKZUmsatz = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.WKZ_Umsatz);
            // The rate and the base amount use the same double conversion as Umsatz but with no
            // callback, so they are optional.
            torderelBooking.Waehrungskurs = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.Kurs);
            torderelBooking.BasisUmsatz = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.Basisumsatz);
            torderelBooking.WKZBasiswahrung = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.WKZ_Basisumsatz);
            // Konto and Gegenkonto pass the field index cast to int, while the neighbouring calls
            // pass the enum value. The two forms pick different SafeConvertToInt32 overloads.
            torderelBooking.KontoNummer = TorderelConverter.SafeConvertToInt32(words, (int)TorderelBookingRecordFields.Konto);
            torderelBooking.Gegenkonto = TorderelConverter.SafeConvertToInt32(words, (int)TorderelBookingRecordFields.Gegenkonto);
            torderelBooking.BuchungsSchlussel = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.BU_Schluessel);
            // Belegdatum is mandatory. An empty or absent value skips both conversions and throws
            // in the else branch.
            if (string.IsNullOrEmpty(words.GetSafeValue((int)TorderelBookingRecordFields._Belegdatum)) == false)
            {
                // Both conditions must hold to pass Leistungsdatum. For example, version 510 with
                // format 5 uses the three-argument call below, and so does version 500 with format
                // 7.
                if (VersionNumber >= 510 && FormatVersion > 5)
                {
                    // The raw Leistungsdatum text goes in alongside the booking range. For these
                    // versions, it is also parsed into its own property in the version 500 block
                    // further down.
                    torderelBooking.BelegDatum = TorderelConverter.StringToBookingDate(words.GetSafeValue((int)TorderelBookingRecordFields._Belegdatum), this.BookingDateFrom, this.BookingDateTo, words.GetSafeValue((int)TorderelBookingRecordFields.Leistungsdatum));
                }
                else
                {
                    // Older versions and format 5 or lower convert Belegdatum only against the
                    // reader's booking range.
                    torderelBooking.BelegDatum = TorderelConverter.StringToBookingDate(words.GetSafeValue((int)TorderelBookingRecordFields._Belegdatum), this.BookingDateFrom, this.BookingDateTo);
                }
            }
            else
            {
                // The message repeats the empty Belegdatum value. By then no later field of this
                // line has been read.
                throw new ArgumentOutOfRangeException("_belegDatum", words.GetSafeValue((int)TorderelBookingRecordFields._Belegdatum), "Belegdatum field is not present. Import file is invalid, import will be canceled!");
            }

            torderelBooking.Belegfeld1 = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Belegfeld_1);
            torderelBooking.Belegfeld2 = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Belegfeld_2);
            torderelBooking.Skonto = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.Skonto);
            torderelBooking.BuchungsText = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Buchungstext);
            torderelBooking.PostenSperre = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Postensperre);
            torderelBooking.AdressNummer = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Diverse_Adressnummer);
            torderelBooking.PartnerBank = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Geschafsparterbank);
            torderelBooking.Sachverhalt = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Sachverhalt);
            torderelBooking.Zinssperre = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Zinssperre);
            torderelBooking.BelegLink = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Beleglink);
            // Eight pairs of document-info fields are interleaved in the line, so the index
            // advances by two. For example, i = 3 reads Beleginfo_Art_1 + 6 and Beleginfo_Inhalt_1
            // + 6.
            for (var i = 0; i < 8; i++)
            {
                // The record takes each value through its one staging property followed by the
                // paired Add call. Assigning and then adding must stay in this order for every
                // element.
                torderelBooking.BeleginfoArt = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Beleginfo_Art_1 + 2 * i);
                torderelBooking.AddBeleginformationArt();
                torderelBooking.BeleginfoInhalt = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Beleginfo_Inhalt_1 + 2 * i);
                torderelBooking.AddBeleginformationInhalt();
            }

            torderelBooking.Kost1Text = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.KostLeistungsortText);
            torderelBooking.Kost2Text = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Kost2Text);
            torderelBooking.KostMenge = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.KostMenge);
            torderelBooking.EULand = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.EUMitgliedsstaatBestimmung);
            torderelBooking.EUSteuersatz = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.EUSteuersatzBestimmung);
            torderelBooking.VersteuerungsArt = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.VersteuerungsartImReverseChargeVerfahren);
            torderelBooking.SachverhaltLL = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.SachverhaltLL);
            torderelBooking.FunktionsErganzungLL = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.FunktionsErgaenzungLL);
            torderelBooking.HauptFunktionsTypBU49 = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.BUAT49AuslandFunktion);
            torderelBooking.HauptFunktionsNummerBU49 = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.BUAT49HauptfunktionsnummerAuslandFunktionsnummer);
            torderelBooking.FunktionsErganzungBU49 = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.BUAT49AuslandInformation);
            // Twenty interleaved pairs of additional info use the same stride of two. The last
            // pair read is ZusatzinformationArt_1 + 38 and ZusatzinformationInhalt_1 + 38.
            for (var i = 0; i < 20; i++)
            {
                // Same assign-then-Add pattern as the document-info loop, for both the type and
                // the content of each pair.
                torderelBooking.ZusatzinfoArt = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.ZusatzinformationArt_1 + 2 * i);
                torderelBooking.AddZusatzinformationArt();
                torderelBooking.ZusatzinfoInhalt = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.ZusatzinformationInhalt_1 + 2 * i);
                torderelBooking.AddZusatzinformationInhalt();
            }

            // Stueck and Gewicht are read for every version, right before the version-gated blocks
            // begin.
            torderelBooking.Stuck = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Stueck);
            torderelBooking.Gewicht = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.Gewicht);
            
            // Version 200 (buchhalter economy 2008 pro und buchhalter OP 2008)
            if (VersionNumber >= 200)
            {
                // Version numbers of 200 and above read payment method, claim type and assessment
                // year. No format version condition applies to this block.
                torderelBooking.Zahlweise = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Zahlweise);
                torderelBooking.Forderungsart = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Forderungsart);
                torderelBooking.Veranlagungsjahr = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Veranlagungsjahr);
                // Exactly version 200 stores ZugeordneteFaelligkeit as a day-month value that is
                // resolved against the booking range. Any higher version takes the else branch.
                if (VersionNumber == 200)
                {
                    // The day-month text alone has no year, so the reader's BookingDateFrom and
                    // BookingDateTo are passed to complete it.
                    torderelBooking.ZugeordneteFaelligkeit = TorderelConverter.StringDDMMToDate(words.GetSafeValue((int)TorderelBookingRecordFields.ZugeordneteFaelligkeit), "ZugeordneteFaelligkeit", this.BookingDateFrom, this.BookingDateTo);
                }
                else
                {
                    // Higher versions accept a full date with or without dots, or a bare day and
                    // month. The formats are tried in the order given.
                    torderelBooking.ZugeordneteFaelligkeit = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelBookingRecordFields.ZugeordneteFaelligkeit), new[] { "ddMMyyyy", "dd.MM.yyyy", "ddMM" }, "ZugeordneteFaelligkeit");
                }
            }

            // Version 300 (buchhalter OP 2008 und buchhalter quality 2009 bzw. DATEVonline ECHT "OP" + "code quality" oder 2014 rechnungswesen)
            if (VersionNumber >= 300 && FormatVersion > 3)
            {
                // This block needs version 300 or higher and format version above 3. For example,
                // version 700 with format 3 skips it, while version 700 with format 5 reads it.
                torderelBooking.Skontotyp = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Skontotyp);
                torderelBooking.Auftragsnummer = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Auftragsnummer);
                torderelBooking.Buchungstyp = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Buchungstyp);
                torderelBooking.UStSchluesselAnzahlungen = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.USt_SchluesselAnzahlungenIstversteuerung);
                torderelBooking.EUMitgliedstaatAnzahlungen = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.EUMitgliedsstaatAnzahlungenIstversteuerung);
                torderelBooking.SachverhaltLLAnzahlungen = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.SachverhaltLLAnzahlungenIstversteuerung);
                torderelBooking.EUSteuersatzAnzahlungen = TorderelConverter.SafeConvertToDouble(words, TorderelBookingRecordFields.EUSteuersatzAnzahlungenIstversteuerung);
                torderelBooking.ErloeskontoAnzahlungen = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.ErloesschmaelerungAnzahlungenIstversteuerung);
                torderelBooking.HerkunftKz = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Herkunft_KZ);
                torderelBooking.BuchungsGUID = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.BuchungsGUID);

                // KOSTDatum accepts only the undotted full-date format, unlike the multi-format
                // dates elsewhere in this method.
                torderelBooking.KOSTDatum = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelBookingRecordFields.KOSTDatum), new[] { "ddMMyyyy" }, "KOSTDatum");
                torderelBooking.Mandatsreferenz = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.SEPAMandatsreferenz);
            }

            // Version 500 (buchhalter online (eingestellt) rechnungswesen online bzw. DATEVonline top, service, topEOY oder 2014 rechnungswesen online und rechnungswesen plus)
            if (VersionNumber >= 500 && FormatVersion > 5)
            {
                // This block needs version 500 or higher and format version above 5. Version 700
                // with format 5 therefore reads the 200 and 300 blocks but skips this one.
                torderelBooking.Skontosperre = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Skontosperre);
                torderelBooking.Gesellschaftername = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Gesellschaftername);
                torderelBooking.Beteiligtennummer = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Beteiligtennummer);
                torderelBooking.Identifikationsnummer = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Identifikationsnummer);
                torderelBooking.Zeichnernummer = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.Zeichnernummer);
                torderelBooking.PostensperreBis = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelBookingRecordFields.PostensperreBis), new[] { "ddMMyyyy" }, "PostensperreBis");
                torderelBooking.BezeichnungSoBilSachverhalt = TorderelConverter.SafeConvertToString(words, TorderelBookingRecordFields.BezeichnungSoBilSachverhalt);
                torderelBooking.KennzeichenSoBilBuchung = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.KennzeichenSoBilBuchung);
                // A booking's Festschreibung is read only inside this block, so lines below
                // version 500 or with format 5 or lower never set it.
                torderelBooking.Festschreibung = TorderelConverter.SafeConvertToInt32(words, TorderelBookingRecordFields.Festschreibung);
                // Leistungsdatum is parsed here as its own value. For version 510 and higher, it
                // was already handed raw to the Belegdatum conversion above.
                torderelBooking.Leistungsdatum = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelBookingRecordFields.Leistungsdatum), new[] { "ddMMyyyy" }, "Leistungsdatum");
                torderelBooking.DatumZuordSteuerperiode = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelBookingRecordFields.DatumZuordSteuerperiode), new[] { "ddMMyyyy" }, "DatumZuordSteuerperiode");
            }

            // The record is returned with only the fields that this line's version and format
            // allowed.
            return torderelBooking;
        }

        /// <summary>
        /// Reads the Account records.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <returns>Account record.</returns>
        public override TorderelPersonalAccountRecord ReadNextAccount(string line)
        {
            // Builds one personal account record. Its version gates test VersionNumber only, not
            // FormatVersion, unlike the booking reader.
            TorderelPersonalAccountRecord torderelAccountRecord;
            // Shift to the second set of bank fields. The second ReadAccountBankInfo call adds it
            // to every bank field index.
            int offSetBankInfoV6 = 124;

            // Split once; every field below, including the bank blocks, indexes into this one
            // list.
            var words = CsvParser.ParseLine(line);

            torderelAccountRecord = new TorderelPersonalAccountRecord();
            // The account number is the only field made mandatory through a throwing callback in
            // this method.
            torderelAccountRecord.KontoNummer = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KontoNummer, field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_kontoNummer", words.GetSafeValue(0), "Konto field is not present. Import file is invalid, import will be canceled!");
                                      });
            torderelAccountRecord.NameUnternehmen = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.NameUnternehmen);
            torderelAccountRecord.UnternehmensGegenstand = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.UnternehmensGegenstand);
            torderelAccountRecord.NamePerson = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Name_natuerlichePerson);
            torderelAccountRecord.VornamePerson = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Vorname_natuerlichePerson);
            torderelAccountRecord.NameKeineAngabe = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Name_keineAngabe);
            torderelAccountRecord.AdressatTyp = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Adressatentyp);
            torderelAccountRecord.KurzBezeichnung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Kurzbezeichnung);
            torderelAccountRecord.EULand = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.EU_Land);
            torderelAccountRecord.EUUStID = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.EU_Steuernummer);
            torderelAccountRecord.Anrede = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Anrede);
            torderelAccountRecord.Titel = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Titel);
            torderelAccountRecord.AdelsTitel = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Adelstitel);
            torderelAccountRecord.NamensVorsatz = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Namensvorsatz);
            torderelAccountRecord.AdressArt = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Adressart);
            torderelAccountRecord.Strasse = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Strasse_Straße);
            torderelAccountRecord.Postfach = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Postfach);
            torderelAccountRecord.Postleitzahl = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Postleitzahl);
            torderelAccountRecord.Ort = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Ort);
            torderelAccountRecord.Land = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Land);
            torderelAccountRecord.VersandZusatz = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Versandzusatz);
            torderelAccountRecord.AdressZusatz = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Adresszusatz);
            torderelAccountRecord.AbweichendeAnrede = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbweichendeAnrede);
            torderelAccountRecord.AbwZustellBezeichnung1 = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbweichendeZustellbezeichnung_1);
            torderelAccountRecord.AbwZustellBezeichnung2 = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbweichendeZustellbezeichnung_2);
            torderelAccountRecord.KennzKorrespondenzAdresse = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KennzeichenAbweichendeKorrespondenzadresse);
            // An empty or absent validity start becomes TorderelConverter.StandardDate instead of
            // going through StringToDate.
            if (string.IsNullOrEmpty(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Adresse_gueltig_von)) == false)
            {
                torderelAccountRecord.AdresseGultigVon = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Adresse_gueltig_von), new[] { "ddMMyyyy", "dd.MM.yyyy" }, "AdresseGultigVon");
            }
            else
            {
                torderelAccountRecord.AdresseGultigVon = TorderelConverter.StandardDate;
            }

            // The validity end follows the same rule: an empty field becomes StandardDate, and
            // otherwise undotted or dotted dates are accepted.
            if (string.IsNullOrEmpty(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Adresse_gueltig_bis)) == false)
            {
                torderelAccountRecord.AdresseGultigBis = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Adresse_gueltig_bis), new[] { "ddMMyyyy", "dd.MM.yyyy" }, "AdresseGultigBis");
            }
            else
            {
                torderelAccountRecord.AdresseGultigBis = TorderelConverter.StandardDate;
            }

            torderelAccountRecord.Telefon = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Telefon);
            torderelAccountRecord.TelefonBemerkung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Bemerkung_Telefon);
            torderelAccountRecord.TelefonGL = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Telefon_GL);
            torderelAccountRecord.TelefonGLBemerkung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Bemerkung_GL);
            torderelAccountRecord.Email = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.EMail);
            torderelAccountRecord.EmailBemerkung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Bemerkung_eMail);
            torderelAccountRecord.Internet = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Internet);
            torderelAccountRecord.InternetBemerkung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Bemerkung_Internet);
            torderelAccountRecord.Fax = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Fax);
            torderelAccountRecord.FaxBemerkung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Bemerkung_Fax);
            torderelAccountRecord.Sonstige = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Sonstige);
            torderelAccountRecord.SonstigeBemerkung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Bemerkung_Sonstige);
            // The partner bank is stored as a number, unlike the text contact fields around it.
            torderelAccountRecord.PartnerBank = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Geschaeftspartnerbank);
            torderelAccountRecord.Briefanrede = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Briefanrede);
            torderelAccountRecord.Grussformel = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Grussformel);
            torderelAccountRecord.KundenNummer = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Kundennummer);
            torderelAccountRecord.SteuerNummer = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Steuernummer);
            torderelAccountRecord.Sprache = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.SprachID);
            torderelAccountRecord.AnsprechPartner = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Ansprechpartner);
            torderelAccountRecord.Vertreter = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Vertreter);
            torderelAccountRecord.Sachbearbeiter = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Sachbearbeiter);
            torderelAccountRecord.DiverseKonto = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.DiverseKonto);
            torderelAccountRecord.Ausgabeziel = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Ausgabeziel);
            // The currency control field passes -1 as its extra argument, where the other integer
            // fields here use the plain overload.
            torderelAccountRecord.WahrungsSteuerung = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.WaehrungssteuerungDebitor, -1);
            torderelAccountRecord.KreditLimitDebitor = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.KreditlimitDebitor);
            torderelAccountRecord.ZahlungsBedingung = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Zahlungsbedingung);
            torderelAccountRecord.Falligkeit = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Faelligkeit);
            torderelAccountRecord.SkontoProzent = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Skontoproz);
            torderelAccountRecord.KreditorenZiel1 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KreditorenZiel1);
            torderelAccountRecord.KreditorenSkonto1 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.KreditorenSkonto1);
            torderelAccountRecord.KreditorenZiel2 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KreditorenZiel2);
            torderelAccountRecord.KreditorenSkonto2 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.KreditorenSkonto2);
            torderelAccountRecord.KreditorenZiel3 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KreditorenZiel3);
            torderelAccountRecord.KreditorenZiel4 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KreditorenZiel4);
            torderelAccountRecord.KreditorenSkonto4 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.KreditorenSkonto4);
            torderelAccountRecord.KreditorenZiel5 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KreditorenZiel5);
            torderelAccountRecord.KreditorenSkonto5 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.KreditorenSkonto5);
            torderelAccountRecord.Mahnung = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Mahnung);
            torderelAccountRecord.Kontoauszug = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Kontoauszug);
            torderelAccountRecord.Mahntext1 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Mahntext_1);
            torderelAccountRecord.Mahntext2 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Mahntext_2);
            torderelAccountRecord.Mahntext3 = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Mahntext_3);
            torderelAccountRecord.KontoauszugsText = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Kontoauszugstext);
            torderelAccountRecord.MahnlimitBetrag = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahnlimit_Betrag);
            torderelAccountRecord.MahnlimitProzent = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahnlimit_Prozent);
            torderelAccountRecord.ZinsBerechnung = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Zinsberechnung);
            torderelAccountRecord.MahnZinssatz1 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahnzinssatz_1);
            torderelAccountRecord.MahnZinssatz2 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahnzinssatz_2);
            torderelAccountRecord.MahnZinssatz3 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahnzinssatz_3);
            torderelAccountRecord.Lastschrift = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Lastschrift);
            torderelAccountRecord.Verfahren = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Verfahren);
            torderelAccountRecord.MandantenBank = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.MandantenBank);
            torderelAccountRecord.ZahlungsTrager = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Zahlungsgrundlage);
            // Fifteen individual fields sit next to each other in the line, so the index steps by
            // one from Indivfeld_1 to Indivfeld_1 + 14.
            for (var i = 0; i < 15; i++)
            {
                // Each value is put into the staging property and then recorded by AddIndivFeld
                // before the next index is read.
                torderelAccountRecord.IndivFeld = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Indivfeld_1 + i);
                torderelAccountRecord.AddIndivFeld();
            }

            torderelAccountRecord.AbweichendeAnredeRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbweichendeAnredeRA);
            torderelAccountRecord.AdressArtRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AdressartRA);
            torderelAccountRecord.StrasseRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.StrasseRA);
            torderelAccountRecord.PostfachRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.PostfachRA);
            torderelAccountRecord.PostleitzahlRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.PostleitzahlRA);
            torderelAccountRecord.OrtRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.OrtRA);
            torderelAccountRecord.LandRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.LandRA);
            torderelAccountRecord.VersandZusatzRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.VersandzusatzRA);
            torderelAccountRecord.AdressZusatzRA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AdresszusatzRA);
            torderelAccountRecord.AbwZustellBezeichnung1RA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbweichendeZustellbezeichnung1RA);
            torderelAccountRecord.AbwZustellBezeichnung2RA = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbweichendeZustellbezeichnung2RA);
            // Unlike the main address dates, these dates are passed to StringToDate with no empty
            // check first, so an empty field is handled however StringToDate treats empty input.
            torderelAccountRecord.AdresseGultigVonRA = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.AdresseGueltigVonRA), new[] { "ddMMyyyy", "dd.MM.yyyy" }, "AdresseGultigVonRA");
            torderelAccountRecord.AdresseGultigBisRA = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.AdresseGueltigBisRA), new[] { "ddMMyyyy", "dd.MM.yyyy" }, "AdresseGultigBisRA");
            // Reads the first set of five bank blocks at the enum's own positions, with the offset
            // left at zero.
            ReadAccountBankInfo(torderelAccountRecord, words);
            // Reads a second set of five bank blocks 124 fields further along. Both sets are read
            // for every version, so each account line produces ten AddBank calls.
            ReadAccountBankInfo(torderelAccountRecord, words, offSetBankInfoV6);

            // Version 300 (buchhalter OP 2008 und buchhalter quality 2009 bzw. DATEVonline ECHT "OP" + "code quality" oder 2014 rechnungswesen)
            if (VersionNumber >= 300)
            {
                // Only version numbers of 300 or higher read the external system number, with no
                // format version check.
                torderelAccountRecord.NummerFremdsystem = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.NummerFremdsystem);
            }

            // Version 500 (buchhalter online (eingestellt) rechnungswesen online bzw. DATEVonline top, service, topEOY oder 2014 rechnungswesen online und rechnungswesen plus)
            if (VersionNumber >= 500)
            {
                // Version numbers of 500 or higher read insolvency handling, the mandate
                // references, the block dates and the fee fields.
                torderelAccountRecord.Insolvent = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Insolventbehandlung);
                // Ten SEPA mandate references lie in consecutive fields and are added one at a
                // time through the staging property.
                for (var i = 0; i < 10; i++)
                {
                    torderelAccountRecord.SepaMandatsreferenzField = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.SEPAMandatsreferenz_1 + i);
                    torderelAccountRecord.AddSepaMandatsreferenz();
                }

                torderelAccountRecord.VerknuepftesOposKonto = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Verknuepftes_OPOS_Konto);
                // The block dates accept only the undotted full-date format.
                torderelAccountRecord.MahnsperreBis = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Mahnsperre_bis), new[] { "ddMMyyyy" }, "MahnsperreBis");
                torderelAccountRecord.LastschriftsperreBis = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Lastschriftsperre_bis), new[] { "ddMMyyyy" }, "LastschriftsperreBis");
                torderelAccountRecord.ZahlungssperreBis = TorderelConverter.StringToDate(words.GetSafeValue((int)TorderelPersonalAccountRecordFields.Zahlungssperre_bis), new[] { "ddMMyyyy" }, "ZahlungssperreBis");
                torderelAccountRecord.Gebuehrenberechnung = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Gebuehrenberechnung);
                torderelAccountRecord.Mahngebuehr1 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahngebuehr1);
                torderelAccountRecord.Mahngebuehr2 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahngebuehr2);
                torderelAccountRecord.Mahngebuehr3 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Mahngebuehr3);
                torderelAccountRecord.Pauschalenberechnung = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Pauschalenberechnung);
                torderelAccountRecord.Verzugspauschale1 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Verzugspauschale1);
                torderelAccountRecord.Verzugspauschale2 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Verzugspauschale2);
                torderelAccountRecord.Verzugspauschale3 = TorderelConverter.SafeConvertToDouble(words, TorderelPersonalAccountRecordFields.Verzugspauschale3);
            }

            // The record is returned after both sets of bank blocks and any version-gated fields
            // have been added.
            return torderelAccountRecord;
        }

        /// <summary>
        /// Read BankAccount.
        /// </summary>
        /// <param name="accountRecord">The AccountRecord.</param>
        /// <param name="words">The Words.</param>
        /// <param name="offSetBankInfo">The offSetBankInfo.</param>
        private void ReadAccountBankInfo(TorderelPersonalAccountRecord accountRecord, List<String> words, int offSetBankInfo = 0)
        {
            // Five bank blocks of eleven fields each. Block i starts at 11 * i plus the offset, so
            // with offset 124 and i = 2 the bank code comes from Bankleitzahl_1 + 146.
            for (var i = 0; i < 5; i++)
            {
                // Every field of a block uses the same stride and offset. The block's fields must
                // keep their relative positions in the enum for this arithmetic to hold.
                accountRecord.Bankleitzahl = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.Bankleitzahl_1 + 11 * i + offSetBankInfo);
                accountRecord.BankBezeichnung = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Kontobezeichnung_1 + 11 * i + offSetBankInfo);
                // The bank account number goes through the Int64 conversion, while the bank code
                // and the other numeric fields use Int32.
                accountRecord.BankKontonummer = TorderelConverter.SafeConvertToInt64(words, TorderelPersonalAccountRecordFields.Bankkonto_1 + 11 * i + offSetBankInfo);
                accountRecord.LanderKennzeichen = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Laenderkennzeichen_1 + 11 * i + offSetBankInfo);
                accountRecord.Iban = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.Iban_Code_1 + 11 * i + offSetBankInfo);
                accountRecord.IbanKorrekt = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.IbanKorrekt_1 + 11 * i + offSetBankInfo);
                accountRecord.SwiftCode = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.SwiftCode_1 + 11 * i + offSetBankInfo);
                accountRecord.AbwKontoinhaber = TorderelConverter.SafeConvertToString(words, TorderelPersonalAccountRecordFields.AbwKontoinhaber_1 + 11 * i + offSetBankInfo);
                accountRecord.KennzHauptbankverb = TorderelConverter.SafeConvertToInt32(words, TorderelPersonalAccountRecordFields.KennzHauptbankverb_1 + 11 * i + offSetBankInfo);
                // The enum sum is cast to int because GetSafeValue takes a plain index. The dates
                // accept undotted or dotted forms.
                accountRecord.BankverbGultigVon = TorderelConverter.StringToDate(words.GetSafeValue((int)(TorderelPersonalAccountRecordFields.BankverbindungGultigVon_1 + 11 * i + offSetBankInfo)), new[] { "ddMMyyyy", "dd.MM.yyyy" }, "BankverbGultigVon");
                accountRecord.BankverbGultigBis = TorderelConverter.StringToDate(words.GetSafeValue((int)(TorderelPersonalAccountRecordFields.BankverbindungGultigBis_1 + 11 * i + offSetBankInfo)), new[] { "ddMMyyyy", "dd.MM.yyyy" }, "BankverbGultigBis");
                // AddBank runs once per block, even when every field in the block is empty, so
                // each call to this method records five entries.
                accountRecord.AddBank();
            }
        }

        /// <summary>
        /// Reads the Account records.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <returns>Account record.</returns>
        public override TorderelImpersonalAccountRecord ReadNextImpersonalAccount(string line)
        {
            // Builds an impersonal account record from just two fields. It uses no version or
            // format state from the header.
            TorderelImpersonalAccountRecord torderelAccountRecord;

            // Split the same way as the other record types, so the field positions come from
            // TorderelImpersonalAccountFields.
            var words = CsvParser.ParseLine(line);

            torderelAccountRecord = new TorderelImpersonalAccountRecord();
            // The account number is mandatory, and a missing value throws before the label is
            // read.
            torderelAccountRecord.Konto = TorderelConverter.SafeConvertToInt32(words, TorderelImpersonalAccountFields.Konto,  field =>
                                      {
                                          throw new ArgumentOutOfRangeException("_konto", words.GetSafeValue(0), "Konto field is not present. Import file is invalid, import will be canceled!");
                                      });
            // The label is optional text and is read for every version.
            torderelAccountRecord.KontenBeschriftung = TorderelConverter.SafeConvertToString(words, TorderelImpersonalAccountFields.Kontenbeschriftung);
            return torderelAccountRecord;
        }
    }
}
