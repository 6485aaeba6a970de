/*
 * Exposes one booking record to COM clients as a flat set of properties and a few parameterless
 * methods, all of which read, write or call into the single wrapped record. The parameterless
 * constructor starts from an empty record that a client fills field by field. The other
 * constructor wraps a record that TorderelImportCom.GetBooking has taken from its cached booking
 * list. Every getter reads the record at call time and every setter writes the incoming value
 * straight through, so the wrapper adds no caching, conversion or validation.
 */
using System;
using System.Runtime.InteropServices;
using Lannetra.Common.Torderel.ImExport.Interop.Interfaces;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
    /// <summary>
    /// COM-visible wrapper that forwards every property to one TorderelBookingRecord and holds no
    /// state of its own. Setters pass values through unchanged, so any range or format checks
    /// belong to the wrapped record. The Guid and ProgId are what registered COM clients bind to,
    /// so changing either breaks callers until they are re-registered.
    /// </summary>
    [ComVisible(true)]
    [Guid("416E6E4D-5110-4781-AF61-57EC5FCAF9B4")]
    [ProgId("LannetraTorderel.TorderelBookingRecord")]
    public class TorderelBookingRecordCom : ITorderelBookingRecord
    {
        /// <summary>
        /// Every member reads or writes this record, so it has to be set before any property is
        /// used.
        /// </summary>
        private TorderelBookingRecord _bookingRecord;

        /// <summary>
        /// COM activation through the ProgId calls this constructor, so it must stay public and
        /// parameterless. It starts from a new, empty record for building an export.
        /// </summary>
        public TorderelBookingRecordCom()
        {
            // A record made here comes from no import, so it is not part of any TorderelImportCom
            // booking list and IsFestschreibung there never sees it.
            _bookingRecord = new TorderelBookingRecord();
        }
        /// <summary>
        /// TorderelImportCom.GetBooking uses this to hand an imported record to COM callers.
        /// </summary>
        public TorderelBookingRecordCom(TorderelBookingRecord bookingRecord)
        {
            // The argument is stored as given, with no null check. Each member dereferences this
            // field, so a null here makes every later property or method call throw
            // NullReferenceException. GetBooking skips null list entries before calling this, so
            // the wrappers it returns always hold a record.
            _bookingRecord = bookingRecord;
        }

        /// <summary>
        /// An int property crosses COM as a 32-bit Long.
        /// </summary>
        public int BuchungsSchlussel
        {
            // Getters read from the record on each call rather than from a copy kept in the
            // wrapper. Two reads return different values if the record changed between them.
            get { return _bookingRecord.BuchungsSchlussel; }
            set
            {
                // Any 32-bit value, including zero and negatives, is written through. Whatever
                // range this key has is left to the record.
                _bookingRecord.BuchungsSchlussel = value;
            }
        }

        public int Gegenkonto
        {
            get { return _bookingRecord.Gegenkonto; }
            set
            {
                _bookingRecord.Gegenkonto = value;
            }
        }

        /// <summary>
        /// A string property crosses COM as a BSTR. The value is neither trimmed nor length-checked
        /// in this wrapper before it reaches the record.
        /// </summary>
        public string Belegfeld1
        {
            get { return _bookingRecord.Belegfeld1; }
            set
            {
                _bookingRecord.Belegfeld1 = value;
            }
        }

        public string Belegfeld2
        {
            get { return _bookingRecord.Belegfeld2; }
            set
            {
                _bookingRecord.Belegfeld2 = value;
            }
        }

        /// <summary>
        /// A DateTime property crosses COM as the Automation DATE type, which carries no time zone.
        /// </summary>
        public DateTime BelegDatum
        {
            get { return _bookingRecord.BelegDatum; }
            set
            {
                // A value set from COM arrives with no time zone information and is stored exactly
                // as received, without any conversion to or from local time in the wrapper.
                _bookingRecord.BelegDatum = value;
            }
        }

        public int KontoNummer
        {
            get { return _bookingRecord.KontoNummer; }
            set
            {
                _bookingRecord.KontoNummer = value;
            }
        }

        public string Kost1Text
        {
            get { return _bookingRecord.Kost1Text; }
            set
            {
                _bookingRecord.Kost1Text = value;
            }
        }

        public string Kost2Text
        {
            get { return _bookingRecord.Kost2Text; }
            set
            {
                _bookingRecord.Kost2Text = value;
            }
        }

        /// <summary>
        /// A double property crosses COM as an Automation Double.
        /// </summary>
        public double KostMenge
        {
            get { return _bookingRecord.KostMenge; }
            set
            {
                // An Automation Double can carry NaN or an infinity, and this setter rejects
                // neither. Such values reach the record unchanged.
                _bookingRecord.KostMenge = value;
            }
        }

        public double Skonto
        {
            get { return _bookingRecord.Skonto; }
            set
            {
                _bookingRecord.Skonto = value;
            }
        }

        public string BuchungsText
        {
            get { return _bookingRecord.BuchungsText; }
            set
            {
                _bookingRecord.BuchungsText = value;
            }
        }

        public string EULand
        {
            get { return _bookingRecord.EULand; }
            set
            {
                _bookingRecord.EULand = value;
            }
        }

        public double EUSteuersatz
        {
            get { return _bookingRecord.EUSteuersatz; }
            set
            {
                _bookingRecord.EUSteuersatz = value;
            }
        }

        public string WKZUmsatz
        {
            get { return _bookingRecord.WKZUmsatz; }
            set
            {
                _bookingRecord.WKZUmsatz = value;
            }
        }

        public string WKZBasiswahrung
        {
            get { return _bookingRecord.WKZBasiswahrung; }
            set
            {
                _bookingRecord.WKZBasiswahrung = value;
            }
        }

        public double Waehrungskurs
        {
            get { return _bookingRecord.Waehrungskurs; }
            set
            {
                _bookingRecord.Waehrungskurs = value;
            }
        }

        public double Umsatz
        {
            get { return _bookingRecord.Umsatz; }
            set
            {
                _bookingRecord.Umsatz = value;
            }
        }

        public string Kennzeichen
        {
            get { return _bookingRecord.Kennzeichen; }
            set
            {
                _bookingRecord.Kennzeichen = value;
            }
        }

        public double BasisUmsatz
        {
            get { return _bookingRecord.BasisUmsatz; }
            set
            {
                _bookingRecord.BasisUmsatz = value;
            }
        }

        public int PostenSperre
        {
            get { return _bookingRecord.PostenSperre; }
            set
            {
                // Flag-like int properties such as this one accept any value here. Whether only
                // certain codes are meaningful is up to the record and whatever later reads it.
                _bookingRecord.PostenSperre = value;
            }
        }

        public string AdressNummer
        {
            get { return _bookingRecord.AdressNummer;}
            set
            {
                _bookingRecord.AdressNummer = value;
            }
        }

        public int PartnerBank
        {
            get { return _bookingRecord.PartnerBank; }
            set
            {
                _bookingRecord.PartnerBank = value;
            }
        }

        public int Sachverhalt
        {
            get { return _bookingRecord.Sachverhalt; }
            set
            {
                _bookingRecord.Sachverhalt = value;
            }
        }

        public int Zinssperre
        {
            get { return _bookingRecord.Zinssperre; }
            set
            {
                _bookingRecord.Zinssperre = value;
            }
        }

        public string BelegLink
        {
            get { return _bookingRecord.BelegLink; }
            set
            {
                _bookingRecord.BelegLink = value;
            }
        }

        public string BeleginfoArt
        {
            get { return _bookingRecord.BeleginfoArt; }
            set
            {
                _bookingRecord.BeleginfoArt = value;
            }
        }

        public string BeleginfoInhalt
        {
            get { return _bookingRecord.BeleginfoInhalt; }
            set
            {
                _bookingRecord.BeleginfoInhalt = value;
            }
        }

        public string VersteuerungsArt
        {
            get { return _bookingRecord.VersteuerungsArt; }
            set
            {
                _bookingRecord.VersteuerungsArt = value;
            }
        }

        public int SachverhaltLL
        {
            get { return _bookingRecord.SachverhaltLL; }
            set
            {
                _bookingRecord.SachverhaltLL = value;
            }
        }

        public int FunktionsErganzungLL
        {
            get { return _bookingRecord.FunktionsErganzungLL; }
            set
            {
                _bookingRecord.FunktionsErganzungLL = value;
            }
        }

        public int HauptFunktionsTypBU49
        {
            get { return _bookingRecord.HauptFunktionsTypBU49; }
            set
            {
                _bookingRecord.HauptFunktionsTypBU49 = value;
            }
        }

        public int FunktionsErganzungBU49
        {
            get { return _bookingRecord.FunktionsErganzungBU49; }
            set
            {
                _bookingRecord.FunktionsErganzungBU49 = value;
            }
        }

        public int HauptFunktionsNummerBU49
        {
            get { return _bookingRecord.HauptFunktionsNummerBU49; }
            set
            {
                _bookingRecord.HauptFunktionsNummerBU49 = value;
            }
        }

        public string ZusatzinfoArt
        {
            get { return _bookingRecord.ZusatzinfoArt; }
            set
            {
                _bookingRecord.ZusatzinfoArt = value;
            }
        }

        public string ZusatzinfoInhalt
        {
            get { return _bookingRecord.ZusatzinfoInhalt; }
            set
            {
                _bookingRecord.ZusatzinfoInhalt = value;
            }
        }

        public double Gewicht
        {
            get { return _bookingRecord.Gewicht; }
            set
            {
                _bookingRecord.Gewicht = value;
            }
        }

        public int Stuck
        {
            get { return _bookingRecord.Stuck; }
            set
            {
                _bookingRecord.Stuck = value;
            }
        }

        public int Zahlweise
        {
            get { return _bookingRecord.Zahlweise; }
            set
            {
                _bookingRecord.Zahlweise = value;
            }
        }

        public string Forderungsart
        {
            get { return _bookingRecord.Forderungsart; }
            set
            {
                _bookingRecord.Forderungsart = value;
            }
        }

        /// <summary>
        /// The year is a plain int with no bounds applied in the wrapper, so 0 or a two-digit value
        /// is stored as is.
        /// </summary>
        public int Veranlagungsjahr
        {
            get { return _bookingRecord.Veranlagungsjahr; }
            set
            {
                _bookingRecord.Veranlagungsjahr = value;
            }
        }

        public DateTime ZugeordneteFaelligkeit
        {
            get { return _bookingRecord.ZugeordneteFaelligkeit; }
            set
            {
                // Like the other DateTime properties, this value is passed through unchanged in
                // both directions.
                _bookingRecord.ZugeordneteFaelligkeit = value;
            }
        }

        public int Skontotyp
        {
            get { return _bookingRecord.Skontotyp; }
            set
            {
                _bookingRecord.Skontotyp = value;
            }
        }

        public string Auftragsnummer
        {
            get { return _bookingRecord.Auftragsnummer; }
            set
            {
                _bookingRecord.Auftragsnummer = value;
            }
        }

        public string Buchungstyp
        {
            get { return _bookingRecord.Buchungstyp; }
            set
            {
                _bookingRecord.Buchungstyp = value;
            }
        }

        public int UStSchluesselAnzahlungen
        {
            get { return _bookingRecord.UStSchluesselAnzahlungen; }
            set
            {
                _bookingRecord.UStSchluesselAnzahlungen = value;
            }
        }

        public string EUMitgliedstaatAnzahlungen
        {
            get { return _bookingRecord.EUMitgliedstaatAnzahlungen; }
            set
            {
                _bookingRecord.EUMitgliedstaatAnzahlungen = value;
            }
        }

        public int SachverhaltLLAnzahlungen
        {
            get { return _bookingRecord.SachverhaltLLAnzahlungen; }
            set
            {
                _bookingRecord.SachverhaltLLAnzahlungen = value;
            }
        }

        public double EUSteuersatzAnzahlungen
        {
            get { return _bookingRecord.EUSteuersatzAnzahlungen; }
            set
            {
                _bookingRecord.EUSteuersatzAnzahlungen = value;
            }
        }

        public int ErloeskontoAnzahlungen
        {
            get { return _bookingRecord.ErloeskontoAnzahlungen; }
            set
            {
                _bookingRecord.ErloeskontoAnzahlungen = value;
            }
        }

        public string HerkunftKz
        {
            get { return _bookingRecord.HerkunftKz; }
            set
            {
                _bookingRecord.HerkunftKz = value;
            }
        }

        public string BuchungsGUID
        {
            get { return _bookingRecord.BuchungsGUID; }
            set
            {
                // The GUID is held as a string, so the wrapper neither parses it nor checks its
                // format. An empty or malformed value passes through.
                _bookingRecord.BuchungsGUID = value;
            }
        }

        public DateTime KOSTDatum
        {
            get { return _bookingRecord.KOSTDatum; }
            set
            {
                // The setter stores whatever date the COM caller supplies, with no check against
                // the booking's other dates such as BelegDatum.
                _bookingRecord.KOSTDatum = value;
            }
        }

        public string Mandatsreferenz
        {
            get { return _bookingRecord.Mandatsreferenz; }
            set
            {
                _bookingRecord.Mandatsreferenz = value;
            }
        }

        public int Beteiligtennummer
        {
            get { return _bookingRecord.Beteiligtennummer; }
            set
            {
                _bookingRecord.Beteiligtennummer = value;
            }
        }

        public string BezeichnungSoBilSachverhalt
        {
            get { return _bookingRecord.BezeichnungSoBilSachverhalt; }
            set
            {
                _bookingRecord.BezeichnungSoBilSachverhalt = value;
            }
        }

        public DateTime DatumZuordSteuerperiode
        {
            get { return _bookingRecord.DatumZuordSteuerperiode; }
            set
            {
                _bookingRecord.DatumZuordSteuerperiode = value;
            }
        }

        /// <summary>
        /// TorderelImportCom.IsFestschreibung treats the value 1 as a locked booking. A single such
        /// booking makes the whole import report as locked.
        /// </summary>
        public int Festschreibung
        {
            // IsFestschreibung checks the header's own value first, and only looks at bookings
            // when the header is not 1. For example, header 0 with bookings valued 0, then a null
            // entry, then 1 gives true at the third booking. Header 0 with bookings 0 and 2 gives
            // false, because only the exact value 1 counts as locked.
            get { return _bookingRecord.Festschreibung; }
            set
            {
                // The new value is stored on the record as given. No check limits it to 0 or 1, so
                // a value like 2 is kept but is not read as locked.
                _bookingRecord.Festschreibung = value;
            }
        }

        public string Gesellschaftername
        {
            get { return _bookingRecord.Gesellschaftername; }
            set
            {
                _bookingRecord.Gesellschaftername = value;
            }
        }

        public string Identifikationsnummer
        {
            get { return _bookingRecord.Identifikationsnummer; }
            set
            {
                _bookingRecord.Identifikationsnummer = value;
            }
        }

        public int KennzeichenSoBilBuchung
        {
            get { return _bookingRecord.KennzeichenSoBilBuchung; }
            set
            {
                // Stored as a plain int like the other marker fields, with no mapping to named
                // codes in the wrapper.
                _bookingRecord.KennzeichenSoBilBuchung = value;
            }
        }

        public DateTime Leistungsdatum
        {
            get { return _bookingRecord.Leistungsdatum; }
            set
            {
                _bookingRecord.Leistungsdatum = value;
            }
        }

        public DateTime PostensperreBis
        {
            get { return _bookingRecord.PostensperreBis; }
            set
            {
                // This date is kept separately from the int PostenSperre property. The wrapper
                // does not link or check the two against each other.
                _bookingRecord.PostensperreBis = value;
            }
        }

        public int Skontosperre
        {
            get { return _bookingRecord.Skontosperre; }
            set
            {
                _bookingRecord.Skontosperre = value;
            }
        }

        public string Zeichnernummer
        {
            get { return _bookingRecord.Zeichnernummer; }
            set
            {
                _bookingRecord.Zeichnernummer = value;
            }
        }

        #region Undocumented methods

        /// <summary>
        /// Each method in this region calls the record's method of the same name, passing no
        /// arguments, and adds no logic of its own. A wrapper built with a null record throws here
        /// as well.
        /// </summary>
        public void AddBeleginformationArt()
        {
            _bookingRecord.AddBeleginformationArt();
        }

        public void GetBeleginformationArt()
        {
             _bookingRecord.GetBeleginformationArt();
        }

        public void AddBeleginformationInhalt()
        {
             _bookingRecord.AddBeleginformationInhalt();
        }

        public void GetBeleginformationInhalt()
        {
             _bookingRecord.GetBeleginformationInhalt();
        }

        public void AddZusatzinformationArt()
        {
             _bookingRecord.AddZusatzinformationArt();
        }

        public void GetZusatzinformationArt()
        {
             _bookingRecord.GetZusatzinformationArt();
        }

        public void AddZusatzinformationInhalt()
        {
             _bookingRecord.AddZusatzinformationInhalt();
        }

        public void GetZusatzinformationInhalt()
        {
             _bookingRecord.GetZusatzinformationInhalt();
        }

        #endregion
    }
}
