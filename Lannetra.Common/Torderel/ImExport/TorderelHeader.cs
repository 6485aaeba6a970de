/*
 * Holds the header record of a Torderel booking file and enforces each field's limits in its
 * property setter, so bad values are refused or adjusted when assigned. Identifying fields such as
 * BeraterNummer, MandantenNummer, Password and DatenKategorie throw on bad input. Most descriptive
 * text fields instead turn null into an empty string and cut to a maximum length. BuchungsTyp and
 * Rechnungslegungszweck replace out-of-range numbers with 0. Validate only checks that
 * DatenKategorie, Versionsnummer and FormatVersion form a known combination. No setter reads
 * another field, so properties can be assigned in any order before Validate is called.
 */
using System;
using System.Linq;
using Lannetra.Common.Torderel.ImExport.Interop;
using Lannetra.Common.Torderel.ImExport.Utils;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// Torderel format for import and export buchungsdaten, based on format version: 
    /// 2010-09-15_V5.1 Beschreibung der Import- und Exportstrukturen.pdf, 07.02.2013 - TORDEREL Format (v9.30).pdf
    /// 2011 and upper: Beschreibung der Schnittstelle „Buchungsstapel“
    /// </summary>
    public class TorderelHeader
        : ITorderelHeader
    {
        #region private variables

        /// <summary>
        /// Unset text fields start empty and unset dates start at TorderelConverter.StandardDate,
        /// which ConvertToTorderelValue writes as an empty field.
        /// </summary>
        private string _torderelFormatLabel = string.Empty;
        /// <summary>
        /// The numeric fields start at 0, which is below the minimum of 1 that the BeraterNummer,
        /// MandantenNummer and PrimanotaSeite setters enforce, so a header whose setters were never
        /// called still carries 0 there.
        /// </summary>
        private int _beraternummer = 0;
        private int _mandantennummer = 0;
        private int _abrechnungsnummer = 0;
        private DateTime _datumVon = TorderelConverter.StandardDate;
        private DateTime _datumBis = TorderelConverter.StandardDate;
        private int _primanotaSeite = 0;
        private string _passwort = string.Empty;
        private string _beratername = string.Empty;
        private string _datentragerNummer = string.Empty;
        private int _versionsNummer = 0;
        private int _datenkategorie = 0;
        private int _formatversion = 0;
        private DateTime _wjBeginn = TorderelConverter.StandardDate;
        /// <summary>
        /// Starts at 4, the lowest length the SachkontenLange setter accepts.
        /// </summary>
        private int _sachkontenlange = 4;
        private string _bezeichnung = string.Empty;
        private string _diktatkurzel = string.Empty;
        private DateTime _erzeugtAm = TorderelConverter.StandardDate;
        private string _importiert = string.Empty;
        private string _herkunft = string.Empty;
        private string _exportiertVon = string.Empty;
        private string _importiertVon = string.Empty;
        /// <summary>
        /// Starts at 1; the BuchungsTyp setter maps anything outside 0..9 to 0 rather than
        /// throwing.
        /// </summary>
        private int _buchungstyp = 1;
        private int _rechnungslegungszweck = 0;
        private string _wkz = string.Empty;
        private int _festschreibung = 0;
        private string _derivatskennzeichen = string.Empty;
        private string _skr = string.Empty;
        private string _branchenloesungId = string.Empty;
        private string _anwendungsinformation = string.Empty;
        #endregion

        /// <summary>
        /// A public field rather than a property, so it can be changed without any check; it
        /// defaults to TorderelFormat.Ascii.
        /// </summary>
        public TorderelFormat FormatType = TorderelFormat.Ascii;

        /// <summary>
        /// Sets the values a new header starts with: label "EXTF", the creation time read at
        /// construction, and Herkunft "BH"; every other field keeps its initializer default.
        /// </summary>
        public TorderelHeader()
        {
            _torderelFormatLabel = "EXTF";
            // Local time from DateTime.Now, not UTC, taken once when the object is built.
            _erzeugtAm = DateTime.Now;
            _herkunft = "BH";
        }

        #region Properties

        /// <summary>
        /// Kept as text of 1 to 3 characters; unlike the truncating string setters further down,
        /// too long a value throws instead of being cut.
        /// </summary>
        public string DatentragerNummer
        {
            get { return _datentragerNummer; }
            set
            {
                if (value == null)
                {
                    // The parameter name reported is the backing field's name, not the property's,
                    // as in every throwing setter of this class; empty input also throws
                    // ArgumentNullException, not ArgumentException.
                    throw new ArgumentNullException(
                        nameof(_datentragerNummer), "DatenträgerNummer can't be null!");
                }

                if (value.Length == 0)
                {
                    throw new ArgumentNullException(
                        nameof(_datentragerNummer), "DatenträgerNummer can't be empty!");
                }

                // Example: "12" is stored, while "1234" throws ArgumentOutOfRangeException.
                if (value.Length > 3)
                {
                    throw new ArgumentOutOfRangeException(
                        nameof(_datentragerNummer), value, "Datenträger-Nummer value is out of range. Should have a maximum of 3 characters!");
                }

                _datentragerNummer = value;
            }
        }

        /// <summary>
        /// Beraternummer (Data supplier number, the date for exchanging the file)
        /// </summary>
        public int BeraterNummer
        {
            get { return _beraternummer; }

            set
            {
                // The accepted range is 1 to 9999999, at most seven digits; 10000000 is the first
                // value rejected here.
                if (value >= 10000000)
                    throw new ArgumentOutOfRangeException(
                        nameof(_beraternummer), value,
                        "Beraternummer value is out of range. Should have a maximum of 7 digits!");

                // Zero and negatives are rejected, so once a valid number is set the starting 0
                // cannot be restored through this property.
                if (value < 1)
                    throw new ArgumentOutOfRangeException(
                        nameof(_beraternummer), value,
                        "Beraternummer value is out of range. Should have a value greater than 0!");

                _beraternummer = value;
            }
        }

        /// <summary>
        /// Beratername
        /// </summary>
        public string BeraterName
        {
            get { return _beratername; }

            set
            {
                // Null or empty throws ArgumentNullException; the limit is 9 characters, so
                // "123456789" passes and a tenth character throws.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException(
                        nameof(_beratername), "Beratername value can't be empty!");
                }

                if (value.Length > 9)
                {
                    throw new ArgumentOutOfRangeException(
                        nameof(_beratername), value,
                        "Beratername value is out of range. Should have a maximum of 9 characters!");
                }

                _beratername = value;
            }
        }

        /// <summary>
        /// Mandantennummer (client number)
        /// </summary>
        public int MandantenNummer
        {
            get { return _mandantennummer; }

            set
            {
                // The accepted range is 1 to 99999 (five digits); 100000 and above, and anything
                // below 1, throw.
                if (value >= 100000)
                    throw new ArgumentOutOfRangeException(
                        nameof(_mandantennummer), value,
                        "Mandantennummer value is out of range. Should have a maximum of 5 digits!");

                if (value < 1)
                    throw new ArgumentOutOfRangeException(
                        nameof(_mandantennummer), value,
                        "Mandantennummer value is out of range. Should have a value greater than 0!");

                _mandantennummer = value;
            }
        }

        /// <summary>
        /// Optional field. Wirtschaftsjahr
        /// </summary>
        public int AbrechnungsNummer
        {
            get { return _abrechnungsnummer; }
            // No range check: any int, including 0 and negatives, is stored.
            set { _abrechnungsnummer = value; }
        }

        /// <summary>
        /// Datum von (beginn)
        /// </summary>
        public DateTime DatumVon
        {
            get { return _datumVon; }
            // DatumVon and DatumBis are not compared with each other, so a start later than the
            // end is stored as given.
            set { _datumVon = value; }
        }

        /// <summary>
        /// Datum bis (ende)
        /// </summary>
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { _datumBis = value; }
        }

        /// <summary>
        /// Optional field. Gets or sets the PrimanotaSeite value.
        /// </summary>
        public int PrimanotaSeite
        {
            get { return _primanotaSeite; }

            set
            {
                // The accepted range is 1 to 999; the field starts at 0 and keeps it until a valid
                // value is set.
                if (value > 999)
                    throw new ArgumentOutOfRangeException(
                        nameof(_primanotaSeite), value,
                        "PrimanotaSeite value is out of range. Should have a maximum of 3 digits!");

                if (value < 1)
                    throw new ArgumentOutOfRangeException(
                        nameof(_primanotaSeite), value,
                        "PrimanotaSeite value is out of range. Should have a value greater than 0!");

                _primanotaSeite = value;
            }
        }

        /// <summary>
        /// Passwort
        /// </summary>
        public string Password
        {
            get { return _passwort; }

            set
            {
                // Null or empty throws; at most 4 characters are allowed, and longer values throw
                // rather than being cut.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException(
                        nameof(_passwort), "Passwort can't be empty!");
                }

                if (value.Length > 4)
                {
                    throw new ArgumentOutOfRangeException(
                        nameof(_passwort), value,
                        "Passwort value is out of range. Should have a maximum of 4 characters!");
                }

                _passwort = value;
            }
        }

        /// <summary>
        /// Datenformat (Torderel Format label)
        /// </summary>
        public string TorderelFormatLabel
        {
            get { return _torderelFormatLabel; }

            set
            {
                // Unlike the throwing setters, null or empty clears the label, and longer input is
                // cut to its first 4 characters: "ABCDEF" becomes "ABCD".
                if (string.IsNullOrEmpty(value))
                {
                    _torderelFormatLabel = string.Empty;
                    return;
                }
                _torderelFormatLabel = value.Length > 4 ? value.Substring(0, 4) : value;
            }
        }

        /// <summary>
        /// Versionsnummer
        /// </summary>
        public int Versionsnummer
        {
            get { return _versionsNummer; }

            set
            {
                // Accepts 0 to 530, but Validate only passes 141, 200, 300, 500, 510, 520 and 530,
                // so other values in range are stored yet fail validation.
                if (value > 530)
                    throw new ArgumentOutOfRangeException(
                        nameof(_versionsNummer), value,
                        "Versionsummer value is out of range. Should be maximum 530!");

                if (value < 0)
                    throw new ArgumentOutOfRangeException(
                        nameof(_versionsNummer), value,
                        "Versionsummer value is out of range. Should have a value greater or equal to 0!");

                _versionsNummer = value;
            }
        }

        /// <summary>
        /// Datenkategorie (Data Category)
        /// </summary>
        public int DatenKategorie
        {
            get { return _datenkategorie; }

            set
            {
                // Finds the HeaderDatenKategorie member whose integer value equals value; when no
                // member matches, FirstOrDefault yields default(HeaderDatenKategorie), the enum's
                // zero value.
                var datenKategorie =
                    Enum.GetValues(typeof(HeaderDatenKategorie)).Cast<HeaderDatenKategorie>().
                        FirstOrDefault(e => (int) e == value);
                // Values that resolve to None are rejected here, and the message lists the
                // accepted categories.
                if (datenKategorie == HeaderDatenKategorie.None)
                    throw new ArgumentOutOfRangeException(
                        nameof(_datenkategorie), value,
                        "Datenkategorie value is out of range. Should be 16/20/21/44/46/47/48/62/63/65/67!");

                // A matching member can still be refused by its IsValid() extension; the message
                // then names it through GetDescription().
                if (!datenKategorie.IsValid())
                    throw new ArgumentOutOfRangeException(
                        nameof(_datenkategorie), value,
                        "Datenkategorie type \"" + datenKategorie.GetDescription() + "\" is not available!");

                // The raw int is stored, not the enum member; Validate compares that int against
                // 16, 20 and 21.
                _datenkategorie = value;
            }
        }

        /// <summary>
        /// Formatversion (exchange format)
        /// </summary>
        public int FormatVersion
        {
            get { return _formatversion; }

            set
            {
                // Accepts 1 to 8; which of these Validate accepts depends on DatenKategorie and
                // Versionsnummer.
                if (value < 1 || value > 8)
                    throw new ArgumentOutOfRangeException(
                        nameof(_formatversion), value,
                        "Formatvesion value is out of range. Should be 1, 2, 3, 4, 5, 6, 7 or 8!");

                _formatversion = value;
            }
        }

        /// <summary>
        /// Importiert (just for ASCII format)
        /// </summary>
        public string Importiert
        {
            get { return _importiert; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _importiert = string.Empty;
                    return;
                }

                // Cut silently to 17 characters; null or empty becomes an empty string.
                _importiert = value.Length > 17 ? value.Substring(0, 17) : value;
            }
        }

        /// <summary>
        /// Herkunft
        /// </summary>
        public string Herkunft
        {
            get { return _herkunft; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _herkunft = string.Empty;
                    return;
                }
                // Cut to 2 characters; the constructor sets "BH", and assigning null or empty
                // clears it.
                _herkunft = value.Length > 2 ? value.Substring(0, 2) : value;
            }
        }

        /// <summary>
        /// ExportiertVon
        /// </summary>
        public string ExportiertVon
        {
            get { return _exportiertVon; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _exportiertVon = string.Empty;
                    return;
                }
                // Cut to 25 characters, the same limit ImportiertVon uses.
                _exportiertVon = value.Length > 25 ? value.Substring(0, 25) : value;
            }
        }

        /// <summary>
        /// ImportiertVon
        /// </summary>
        public string ImportiertVon
        {
            get { return _importiertVon; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _importiertVon = string.Empty;
                    return;
                }

                _importiertVon = value.Length > 25 ? value.Substring(0, 25) : value;
            }
        }

        /// <summary>
        /// Erzeugt am (create date)
        /// </summary>
        public DateTime ErzeugtAm
        {
            get { return _erzeugtAm; }

            set { _erzeugtAm = value; }
        }

        /// <summary>
        /// WJ Beginn
        /// </summary>
        public DateTime WJBeginn
        {
            get { return _wjBeginn; }

            set { _wjBeginn = value; }
        }

        /// <summary>
        /// Optional field. Used with Datenkategorie. Sachkontenlänge.
        /// </summary>
        public int SachkontenLange
        {
            get { return _sachkontenlange; }

            set
            {
                // Accepts 4 to 8 and throws otherwise; the default 4 is the lowest allowed value.
                if (value < 4 || value > 8)
                    throw new ArgumentOutOfRangeException(
                        nameof(_sachkontenlange), value,
                        "Sachkontenlange value is out of range. Should be between 4 and 8!");

                _sachkontenlange = value;
            }
        }

        /// <summary>
        /// Optional field. Used with Datenkategorie. Bezeichnung.
        /// </summary>
        public string Bezeichnung
        {
            get { return _bezeichnung; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _bezeichnung = string.Empty;
                    return;
                }
                // Cut to 30 characters; null or empty becomes an empty string.
                _bezeichnung = value.Length > 30 ? value.Substring(0, 30) : value;
            }
        }

        /// <summary>
        /// Optional field. Used with Datenkategorie. Diktatkurzel.
        /// </summary>
        public string DiktatKurzel
        {
            get { return _diktatkurzel; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _diktatkurzel = string.Empty;
                    return;
                }
                // Cut to 2 characters.
                _diktatkurzel = value.Length > 2 ? value.Substring(0, 2) : value;
            }
        }
        /// <summary>
        /// Optional field. Used with Datenkategorie. Buchungstyp property.
        /// 1-Finanzbuchhaltung; 2-Jahresergebnisrechnung
        /// </summary>
        public int BuchungsTyp
        {
            get { return _buchungstyp; }

            set
            {
                // Out-of-range input is replaced, not rejected: -1 or 10 store 0, while 0 to 9 are
                // kept as given.
                _buchungstyp = value < 0 || value > 9 ? 0 : value;
            }
        }

        /// <summary>
        /// Optional field. Rechnungslegungszweck.
        /// 00 = HB, 02 = EB, 11 = EÜR, 03 = fiktive Buchungen zur verprobung der Salden gegenüber stpfl Bilanzierern, 31 = UStVA
        /// </summary>
        public int Rechnungslegungszweck
        {
            get { return _rechnungslegungszweck; }

            set
            {
                // The same replacement rule over 0 to 99: 31 is kept, while 100 or -5 become 0.
                _rechnungslegungszweck = value < 0 || value > 99 ? 0 : value;
            }
        }

        /// <summary>
        /// Optional field. Währungskennzeichen
        /// </summary>
        public string WKZ
        {
            get { return _wkz; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _wkz = string.Empty;
                    return;
                }

                // Cut to 3 characters, so "ABCD" becomes "ABC".
                _wkz = value.Length > 3 ? value.Substring(0, 3) : value;
            }
        }

        /// <summary>
        /// Optional field. Festschreibung
        /// </summary>
        public int Festschreibung
        {
            get { return _festschreibung; }

            set
            {

                // Only 0 and 1 pass; anything else throws instead of being mapped to 0 as
                // BuchungsTyp does.
                if (value < 0 || value > 1)
                    throw new ArgumentOutOfRangeException(
                        nameof(_festschreibung), value,
                        "Festschreibung value is out of range. Should be 0 or 1!");
                _festschreibung = value;
            }
        }

        /// <summary>
        /// Optional field. Used for format version 7. Derivatskennzeichen.
        /// </summary>
        public string Derivatskennzeichen
        {
            get { return _derivatskennzeichen; }

            set
            {
                // Null becomes an empty string, and no length limit applies, unlike
                // Anwendungsinformation.
                _derivatskennzeichen = string.IsNullOrEmpty(value) ? string.Empty : value;
            }
        }

        /// <summary>
        /// Optional field. Used for format version 7. SKR.
        /// </summary>
        public string SKR
        {
            get { return _skr; }

            set
            {
                // Same null-to-empty rule with no length limit.
                _skr = string.IsNullOrEmpty(value) ? string.Empty : value;
            }
        }

        /// <summary>
        /// Optional field. Used for format version 7. BranchenloesungID.
        /// </summary>
        public string BranchenloesungId
        {
            get { return _branchenloesungId; }

            set
            {
                // Same null-to-empty rule with no length limit.
                _branchenloesungId = string.IsNullOrEmpty(value) ? string.Empty : value;
            }
        }

        /// <summary>
        /// Optional field. Used for format version 7. Anwendungsinformation.
        /// </summary>
        public string Anwendungsinformation
        {
            get { return _anwendungsinformation; }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _anwendungsinformation = string.Empty;
                    return;
                }

                // Cut to 16 characters.
                _anwendungsinformation = value.Length > 16 ? value.Substring(0, 16) : value;
            }
        }

        #endregion

        /// <summary>
        /// Validate the header.
        /// </summary>
        public bool Validate()
        {
            // Only the combination of category, Versionsnummer and FormatVersion is checked;
            // required fields left at 0 or empty still pass. The account labels (20), which the
            // writer and reader handle, have no version table; any category other than 20, 21 or
            // 16, including the initial 0, fails before the version table is consulted.
            if (DatenKategorie == 20)
                return true;
            // From here on only categories 21 and 16 remain; each case below lists the
            // FormatVersion values each of them allows.
            if(DatenKategorie != 21 && DatenKategorie != 16)
                return false;

            var result = false;
            // A Versionsnummer with no case, for example 400, leaves result false.
            switch (Versionsnummer)
            {
                case 141:
                    // Version 141 allows only FormatVersion 1, for both categories.
                    result = new[] { 1 }.Contains(FormatVersion);
                    break;
                
                case 200:
                    // Example: category 21, version 200 and FormatVersion 2 give true, while
                    // category 16 with FormatVersion 2 gives false.
                    result = (DatenKategorie == 21 && new[] { 1, 2 }.Contains(FormatVersion)) ||
                             (DatenKategorie == 16 && new[] { 1 }.Contains(FormatVersion));
                    break;

                case 300:
                    // Category 21 allows FormatVersion 1 to 5 and category 16 allows 1 to 3.
                    result = (DatenKategorie == 21 && new[] { 1, 2, 3, 4, 5 }.Contains(FormatVersion)) ||
                             (DatenKategorie == 16 && new[] { 1, 2, 3 }.Contains(FormatVersion));
                    break;

                case 500:
                    // Compared with version 300, category 21 gains 6 and 7 and category 16 gains
                    // 4.
                    result = (DatenKategorie == 21 && new[] { 1, 2, 3, 4, 5, 6, 7 }.Contains(FormatVersion)) ||
                             (DatenKategorie == 16 && new[] { 1, 2, 3, 4 }.Contains(FormatVersion));
                    break;

                case 510:
                    // Example: category 21 with FormatVersion 8 gives true; category 16 with
                    // FormatVersion 8 gives false, because its list stops at 5.
                    result = (DatenKategorie == 21 && new[] { 1, 2, 3, 4, 5, 6, 7, 8 }.Contains(FormatVersion)) ||
                             (DatenKategorie == 16 && new[] { 1, 2, 3, 4, 5 }.Contains(FormatVersion));
                    break;

                case 520:
                    // Same table as version 510.
                    result = (DatenKategorie == 21 && new[] { 1, 2, 3, 4, 5, 6, 7, 8 }.Contains(FormatVersion)) ||
                             (DatenKategorie == 16 && new[] { 1, 2, 3, 4, 5 }.Contains(FormatVersion));
                    break;

                case 530:
                    // Same table as version 510.
                    result = (DatenKategorie == 21 && new[] { 1, 2, 3, 4, 5, 6, 7, 8 }.Contains(FormatVersion)) ||
                             (DatenKategorie == 16 && new[] { 1, 2, 3, 4, 5 }.Contains(FormatVersion));
                    break;
            }

            return result;
        }
    }
}
