using System;
using System.Runtime.InteropServices;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
    /// <summary>
    /// The header of a Torderel file, as the native product sees it.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B6F0C52-7A41-4C8E-9D2B-51E0A7C4D101")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITorderelHeader
    {
        string DatentragerNummer { get; set; }
        int BeraterNummer { get; set; }
        string BeraterName { get; set; }
        int MandantenNummer { get; set; }
        int AbrechnungsNummer { get; set; }
        DateTime DatumVon { get; set; }
        DateTime DatumBis { get; set; }
        int PrimanotaSeite { get; set; }
        string Password { get; set; }
        string TorderelFormatLabel { get; }
        int Versionsnummer { get; set; }
        int DatenKategorie { get; set; }
        int FormatVersion { get; set; }
        string Importiert { get; set; }
        string Herkunft { get; }
        string ExportiertVon { get; set; }
        string ImportiertVon { get; set; }
        DateTime ErzeugtAm { get; }
        DateTime WJBeginn { get; set; }
        int SachkontenLange { get; set; }
        string Bezeichnung { get; set; }
        string DiktatKurzel { get; set; }
        int BuchungsTyp { get; set; }
        int Rechnungslegungszweck { get; set; }
        string WKZ { get; set; }
        int Festschreibung { get; set; }
        string Derivatskennzeichen { get; set; }
        string SKR { get; set; }
        string BranchenloesungId { get; set; }
        string Anwendungsinformation { get; set; }

        bool Validate();
    }

    /// <summary>
    /// A booking record; the Add/Get methods store and fetch the repeated document and additional information fields one by one.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B6F0C52-7A41-4C8E-9D2B-51E0A7C4D102")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITorderelBookingRecord
    {
        int BuchungsSchlussel { get; set; }
        int Gegenkonto { get; set; }
        string Belegfeld1 { get; set; }
        string Belegfeld2 { get; set; }
        DateTime BelegDatum { get; set; }
        int KontoNummer { get; set; }
        string Kost1Text { get; set; }
        string Kost2Text { get; set; }
        double KostMenge { get; set; }
        double Skonto { get; set; }
        string BuchungsText { get; set; }
        string EULand { get; set; }
        double EUSteuersatz { get; set; }
        string WKZUmsatz { get; set; }
        string WKZBasiswahrung { get; set; }
        double Waehrungskurs { get; set; }
        double Umsatz { get; set; }
        string Kennzeichen { get; set; }
        double BasisUmsatz { get; set; }
        int PostenSperre { get; set; }
        string AdressNummer { get; set; }
        int PartnerBank { get; set; }
        int Sachverhalt { get; set; }
        int Zinssperre { get; set; }
        string BelegLink { get; set; }
        string BeleginfoArt { get; set; }
        string BeleginfoInhalt { get; set; }
        string VersteuerungsArt { get; set; }
        int SachverhaltLL { get; set; }
        int FunktionsErganzungLL { get; set; }
        int HauptFunktionsTypBU49 { get; set; }
        int FunktionsErganzungBU49 { get; set; }
        int HauptFunktionsNummerBU49 { get; set; }
        string ZusatzinfoArt { get; set; }
        string ZusatzinfoInhalt { get; set; }
        double Gewicht { get; set; }
        int Stuck { get; set; }
        int Zahlweise { get; set; }
        string Forderungsart { get; set; }
        int Veranlagungsjahr { get; set; }
        DateTime ZugeordneteFaelligkeit { get; set; }
        int Skontotyp { get; set; }
        string Auftragsnummer { get; set; }
        string Buchungstyp { get; set; }
        int UStSchluesselAnzahlungen { get; set; }
        string EUMitgliedstaatAnzahlungen { get; set; }
        int SachverhaltLLAnzahlungen { get; set; }
        double EUSteuersatzAnzahlungen { get; set; }
        int ErloeskontoAnzahlungen { get; set; }
        string HerkunftKz { get; set; }
        string BuchungsGUID { get; set; }
        DateTime KOSTDatum { get; set; }
        string Mandatsreferenz { get; set; }
        int Beteiligtennummer { get; set; }
        string BezeichnungSoBilSachverhalt { get; set; }
        DateTime DatumZuordSteuerperiode { get; set; }
        int Festschreibung { get; set; }
        string Gesellschaftername { get; set; }
        string Identifikationsnummer { get; set; }
        int KennzeichenSoBilBuchung { get; set; }
        DateTime Leistungsdatum { get; set; }
        DateTime PostensperreBis { get; set; }
        int Skontosperre { get; set; }
        string Zeichnernummer { get; set; }

        void AddBeleginformationArt();
        void GetBeleginformationArt();
        void AddBeleginformationInhalt();
        void GetBeleginformationInhalt();
        void AddZusatzinformationArt();
        void GetZusatzinformationArt();
        void AddZusatzinformationInhalt();
        void GetZusatzinformationInhalt();
    }

    /// <summary>
    /// A personal (debtor or creditor) account; the Add/Get methods store and fetch its banks, individual fields and SEPA mandate references one by one.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B6F0C52-7A41-4C8E-9D2B-51E0A7C4D103")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITorderelPersonalAccountRecord
    {
        int KontoNummer { get; set; }
        string NameUnternehmen { get; set; }
        string UnternehmensGegenstand { get; set; }
        string NamePerson { get; set; }
        string VornamePerson { get; set; }
        string NameKeineAngabe { get; set; }
        string AdressatTyp { get; set; }
        string KurzBezeichnung { get; set; }
        string EULand { get; set; }
        string EUUStID { get; set; }
        string Anrede { get; set; }
        string Titel { get; set; }
        string AdelsTitel { get; set; }
        string NamensVorsatz { get; set; }
        string AdressArt { get; set; }
        string Strasse { get; set; }
        string Postfach { get; set; }
        string Postleitzahl { get; set; }
        string Ort { get; set; }
        string Land { get; set; }
        string VersandZusatz { get; set; }
        string AdressZusatz { get; set; }
        string AbweichendeAnrede { get; set; }
        string AbwZustellBezeichnung1 { get; set; }
        string AbwZustellBezeichnung2 { get; set; }
        int KennzKorrespondenzAdresse { get; set; }
        DateTime AdresseGultigVon { get; set; }
        DateTime AdresseGultigBis { get; set; }
        string Telefon { get; set; }
        string TelefonBemerkung { get; set; }
        string TelefonGL { get; set; }
        string TelefonGLBemerkung { get; set; }
        string Email { get; set; }
        string EmailBemerkung { get; set; }
        string Internet { get; set; }
        string InternetBemerkung { get; set; }
        string Fax { get; set; }
        string FaxBemerkung { get; set; }
        string Sonstige { get; set; }
        string SonstigeBemerkung { get; set; }
        int Bankleitzahl { get; set; }
        string BankBezeichnung { get; set; }
        Int64 BankKontonummer { get; set; }
        string LanderKennzeichen { get; set; }
        string Iban { get; set; }
        int IbanKorrekt { get; set; }
        string SwiftCode { get; set; }
        string AbwKontoinhaber { get; set; }
        int KennzHauptbankverb { get; set; }
        DateTime BankverbGultigVon { get; set; }
        DateTime BankverbGultigBis { get; set; }
        int PartnerBank { get; set; }
        string Briefanrede { get; set; }
        string Grussformel { get; set; }
        string KundenNummer { get; set; }
        string SteuerNummer { get; set; }
        int Sprache { get; set; }
        string AnsprechPartner { get; set; }
        string Vertreter { get; set; }
        string Sachbearbeiter { get; set; }
        int DiverseKonto { get; set; }
        int Ausgabeziel { get; set; }
        int WahrungsSteuerung { get; set; }
        double KreditLimitDebitor { get; set; }
        int ZahlungsBedingung { get; set; }
        int Falligkeit { get; set; }
        double SkontoProzent { get; set; }
        int KreditorenZiel1 { get; set; }
        double KreditorenSkonto1 { get; set; }
        int KreditorenZiel2 { get; set; }
        double KreditorenSkonto2 { get; set; }
        int KreditorenZiel3 { get; set; }
        int KreditorenZiel4 { get; set; }
        double KreditorenSkonto4 { get; set; }
        int KreditorenZiel5 { get; set; }
        double KreditorenSkonto5 { get; set; }
        int Mahnung { get; set; }
        int Kontoauszug { get; set; }
        int Mahntext1 { get; set; }
        int Mahntext2 { get; set; }
        int Mahntext3 { get; set; }
        int KontoauszugsText { get; set; }
        double MahnlimitBetrag { get; set; }
        double MahnlimitProzent { get; set; }
        int ZinsBerechnung { get; set; }
        double MahnZinssatz1 { get; set; }
        double MahnZinssatz2 { get; set; }
        double MahnZinssatz3 { get; set; }
        int Lastschrift { get; set; }
        int Verfahren { get; set; }
        int MandantenBank { get; set; }
        int ZahlungsTrager { get; set; }
        string AbweichendeAnredeRA { get; set; }
        string AbwZustellBezeichnung1RA { get; set; }
        string AbwZustellBezeichnung2RA { get; set; }
        string AdressArtRA { get; set; }
        DateTime AdresseGultigBisRA { get; set; }
        DateTime AdresseGultigVonRA { get; set; }
        string AdressZusatzRA { get; set; }
        string LandRA { get; set; }
        string OrtRA { get; set; }
        string PostfachRA { get; set; }
        string PostleitzahlRA { get; set; }
        string StrasseRA { get; set; }
        string VersandZusatzRA { get; set; }
        string NummerFremdsystem { get; set; }
        string IndivFeld { get; set; }
        int Insolvent { get; set; }
        string SepaMandatsreferenzField { get; set; }
        int VerknuepftesOposKonto { get; set; }
        DateTime MahnsperreBis { get; set; }
        DateTime LastschriftsperreBis { get; set; }
        DateTime ZahlungssperreBis { get; set; }
        int Gebuehrenberechnung { get; set; }
        double Mahngebuehr1 { get; set; }
        double Mahngebuehr2 { get; set; }
        double Mahngebuehr3 { get; set; }
        int Pauschalenberechnung { get; set; }
        double Verzugspauschale1 { get; set; }
        double Verzugspauschale2 { get; set; }
        double Verzugspauschale3 { get; set; }

        void AddSepaMandatsreferenz();
        void GetSepaMandatsreferenz();
        void AddIndivFeld();
        void GetIndividualFeld();
        void AddBank();
        void GetBank();
    }

    /// <summary>
    /// An impersonal (general ledger) account with its label.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B6F0C52-7A41-4C8E-9D2B-51E0A7C4D104")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITorderelImpersonalAccountRecord
    {
        int Konto { get; set; }
        string KontenBeschriftung { get; set; }
    }
}
