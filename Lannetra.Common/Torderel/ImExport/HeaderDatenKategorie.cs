using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Lannetra.Common.Torderel.ImExport.Utils;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// The data categories of a Torderel file (header field 2). Only those marked valid can be
    /// written and read here; each of them carries the column-title line that follows the header.
    /// </summary>
    public enum HeaderDatenKategorie
    {
        None = 0,

        [Description("Debitoren/Kreditoren")]
        [IsValid(true)]
        [Column("Konto;NameUnternehmen;UnternehmensGegenstand;Name natuerlichePerson;Vorname natuerlichePerson;Name keineAngabe;Adressatentyp;Kurzbezeichnung;EU Land;EU Steuernummer;Anrede;Titel;Adelstitel;Namensvorsatz;Adressart;Strasse Straße;Postfach;Postleitzahl;Ort;Land;Versandzusatz;Adresszusatz;AbweichendeAnrede;AbweichendeZustellbezeichnung 1;AbweichendeZustellbezeichnung 2;KennzeichenAbweichendeKorrespondenzadresse;Adresse gueltig von;Adresse gueltig bis;Telefon;Bemerkung Telefon;Telefon GL;Bemerkung GL;EMail;Bemerkung eMail;Internet;Bemerkung Internet;Fax;Bemerkung Fax;Sonstige;Bemerkung Sonstige;Bankleitzahl 1;Kontobezeichnung 1;Bankkonto 1;Laenderkennzeichen 1;Iban Code 1;IbanKorrekt 1;SwiftCode 1;AbwKontoinhaber 1;KennzHauptbankverb 1;BankverbindungGultigVon 1;BankverbindungGultigBis 1;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;Geschaeftspartnerbank;Briefanrede;Grussformel;Kundennummer;Steuernummer;SprachID;Ansprechpartner;Vertreter;Sachbearbeiter;DiverseKonto;Ausgabeziel;WaehrungssteuerungDebitor;KreditlimitDebitor;Zahlungsbedingung;Faelligkeit;Skontoproz;KreditorenZiel1;KreditorenSkonto1;KreditorenZiel2;KreditorenSkonto2;KreditorenZiel3;KreditorenZiel4;KreditorenSkonto4;KreditorenZiel5;KreditorenSkonto5;Mahnung;Kontoauszug;Mahntext 1;Mahntext 2;Mahntext 3;Kontoauszugstext;Mahnlimit Betrag;Mahnlimit Prozent;Zinsberechnung;Mahnzinssatz 1;Mahnzinssatz 2;Mahnzinssatz 3;Lastschrift;Verfahren;MandantenBank;Zahlungsgrundlage;Indivfeld 1;;;;;;;;;;;;;;;AbweichendeAnredeRA;AdressartRA;StrasseRA;PostfachRA;PostleitzahlRA;OrtRA;LandRA;VersandzusatzRA;AdresszusatzRA;AbweichendeZustellbezeichnung1RA;AbweichendeZustellbezeichnung2RA;AdresseGueltigVonRA;AdresseGueltigBisRA;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;NummerFremdsystem;Insolventbehandlung;SEPAMandatsreferenz 1;;;;;;;;;;Verknuepftes OPOS Konto;Mahnsperre bis;Lastschriftsperre bis;Zahlungssperre bis;Gebuehrenberechnung;Mahngebuehr1;Mahngebuehr2;Mahngebuehr3;Pauschalenberechnung;Verzugspauschale1;Verzugspauschale2;Verzugspauschale3")]
        Debitoren_Kreditoren = 16,

        [Description("Kontenbeschriftungen")]
        [IsValid(true)]
        [Column("Konto;Kontenbeschriftung")]
        Sachkontenbeschriftungen = 20,

        [Description("Buchungsstapel")]
        [IsValid(true)]
        [Column("Umsatz;SollHabenKennzeichen;WKZ Umsatz;Kurs;Basisumsatz;WKZ Basisumsatz;Konto;Gegenkonto;BU Schluessel; Belegdatum;Belegfeld 1;Belegfeld 2;Skonto;Buchungstext;Postensperre;Diverse Adressnummer;Geschafsparterbank;Sachverhalt;Zinssperre;Beleglink;Beleginfo Art 1;Beleginfo Inhalt 1;;;;;;;;;;;;;;;KostLeistungsortText;Kost2Text;KostMenge;EUMitgliedsstaatBestimmung;EUSteuersatzBestimmung;VersteuerungsartImReverseChargeVerfahren;SachverhaltLL;FunktionsErgaenzungLL;BUAT49AuslandFunktion;BUAT49HauptfunktionsnummerAuslandFunktionsnummer;BUAT49AuslandInformation;ZusatzinformationArt 1;ZusatzinformationInhalt 1;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;Stueck;Gewicht;Zahlweise;Forderungsart;Veranlagungsjahr;ZugeordneteFaelligkeit;Skontotyp;Auftragsnummer;Buchungstyp;USt SchluesselAnzahlungenIstversteuerung;EUMitgliedsstaatAnzahlungenIstversteuerung;SachverhaltLLAnzahlungenIstversteuerung;EUSteuersatzAnzahlungenIstversteuerung;ErloesschmaelerungAnzahlungenIstversteuerung;Herkunft KZ;BuchungsGUID;KOSTDatum;SEPAMandatsreferenz;Skontosperre;Gesellschaftername;Beteiligtennummer;Identifikationsnummer;Zeichnernummer;PostensperreBis;BezeichnungSoBilSachverhalt;KennzeichenSoBilBuchung;Festschreibung;Leistungsdatum;DatumZuordSteuerperiode")]
        Buchungsstapel = 21,

        [Description("Textschlüssel")]
        [IsValid(false)]
        Textschluessel = 44,

        [Description("Datenkategorie 46")]
        [IsValid(false)]
        Kategorie46 = 46,

        [Description("Datenkategorie 47")]
        [IsValid(false)]
        Kategorie47 = 47,

        [Description("Datenkategorie 48")]
        [IsValid(false)]
        Kategorie48 = 48,

        [Description("Datenkategorie 62")]
        [IsValid(false)]
        Kategorie62 = 62,

        [Description("Datenkategorie 63")]
        [IsValid(false)]
        Kategorie63 = 63,

        [Description("Datenkategorie 65")]
        [IsValid(false)]
        Kategorie65 = 65,

        [Description("Datenkategorie 67")]
        [IsValid(false)]
        Kategorie67 = 67,
    }

    /// <summary>
    /// The attributes of the data categories.
    /// </summary>
    public static class HeaderDatenKategorieExtensions
    {
        public static bool IsValid(this HeaderDatenKategorie kategorie)
        {
            var attribute = Attribute<IsValidAttribute>(kategorie);
            return attribute != null && attribute.IsValid;
        }

        public static string GetDescription(this HeaderDatenKategorie kategorie)
        {
            var attribute = Attribute<DescriptionAttribute>(kategorie);
            return attribute == null ? kategorie.ToString() : attribute.Description;
        }

        public static string GetColumn(this HeaderDatenKategorie kategorie)
        {
            var attribute = Attribute<ColumnAttribute>(kategorie);
            return attribute == null ? string.Empty : attribute.Column;
        }

        private static T Attribute<T>(HeaderDatenKategorie kategorie) where T : Attribute
        {
            FieldInfo field = typeof(HeaderDatenKategorie).GetField(kategorie.ToString());
            return field == null ? null : field.GetCustomAttributes(typeof(T), false).Cast<T>().FirstOrDefault();
        }
    }
}
