/*
 * Exposes a personal account record to COM clients by wrapping one TorderelPersonalAccountRecord
 * and forwarding every property read and write to it, so the wrapper holds no field values of its
 * own. The class attributes fix the COM class identifier and the ProgId under which clients create
 * it, and ComVisible makes the type visible to COM through ITorderelPersonalAccountRecord. A
 * client either gets a fresh record through the parameterless constructor or receives a wrapper
 * around a record that managed code already built. The other half of this partial class forwards
 * the Add and Get calls for bank, individual and SEPA mandate reference entries to the same inner
 * record, so properties and those calls act on one shared object.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
  [Guid("8FD112BF-BB83-4323-B89E-1C0EE3AE449C")]
  [ProgId("LannetraTorderel.TorderelPersonalAccountRecord")]
  [ComVisible(true)]
  public partial class TorderelPersonalAccountRecordCom: ITorderelPersonalAccountRecord
  {
    /// <summary>
    /// The single record that every property and every forwarding method reads and writes. Only the
    /// constructors assign it, so each wrapper stays bound to one record for its whole lifetime.
    /// </summary>
    private TorderelPersonalAccountRecord _persAccountRecord;

    /// <summary>
    /// COM activation creates objects through a public parameterless constructor, so this one must
    /// stay. It starts from a newly constructed inner record, and every property returns that
    /// record's own initial values until a client sets them.
    /// </summary>
    public TorderelPersonalAccountRecordCom()
    {
      _persAccountRecord = new TorderelPersonalAccountRecord();
    }

    /// <summary>
    /// Wraps a record that managed code already holds. The reference is stored, not copied, so
    /// writes through this wrapper show up in the caller's record and the reverse. Null is not
    /// checked here: the wrapper is still built, but the first property access or method call
    /// throws NullReferenceException.
    /// </summary>
    public TorderelPersonalAccountRecordCom(TorderelPersonalAccountRecord persAccountRecord)
    {
      _persAccountRecord = persAccountRecord;
    }
    /// <summary>
    /// Every property below has the same shape. The getter returns the inner record's value, and
    /// the setter assigns straight through with no validation, conversion or caching in this class,
    /// so any checks or defaults come from TorderelPersonalAccountRecord. To expose another field
    /// to COM clients, add it to the inner record and add a matching pass-through here with the
    /// same name and type. To make it reachable through the interface, add it to
    /// ITorderelPersonalAccountRecord as well.
    /// </summary>
    public int KontoNummer { get { return _persAccountRecord.KontoNummer; } set { _persAccountRecord.KontoNummer = value; } }
    public string NameUnternehmen { get { return _persAccountRecord.NameUnternehmen; } set { _persAccountRecord.NameUnternehmen = value; } }
    public string UnternehmensGegenstand { get { return _persAccountRecord.UnternehmensGegenstand; } set { _persAccountRecord.UnternehmensGegenstand = value; } }
    public string NamePerson { get { return _persAccountRecord.NamePerson; } set { _persAccountRecord.NamePerson = value; } }
    public string VornamePerson { get { return _persAccountRecord.VornamePerson; } set { _persAccountRecord.VornamePerson = value; } }
    public string NameKeineAngabe { get { return _persAccountRecord.NameKeineAngabe; } set { _persAccountRecord.NameKeineAngabe = value; } }
    public string AdressatTyp { get { return _persAccountRecord.AdressatTyp; } set { _persAccountRecord.AdressatTyp = value; } }
    public string KurzBezeichnung { get { return _persAccountRecord.KurzBezeichnung; } set { _persAccountRecord.KurzBezeichnung = value; } }
    public string EULand { get { return _persAccountRecord.EULand; } set { _persAccountRecord.EULand = value; } }
    public string EUUStID { get { return _persAccountRecord.EUUStID; } set { _persAccountRecord.EUUStID = value; } }
    public string Anrede { get { return _persAccountRecord.Anrede; } set { _persAccountRecord.Anrede = value; } }
    public string Titel { get { return _persAccountRecord.Titel; } set { _persAccountRecord.Titel = value; } }
    public string AdelsTitel { get { return _persAccountRecord.AdelsTitel; } set { _persAccountRecord.AdelsTitel = value; } }
    public string NamensVorsatz { get { return _persAccountRecord.NamensVorsatz; } set { _persAccountRecord.NamensVorsatz = value; } }
    public string AdressArt { get { return _persAccountRecord.AdressArt; } set { _persAccountRecord.AdressArt = value; } }
    public string Strasse { get { return _persAccountRecord.Strasse; } set { _persAccountRecord.Strasse = value; } }
    public string Postfach { get { return _persAccountRecord.Postfach; } set { _persAccountRecord.Postfach = value; } }
    public string Postleitzahl { get { return _persAccountRecord.Postleitzahl; } set { _persAccountRecord.Postleitzahl = value; } }
    public string Ort { get { return _persAccountRecord.Ort; } set { _persAccountRecord.Ort = value; } }
    public string Land { get { return _persAccountRecord.Land; } set { _persAccountRecord.Land = value; } }
    public string VersandZusatz { get { return _persAccountRecord.VersandZusatz; } set { _persAccountRecord.VersandZusatz = value; } }
    public string AdressZusatz { get { return _persAccountRecord.AdressZusatz; } set { _persAccountRecord.AdressZusatz = value; } }
    public string AbweichendeAnrede { get { return _persAccountRecord.AbweichendeAnrede; } set { _persAccountRecord.AbweichendeAnrede = value; } }
    public string AbwZustellBezeichnung1 { get { return _persAccountRecord.AbwZustellBezeichnung1; } set { _persAccountRecord.AbwZustellBezeichnung1 = value; } }
    public string AbwZustellBezeichnung2 { get { return _persAccountRecord.AbwZustellBezeichnung2; } set { _persAccountRecord.AbwZustellBezeichnung2 = value; } }
    public int KennzKorrespondenzAdresse { get { return _persAccountRecord.KennzKorrespondenzAdresse; } set { _persAccountRecord.KennzKorrespondenzAdresse = value; } }
    /// <summary>
    /// DateTime values cross COM as OLE Automation dates. The wrapper passes the managed DateTime
    /// through unchanged, so an unset date is whatever the inner record holds. For example, if the
    /// record leaves it at the type's default, that value is DateTime.MinValue.
    /// </summary>
    public DateTime AdresseGultigVon { get { return _persAccountRecord.AdresseGultigVon; } set { _persAccountRecord.AdresseGultigVon = value; } }
    public DateTime AdresseGultigBis { get { return _persAccountRecord.AdresseGultigBis; } set { _persAccountRecord.AdresseGultigBis = value; } }
    /// <summary>
    /// Each contact channel pairs a value with a Bemerkung string, for example Telefon with
    /// TelefonBemerkung and Fax with FaxBemerkung. The two halves are separate properties, so
    /// clearing one leaves the other as it was.
    /// </summary>
    public string Telefon { get { return _persAccountRecord.Telefon; } set { _persAccountRecord.Telefon = value; } }
    public string TelefonBemerkung { get { return _persAccountRecord.TelefonBemerkung; } set { _persAccountRecord.TelefonBemerkung = value; } }
    public string TelefonGL { get { return _persAccountRecord.TelefonGL; } set { _persAccountRecord.TelefonGL = value; } }
    public string TelefonGLBemerkung { get { return _persAccountRecord.TelefonGLBemerkung; } set { _persAccountRecord.TelefonGLBemerkung = value; } }
    public string Email { get { return _persAccountRecord.Email; } set { _persAccountRecord.Email = value; } }
    public string EmailBemerkung { get { return _persAccountRecord.EmailBemerkung; } set { _persAccountRecord.EmailBemerkung = value; } }
    public string Internet { get { return _persAccountRecord.Internet; } set { _persAccountRecord.Internet = value; } }
    public string InternetBemerkung { get { return _persAccountRecord.InternetBemerkung; } set { _persAccountRecord.InternetBemerkung = value; } }
    public string Fax { get { return _persAccountRecord.Fax; } set { _persAccountRecord.Fax = value; } }
    public string FaxBemerkung { get { return _persAccountRecord.FaxBemerkung; } set { _persAccountRecord.FaxBemerkung = value; } }
    public string Sonstige { get { return _persAccountRecord.Sonstige; } set { _persAccountRecord.Sonstige = value; } }
    public string SonstigeBemerkung { get { return _persAccountRecord.SonstigeBemerkung; } set { _persAccountRecord.SonstigeBemerkung = value; } }
    /// <summary>
    /// Integer fields such as Bankleitzahl are 32-bit int. A COM client must therefore send a value
    /// within int range, and any narrowing from a wider client type happens in COM marshaling
    /// rather than in this class.
    /// </summary>
    public int Bankleitzahl { get { return _persAccountRecord.Bankleitzahl; } set { _persAccountRecord.Bankleitzahl = value; } }
    public string BankBezeichnung { get { return _persAccountRecord.BankBezeichnung; } set { _persAccountRecord.BankBezeichnung = value; } }
    /// <summary>
    /// Unlike the other numeric identifiers, this one is Int64, so it can hold values above
    /// int.MaxValue (2,147,483,647). A COM client sees it as a 64-bit integer.
    /// </summary>
    public Int64 BankKontonummer { get { return _persAccountRecord.BankKontonummer; } set { _persAccountRecord.BankKontonummer = value; } }
    public string LanderKennzeichen { get { return _persAccountRecord.LanderKennzeichen; } set { _persAccountRecord.LanderKennzeichen = value; } }
    public string Iban { get { return _persAccountRecord.Iban; } set { _persAccountRecord.Iban = value; } }
    /// <summary>
    /// Markers such as IbanKorrekt, KennzHauptbankverb and KennzKorrespondenzAdresse are ints, not
    /// bools. The client writes and reads whatever integer codes the inner record uses, and nothing
    /// here maps them to true or false.
    /// </summary>
    public int IbanKorrekt { get { return _persAccountRecord.IbanKorrekt; } set { _persAccountRecord.IbanKorrekt = value; } }
    public string SwiftCode { get { return _persAccountRecord.SwiftCode; } set { _persAccountRecord.SwiftCode = value; } }
    public string AbwKontoinhaber { get { return _persAccountRecord.AbwKontoinhaber; } set { _persAccountRecord.AbwKontoinhaber = value; } }
    public int KennzHauptbankverb { get { return _persAccountRecord.KennzHauptbankverb; } set { _persAccountRecord.KennzHauptbankverb = value; } }
    public DateTime BankverbGultigVon { get { return _persAccountRecord.BankverbGultigVon; } set { _persAccountRecord.BankverbGultigVon = value; } }
    public DateTime BankverbGultigBis { get { return _persAccountRecord.BankverbGultigBis; } set { _persAccountRecord.BankverbGultigBis = value; } }
    public int PartnerBank { get { return _persAccountRecord.PartnerBank; } set { _persAccountRecord.PartnerBank = value; } }
    public string Briefanrede { get { return _persAccountRecord.Briefanrede; } set { _persAccountRecord.Briefanrede = value; } }
    public string Grussformel { get { return _persAccountRecord.Grussformel; } set { _persAccountRecord.Grussformel = value; } }
    /// <summary>
    /// KundenNummer and SteuerNummer are strings, while KontoNummer is an int. Leading zeros
    /// therefore survive only in the string-typed numbers: a KontoNummer entered as 00123 is stored
    /// and read back as 123.
    /// </summary>
    public string KundenNummer { get { return _persAccountRecord.KundenNummer; } set { _persAccountRecord.KundenNummer = value; } }
    public string SteuerNummer { get { return _persAccountRecord.SteuerNummer; } set { _persAccountRecord.SteuerNummer = value; } }
    public int Sprache { get { return _persAccountRecord.Sprache; } set { _persAccountRecord.Sprache = value; } }
    public string AnsprechPartner { get { return _persAccountRecord.AnsprechPartner; } set { _persAccountRecord.AnsprechPartner = value; } }
    public string Vertreter { get { return _persAccountRecord.Vertreter; } set { _persAccountRecord.Vertreter = value; } }
    public string Sachbearbeiter { get { return _persAccountRecord.Sachbearbeiter; } set { _persAccountRecord.Sachbearbeiter = value; } }
    public int DiverseKonto { get { return _persAccountRecord.DiverseKonto; } set { _persAccountRecord.DiverseKonto = value; } }
    public int Ausgabeziel { get { return _persAccountRecord.Ausgabeziel; } set { _persAccountRecord.Ausgabeziel = value; } }
    public int WahrungsSteuerung { get { return _persAccountRecord.WahrungsSteuerung; } set { _persAccountRecord.WahrungsSteuerung = value; } }
    /// <summary>
    /// Double fields such as KreditLimitDebitor and SkontoProzent carry binary floating-point
    /// values straight through. A value like 2.5 round-trips exactly, but a decimal amount such as
    /// 0.1 is stored as the nearest double.
    /// </summary>
    public double KreditLimitDebitor { get { return _persAccountRecord.KreditLimitDebitor; } set { _persAccountRecord.KreditLimitDebitor = value; } }
    public int ZahlungsBedingung { get { return _persAccountRecord.ZahlungsBedingung; } set { _persAccountRecord.ZahlungsBedingung = value; } }
    public int Falligkeit { get { return _persAccountRecord.Falligkeit; } set { _persAccountRecord.Falligkeit = value; } }
    public double SkontoProzent { get { return _persAccountRecord.SkontoProzent; } set { _persAccountRecord.SkontoProzent = value; } }
    /// <summary>
    /// The Kreditoren members come as numbered Ziel and Skonto properties. Each is an independent
    /// pass-through, so setting one number neither changes nor checks any other.
    /// </summary>
    public int KreditorenZiel1 { get { return _persAccountRecord.KreditorenZiel1; } set { _persAccountRecord.KreditorenZiel1 = value; } }
    public double KreditorenSkonto1 { get { return _persAccountRecord.KreditorenSkonto1; } set { _persAccountRecord.KreditorenSkonto1 = value; } }
    public int KreditorenZiel2 { get { return _persAccountRecord.KreditorenZiel2; } set { _persAccountRecord.KreditorenZiel2 = value; } }
    public double KreditorenSkonto2 { get { return _persAccountRecord.KreditorenSkonto2; } set { _persAccountRecord.KreditorenSkonto2 = value; } }
    public int KreditorenZiel3 { get { return _persAccountRecord.KreditorenZiel3; } set { _persAccountRecord.KreditorenZiel3 = value; } }
    public int KreditorenZiel4 { get { return _persAccountRecord.KreditorenZiel4; } set { _persAccountRecord.KreditorenZiel4 = value; } }
    public double KreditorenSkonto4 { get { return _persAccountRecord.KreditorenSkonto4; } set { _persAccountRecord.KreditorenSkonto4 = value; } }
    public int KreditorenZiel5 { get { return _persAccountRecord.KreditorenZiel5; } set { _persAccountRecord.KreditorenZiel5 = value; } }
    public double KreditorenSkonto5 { get { return _persAccountRecord.KreditorenSkonto5; } set { _persAccountRecord.KreditorenSkonto5 = value; } }
    /// <summary>
    /// The members from Mahnung to MahnZinssatz3 are plain int and double values with no
    /// cross-check between them here. For example, MahnlimitBetrag and MahnlimitProzent can both be
    /// set at the same time, and this class accepts both unchanged.
    /// </summary>
    public int Mahnung { get { return _persAccountRecord.Mahnung; } set { _persAccountRecord.Mahnung = value; } }
    public int Kontoauszug { get { return _persAccountRecord.Kontoauszug; } set { _persAccountRecord.Kontoauszug = value; } }
    public int Mahntext1 { get { return _persAccountRecord.Mahntext1; } set { _persAccountRecord.Mahntext1 = value; } }
    public int Mahntext2 { get { return _persAccountRecord.Mahntext2; } set { _persAccountRecord.Mahntext2 = value; } }
    public int Mahntext3 { get { return _persAccountRecord.Mahntext3; } set { _persAccountRecord.Mahntext3 = value; } }
    public int KontoauszugsText { get { return _persAccountRecord.KontoauszugsText; } set { _persAccountRecord.KontoauszugsText = value; } }
    public double MahnlimitBetrag { get { return _persAccountRecord.MahnlimitBetrag; } set { _persAccountRecord.MahnlimitBetrag = value; } }
    public double MahnlimitProzent { get { return _persAccountRecord.MahnlimitProzent; } set { _persAccountRecord.MahnlimitProzent = value; } }
    public int ZinsBerechnung { get { return _persAccountRecord.ZinsBerechnung; } set { _persAccountRecord.ZinsBerechnung = value; } }
    public double MahnZinssatz1 { get { return _persAccountRecord.MahnZinssatz1; } set { _persAccountRecord.MahnZinssatz1 = value; } }
    public double MahnZinssatz2 { get { return _persAccountRecord.MahnZinssatz2; } set { _persAccountRecord.MahnZinssatz2 = value; } }
    public double MahnZinssatz3 { get { return _persAccountRecord.MahnZinssatz3; } set { _persAccountRecord.MahnZinssatz3 = value; } }
    public int Lastschrift { get { return _persAccountRecord.Lastschrift; } set { _persAccountRecord.Lastschrift = value; } }
    public int Verfahren { get { return _persAccountRecord.Verfahren; } set { _persAccountRecord.Verfahren = value; } }
    public int MandantenBank { get { return _persAccountRecord.MandantenBank; } set { _persAccountRecord.MandantenBank = value; } }
    public int ZahlungsTrager { get { return _persAccountRecord.ZahlungsTrager; } set { _persAccountRecord.ZahlungsTrager = value; } }
    /// <summary>
    /// The members ending in RA repeat the address set above under separate names. Each forwards to
    /// its own RA property on the inner record, so writing Strasse never changes StrasseRA, and the
    /// reverse holds too.
    /// </summary>
    public string AbweichendeAnredeRA { get { return _persAccountRecord.AbweichendeAnredeRA; } set { _persAccountRecord.AbweichendeAnredeRA = value; } }
    public string AbwZustellBezeichnung1RA { get { return _persAccountRecord.AbwZustellBezeichnung1RA; } set { _persAccountRecord.AbwZustellBezeichnung1RA = value; } }
    public string AbwZustellBezeichnung2RA { get { return _persAccountRecord.AbwZustellBezeichnung2RA; } set { _persAccountRecord.AbwZustellBezeichnung2RA = value; } }
    public string AdressArtRA { get { return _persAccountRecord.AdressArtRA; } set { _persAccountRecord.AdressArtRA = value; } }
    public DateTime AdresseGultigBisRA { get { return _persAccountRecord.AdresseGultigBisRA; } set { _persAccountRecord.AdresseGultigBisRA = value; } }
    public DateTime AdresseGultigVonRA { get { return _persAccountRecord.AdresseGultigVonRA; } set { _persAccountRecord.AdresseGultigVonRA = value; } }
    public string AdressZusatzRA { get { return _persAccountRecord.AdressZusatzRA; } set { _persAccountRecord.AdressZusatzRA = value; } }
    public string LandRA { get { return _persAccountRecord.LandRA; } set { _persAccountRecord.LandRA = value; } }
    public string OrtRA { get { return _persAccountRecord.OrtRA; } set { _persAccountRecord.OrtRA = value; } }
    public string PostfachRA { get { return _persAccountRecord.PostfachRA; } set { _persAccountRecord.PostfachRA = value; } }
    public string PostleitzahlRA { get { return _persAccountRecord.PostleitzahlRA; } set { _persAccountRecord.PostleitzahlRA = value; } }
    public string StrasseRA { get { return _persAccountRecord.StrasseRA; } set { _persAccountRecord.StrasseRA = value; } }
    public string VersandZusatzRA { get { return _persAccountRecord.VersandZusatzRA; } set { _persAccountRecord.VersandZusatzRA = value; } }
    public string NummerFremdsystem { get { return _persAccountRecord.NummerFremdsystem; } set { _persAccountRecord.NummerFremdsystem = value; } }
    /// <summary>
    /// IndivFeld is one string on the inner record. AddIndivFeld and GetIndividualFeld in the other
    /// half of this partial class only forward their call to that same record, so whatever those
    /// calls do with this value is decided by TorderelPersonalAccountRecord.
    /// </summary>
    public string IndivFeld { get { return _persAccountRecord.IndivFeld; } set { _persAccountRecord.IndivFeld = value; } }
    public int Insolvent { get { return _persAccountRecord.Insolvent; } set { _persAccountRecord.Insolvent = value; } }
    /// <summary>
    /// This property and the AddSepaMandatsreferenz and GetSepaMandatsreferenz forwarders all reach
    /// the same inner record. Any change those calls make to the field is visible here at once,
    /// with no copy held in the wrapper.
    /// </summary>
    public string SepaMandatsreferenzField { get { return _persAccountRecord.SepaMandatsreferenzField; } set { _persAccountRecord.SepaMandatsreferenzField = value; } }
    public int VerknuepftesOposKonto { get { return _persAccountRecord.VerknuepftesOposKonto; } set { _persAccountRecord.VerknuepftesOposKonto = value; } }
    /// <summary>
    /// The three dates ending in sperreBis are separate DateTime values. Nothing here checks their
    /// ordering or range against each other or against the address and bank validity dates.
    /// </summary>
    public DateTime MahnsperreBis { get { return _persAccountRecord.MahnsperreBis; } set { _persAccountRecord.MahnsperreBis = value; } }
    public DateTime LastschriftsperreBis { get { return _persAccountRecord.LastschriftsperreBis; } set { _persAccountRecord.LastschriftsperreBis = value; } }
    public DateTime ZahlungssperreBis { get { return _persAccountRecord.ZahlungssperreBis; } set { _persAccountRecord.ZahlungssperreBis = value; } }
    /// <summary>
    /// Gebuehrenberechnung and Pauschalenberechnung are ints stored apart from the numbered
    /// Mahngebuehr and Verzugspauschale doubles. Setting one of them does not fill in, clear or
    /// recompute the amounts next to it.
    /// </summary>
    public int Gebuehrenberechnung { get { return _persAccountRecord.Gebuehrenberechnung; } set { _persAccountRecord.Gebuehrenberechnung = value; } }
    public double Mahngebuehr1 { get { return _persAccountRecord.Mahngebuehr1; } set { _persAccountRecord.Mahngebuehr1 = value; } }
    public double Mahngebuehr2 { get { return _persAccountRecord.Mahngebuehr2; } set { _persAccountRecord.Mahngebuehr2 = value; } }
    public double Mahngebuehr3 { get { return _persAccountRecord.Mahngebuehr3; } set { _persAccountRecord.Mahngebuehr3 = value; } }
    public int Pauschalenberechnung { get { return _persAccountRecord.Pauschalenberechnung; } set { _persAccountRecord.Pauschalenberechnung = value; } }
    public double Verzugspauschale1 { get { return _persAccountRecord.Verzugspauschale1; } set { _persAccountRecord.Verzugspauschale1 = value; } }
    public double Verzugspauschale2 { get { return _persAccountRecord.Verzugspauschale2; } set { _persAccountRecord.Verzugspauschale2 = value; } }
    /// <summary>
    /// Last pass-through of the wrapper. Like every other property, each numbered Verzugspauschale
    /// value reads and writes its own member on the inner record, with no link between the three
    /// values here.
    /// </summary>
    public double Verzugspauschale3 { get { return _persAccountRecord.Verzugspauschale3; } set { _persAccountRecord.Verzugspauschale3 = value; } }
  }
}
