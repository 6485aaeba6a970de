using System;
using System.Collections.Generic;
using Lannetra.Common.Torderel.ImExport.Interop;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// One booking of a Torderel booking batch. The document information (8 pairs) and the
    /// additional information (20 pairs) repeat: the Add methods store the current value of their
    /// property, the Get methods load the next stored value into it (empty when none is left).
    /// </summary>
    public class TorderelBookingRecord : ITorderelBookingRecord
    {
        private readonly RepeatedField _beleginfoArt = new RepeatedField();
        private readonly RepeatedField _beleginfoInhalt = new RepeatedField();
        private readonly RepeatedField _zusatzinfoArt = new RepeatedField();
        private readonly RepeatedField _zusatzinfoInhalt = new RepeatedField();

        public int BuchungsSchlussel { get; set; }
        public int Gegenkonto { get; set; }
        public string Belegfeld1 { get; set; }
        public string Belegfeld2 { get; set; }
        public DateTime BelegDatum { get; set; }
        public int KontoNummer { get; set; }
        public string Kost1Text { get; set; }
        public string Kost2Text { get; set; }
        public double KostMenge { get; set; }
        public double Skonto { get; set; }
        public string BuchungsText { get; set; }
        public string EULand { get; set; }
        public double EUSteuersatz { get; set; }
        public string WKZUmsatz { get; set; }
        public string WKZBasiswahrung { get; set; }
        public double Waehrungskurs { get; set; }
        public double Umsatz { get; set; }
        public string Kennzeichen { get; set; }
        public double BasisUmsatz { get; set; }
        public int PostenSperre { get; set; }
        public string AdressNummer { get; set; }
        public int PartnerBank { get; set; }
        public int Sachverhalt { get; set; }
        public int Zinssperre { get; set; }
        public string BelegLink { get; set; }
        public string BeleginfoArt { get; set; }
        public string BeleginfoInhalt { get; set; }
        public string VersteuerungsArt { get; set; }
        public int SachverhaltLL { get; set; }
        public int FunktionsErganzungLL { get; set; }
        public int HauptFunktionsTypBU49 { get; set; }
        public int FunktionsErganzungBU49 { get; set; }
        public int HauptFunktionsNummerBU49 { get; set; }
        public string ZusatzinfoArt { get; set; }
        public string ZusatzinfoInhalt { get; set; }
        public double Gewicht { get; set; }
        public int Stuck { get; set; }
        public int Zahlweise { get; set; }
        public string Forderungsart { get; set; }
        public int Veranlagungsjahr { get; set; }
        public DateTime ZugeordneteFaelligkeit { get; set; }
        public int Skontotyp { get; set; }
        public string Auftragsnummer { get; set; }
        public string Buchungstyp { get; set; }
        public int UStSchluesselAnzahlungen { get; set; }
        public string EUMitgliedstaatAnzahlungen { get; set; }
        public int SachverhaltLLAnzahlungen { get; set; }
        public double EUSteuersatzAnzahlungen { get; set; }
        public int ErloeskontoAnzahlungen { get; set; }
        public string HerkunftKz { get; set; }
        public string BuchungsGUID { get; set; }
        public DateTime KOSTDatum { get; set; }
        public string Mandatsreferenz { get; set; }
        public int Beteiligtennummer { get; set; }
        public string BezeichnungSoBilSachverhalt { get; set; }
        public DateTime DatumZuordSteuerperiode { get; set; }
        public int Festschreibung { get; set; }
        public string Gesellschaftername { get; set; }
        public string Identifikationsnummer { get; set; }
        public int KennzeichenSoBilBuchung { get; set; }
        public DateTime Leistungsdatum { get; set; }
        public DateTime PostensperreBis { get; set; }
        public int Skontosperre { get; set; }
        public string Zeichnernummer { get; set; }

        public void AddBeleginformationArt()
        {
            _beleginfoArt.Add(BeleginfoArt);
        }

        public void GetBeleginformationArt()
        {
            BeleginfoArt = _beleginfoArt.Next();
        }

        public void AddBeleginformationInhalt()
        {
            _beleginfoInhalt.Add(BeleginfoInhalt);
        }

        public void GetBeleginformationInhalt()
        {
            BeleginfoInhalt = _beleginfoInhalt.Next();
        }

        public void AddZusatzinformationArt()
        {
            _zusatzinfoArt.Add(ZusatzinfoArt);
        }

        public void GetZusatzinformationArt()
        {
            ZusatzinfoArt = _zusatzinfoArt.Next();
        }

        public void AddZusatzinformationInhalt()
        {
            _zusatzinfoInhalt.Add(ZusatzinfoInhalt);
        }

        public void GetZusatzinformationInhalt()
        {
            ZusatzinfoInhalt = _zusatzinfoInhalt.Next();
        }
    }

    /// <summary>
    /// The stored values of a repeated field, handed out again in the order they were added.
    /// </summary>
    internal class RepeatedField
    {
        private readonly List<string> _values = new List<string>();
        private int _next;

        internal void Add(string value)
        {
            _values.Add(value);
        }

        internal string Next()
        {
            return _next < _values.Count ? _values[_next++] : string.Empty;
        }
    }
}
