using System;
using System.Collections.Generic;
using Lannetra.Common.Torderel.ImExport.Interop;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// A personal (debtor or creditor) account of the business partner master data. Its banks (10),
    /// individual fields (15) and SEPA mandate references (10) repeat: the Add methods store the
    /// current values, the Get methods load the next stored ones (empty when none is left). The
    /// properties ending in RA are the billing address.
    /// </summary>
    public class TorderelPersonalAccountRecord : ITorderelPersonalAccountRecord
    {
        private readonly List<BankInfo> _banks = new List<BankInfo>();
        private readonly RepeatedField _indivFelder = new RepeatedField();
        private readonly RepeatedField _sepaMandatsreferenzen = new RepeatedField();
        private readonly BillingAddress _billingAddress = new BillingAddress();
        private BankInfo _bank = new BankInfo();
        private int _nextBank;

        public int KontoNummer { get; set; }
        public string NameUnternehmen { get; set; }
        public string UnternehmensGegenstand { get; set; }
        public string NamePerson { get; set; }
        public string VornamePerson { get; set; }
        public string NameKeineAngabe { get; set; }
        public string AdressatTyp { get; set; }
        public string KurzBezeichnung { get; set; }
        public string EULand { get; set; }
        public string EUUStID { get; set; }
        public string Anrede { get; set; }
        public string Titel { get; set; }
        public string AdelsTitel { get; set; }
        public string NamensVorsatz { get; set; }
        public string AdressArt { get; set; }
        public string Strasse { get; set; }
        public string Postfach { get; set; }
        public string Postleitzahl { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        public string VersandZusatz { get; set; }
        public string AdressZusatz { get; set; }
        public string AbweichendeAnrede { get; set; }
        public string AbwZustellBezeichnung1 { get; set; }
        public string AbwZustellBezeichnung2 { get; set; }
        public int KennzKorrespondenzAdresse { get; set; }
        public DateTime AdresseGultigVon { get; set; }
        public DateTime AdresseGultigBis { get; set; }
        public string Telefon { get; set; }
        public string TelefonBemerkung { get; set; }
        public string TelefonGL { get; set; }
        public string TelefonGLBemerkung { get; set; }
        public string Email { get; set; }
        public string EmailBemerkung { get; set; }
        public string Internet { get; set; }
        public string InternetBemerkung { get; set; }
        public string Fax { get; set; }
        public string FaxBemerkung { get; set; }
        public string Sonstige { get; set; }
        public string SonstigeBemerkung { get; set; }
        public int Bankleitzahl { get { return _bank.Bankleitzahl; } set { _bank.Bankleitzahl = value; } }
        public string BankBezeichnung { get { return _bank.BankBezeichnung; } set { _bank.BankBezeichnung = value; } }
        public Int64 BankKontonummer { get { return _bank.BankKontonummer; } set { _bank.BankKontonummer = value; } }
        public string LanderKennzeichen { get { return _bank.LanderKennzeichen; } set { _bank.LanderKennzeichen = value; } }
        public string Iban { get { return _bank.Iban; } set { _bank.Iban = value; } }
        public int IbanKorrekt { get { return _bank.IbanKorrekt; } set { _bank.IbanKorrekt = value; } }
        public string SwiftCode { get { return _bank.SwiftCode; } set { _bank.SwiftCode = value; } }
        public string AbwKontoinhaber { get { return _bank.AbwKontoinhaber; } set { _bank.AbwKontoinhaber = value; } }
        public int KennzHauptbankverb { get { return _bank.KennzHauptbankverb; } set { _bank.KennzHauptbankverb = value; } }
        public DateTime BankverbGultigVon { get { return _bank.BankverbGultigVon; } set { _bank.BankverbGultigVon = value; } }
        public DateTime BankverbGultigBis { get { return _bank.BankverbGultigBis; } set { _bank.BankverbGultigBis = value; } }
        public int PartnerBank { get; set; }
        public string Briefanrede { get; set; }
        public string Grussformel { get; set; }
        public string KundenNummer { get; set; }
        public string SteuerNummer { get; set; }
        public int Sprache { get; set; }
        public string AnsprechPartner { get; set; }
        public string Vertreter { get; set; }
        public string Sachbearbeiter { get; set; }
        public int DiverseKonto { get; set; }
        public int Ausgabeziel { get; set; }
        public int WahrungsSteuerung { get; set; }
        public double KreditLimitDebitor { get; set; }
        public int ZahlungsBedingung { get; set; }
        public int Falligkeit { get; set; }
        public double SkontoProzent { get; set; }
        public int KreditorenZiel1 { get; set; }
        public double KreditorenSkonto1 { get; set; }
        public int KreditorenZiel2 { get; set; }
        public double KreditorenSkonto2 { get; set; }
        public int KreditorenZiel3 { get; set; }
        public int KreditorenZiel4 { get; set; }
        public double KreditorenSkonto4 { get; set; }
        public int KreditorenZiel5 { get; set; }
        public double KreditorenSkonto5 { get; set; }
        public int Mahnung { get; set; }
        public int Kontoauszug { get; set; }
        public int Mahntext1 { get; set; }
        public int Mahntext2 { get; set; }
        public int Mahntext3 { get; set; }
        public int KontoauszugsText { get; set; }
        public double MahnlimitBetrag { get; set; }
        public double MahnlimitProzent { get; set; }
        public int ZinsBerechnung { get; set; }
        public double MahnZinssatz1 { get; set; }
        public double MahnZinssatz2 { get; set; }
        public double MahnZinssatz3 { get; set; }
        public int Lastschrift { get; set; }
        public int Verfahren { get; set; }
        public int MandantenBank { get; set; }
        public int ZahlungsTrager { get; set; }
        public string AbweichendeAnredeRA { get { return _billingAddress.AbweichendeAnrede; } set { _billingAddress.AbweichendeAnrede = value; } }
        public string AbwZustellBezeichnung1RA { get { return _billingAddress.AbwZustellBezeichnung1; } set { _billingAddress.AbwZustellBezeichnung1 = value; } }
        public string AbwZustellBezeichnung2RA { get { return _billingAddress.AbwZustellBezeichnung2; } set { _billingAddress.AbwZustellBezeichnung2 = value; } }
        public string AdressArtRA { get { return _billingAddress.AdressArt; } set { _billingAddress.AdressArt = value; } }
        public DateTime AdresseGultigBisRA { get { return _billingAddress.AdresseGultigBis; } set { _billingAddress.AdresseGultigBis = value; } }
        public DateTime AdresseGultigVonRA { get { return _billingAddress.AdresseGultigVon; } set { _billingAddress.AdresseGultigVon = value; } }
        public string AdressZusatzRA { get { return _billingAddress.AdressZusatz; } set { _billingAddress.AdressZusatz = value; } }
        public string LandRA { get { return _billingAddress.Land; } set { _billingAddress.Land = value; } }
        public string OrtRA { get { return _billingAddress.Ort; } set { _billingAddress.Ort = value; } }
        public string PostfachRA { get { return _billingAddress.Postfach; } set { _billingAddress.Postfach = value; } }
        public string PostleitzahlRA { get { return _billingAddress.Postleitzahl; } set { _billingAddress.Postleitzahl = value; } }
        public string StrasseRA { get { return _billingAddress.Strasse; } set { _billingAddress.Strasse = value; } }
        public string VersandZusatzRA { get { return _billingAddress.VersandZusatz; } set { _billingAddress.VersandZusatz = value; } }
        public string NummerFremdsystem { get; set; }
        public string IndivFeld { get; set; }
        public int Insolvent { get; set; }
        public string SepaMandatsreferenzField { get; set; }
        public int VerknuepftesOposKonto { get; set; }
        public DateTime MahnsperreBis { get; set; }
        public DateTime LastschriftsperreBis { get; set; }
        public DateTime ZahlungssperreBis { get; set; }
        public int Gebuehrenberechnung { get; set; }
        public double Mahngebuehr1 { get; set; }
        public double Mahngebuehr2 { get; set; }
        public double Mahngebuehr3 { get; set; }
        public int Pauschalenberechnung { get; set; }
        public double Verzugspauschale1 { get; set; }
        public double Verzugspauschale2 { get; set; }
        public double Verzugspauschale3 { get; set; }

        public void AddBank()
        {
            _banks.Add(_bank);
            _bank = new BankInfo();
        }

        public void GetBank()
        {
            _bank = _nextBank < _banks.Count ? _banks[_nextBank++] : new BankInfo();
        }

        public void AddIndivFeld()
        {
            _indivFelder.Add(IndivFeld);
        }

        public void GetIndividualFeld()
        {
            IndivFeld = _indivFelder.Next();
        }

        public void AddSepaMandatsreferenz()
        {
            _sepaMandatsreferenzen.Add(SepaMandatsreferenzField);
        }

        public void GetSepaMandatsreferenz()
        {
            SepaMandatsreferenzField = _sepaMandatsreferenzen.Next();
        }
    }
}
