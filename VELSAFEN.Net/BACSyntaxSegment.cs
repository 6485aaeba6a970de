using System;
using System.Collections.Generic;
using System.Globalization;

namespace VELSAFEN.Net
{
    /// <summary>One data element of a segment syntax: its group, name and type (an, num, jn, dat, wrt, bin).</summary>
    public class BACSyntaxElement
    {
        public string Group { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }

        /// <summary>Other names the scrapers write this element under.</summary>
        internal string[] Aliases = new string[0];

        internal bool Is(string name)
        {
            return Name == name || Array.IndexOf(Aliases, name) >= 0;
        }
    }

    public class BACSyntaxElements : List<BACSyntaxElement>
    {
        public BACSyntaxElement FindElementByName(string name)
        {
            return Find(e => e.Name == name || e.Group == name);
        }
    }

    /// <summary>
    /// The syntax of a segment type: the names of its data element groups and elements in their order, so that
    /// segments read from FinTS text can be addressed by name. A group written <c>Name*</c> repeats (Name1, Name2...).
    /// <c>Name|Other</c> also knows a group or element under the name a scraper writes; <c>_</c> is a place no name is
    /// known for. A definition keyed <c>TYPE:version</c> holds the layout that the scrapers write for that version.
    /// </summary>
    public class BACSyntaxSegment
    {
        private const string KTV = "(Kontonummer,Unterkontomerkmal,Laenderkennzeichen|Länderkennzeichen:num,Kreditinstitutscode|BLZ)";
        // The account group of the user parameter data also under the names the scrapers write it (GardeZa, SolleRex,
        // MelleRix, SolleBex's depots, BHW's contracts; '~' stands for a space).
        private const string UpdKTV = "(Kontonummer|KIK~Kontonummer~(-unterkontomerkmal)|accountNumber|1.4,Unterkontomerkmal," +
            "Laenderkennzeichen|Länderkennzeichen|Kontoart|countryCode|1.1:num,Kreditinstitutscode|BLZ|KIK~Bankleitzahl~(-oder~Kreditinstitutscode)|bankIdentification|1.2)";
        private const string Saldo = "(SollHaben,Wert:wrt,Waehrung,Datum:dat)";
        private const string CardSaldo = "(Kontonummer,Wert|BPDExtendedFieldCurrency|amount:wrt,SollHaben|BPDExtendedFieldCurrencyType|shift," +
            "Waehrung|BPDExtendedFieldCurrencyFinalCurrency|currency,Datum|BPDExtendedFieldAccountPartnerBIC|date:dat)";

        private static readonly Dictionary<string, string> Definitions = new Dictionary<string, string>
        {
            { "HNHBK", "Nachrichtengroesse1 HBCIVersion1:num DialogID1 Nachrichtennummer1:num" },
            { "HNHBS", "Nachrichtennummer1:num" },
            { "HNSHK", "Sicherheitsprofil1(Verfahren,Version:num) Sicherheitsfunktion1:num Sicherheitskontrollreferenz1 Bereich1:num Rolle1:num" },
            { "HNSHA", "Sicherheitskontrollreferenz1 Validierungsresultat1 BenutzerdefinierteSignatur1(PIN,Wert1)" },
            { "HKIDN", "KTV1(Laenderkennzeichen:num,Kreditinstitutscode) KundenID1 KundensystemID1 KundensystemStatus1:num" },
            { "HKVVB", "BPDVersion1:num UPDVersion1:num Dialogsprache1:num Produktbezeichnung1 Produktversion1" },
            { "HKEND", "DialogID1" },
            { "HKSAL", "KTV1" + KTV + " AlleKonten1:jn MaxEintraege1:num Aufsetzpunkt1" },
            { "HISAL", "KTV1" + KTV + " Kontoproduktbezeichnung1 Kontowaehrung1 GebuchterSaldo1" + Saldo + " VorgemerkterSaldo1" + Saldo },
            { "HKKAZ", "KTV1" + KTV + " AlleKonten1:jn DatumVon1:dat DatumBis1:dat MaxEintraege1:num Aufsetzpunkt1" },
            { "HIKAZ", "GebuchteUmsaetze1:bin NichtGebuchteUmsaetze1:bin" },
            { "HKCCS", "KTV1(IBAN,BIC) SEPADescriptor1 SEPApainMessage1:bin" },
            { "HKTAN", "TanProzess1:num Segmentkennung1 Auftragshashwert1 Auftragsreferenz1 WeitereTanFolgt1:jn TanMedium1" },
            { "HITAN", "TanProzess1:num Auftragshashwert1 Auftragsreferenz1 Challenge1 ChallengeHHDUC1:bin Gueltigkeit1 TanMedium1 Sicherheitsfunktion1:num" },
            { "HIRMG", "Rueckmeldung*(Code,Bezugselement,Text,Text1,Text2,Text3,Text4,Text5,Text6,Text7,Text8,Text9,Text10)" },
            { "HIRMS", "Rueckmeldung*(Code,Bezugselement,Text,Text1,Text2,Text3,Text4,Text5,Text6,Text7,Text8,Text9,Text10)" },
            { "HIBPA", "BPDVersion1:num KTV1(Laenderkennzeichen:num,Kreditinstitutscode) Kreditinstitutsbezeichnung1 AnzahlGeschaeftsvorfallarten1:num" },
            { "HIUPA", "KundenID1 UPDVersion1:num UPDVerwendung1:num" },
            { "HIUPD", "KTV1|KTV|Konto|accountIdentification|S2090" + UpdKTV + " IBAN1 KundenID1|Kunden-ID Kontoart1|Kontoart Kontowaehrung1|Kontowährung NameKontoinhaber1 NameKontoinhaber2 Kontoproduktbezeichnung1|Kontoproduktbezeichnung" },
            // The layouts the scrapers write by position (0-based group and element indexes): PrivoRa's account
            // (HISAL 5) and its card balance and bookings (HIKAU 1; TorvaNo's statement joins it, groups and elements
            // named by their numbers, STLZ1, 2... its bookings), MilesAndMore's card statement (HIKKU 1), dorteTia's
            // balance (HISAL 6; BankOfScotland's and MelraRix's names join it) and its accounts (HIUPD 3; Barclaycard's
            // names join it), MilesAndMore's card limits (HIKAZ 1; Barclaycard's and MelraRix's card balance and bookings
            // join it), Barclaycard's card
            // balance (HIKAS 1), RaboBank's accounts (DKKKU2 6) and its statement (MT940Umsaetze 6); SolleRex's card
            // balance and bookings (HISAL 6, HIKAA 1), MelraRix's card (HIVISC 5), dorteTia's and BankOfScotland's statements
            // (HIKAZ 5, HKKAZek); TorvaNo's cards and their balances (HITAB 5 and 6, groups and elements named by their
            // numbers), MilesAndMore's cards (HKKTU 3).
            { "HISAL:5", "KTV1(Laenderkennzeichen,Kreditinstitutscode,Unterkontomerkmal,Kontonummer)" },
            { "HIKAU:1", "_ KTV1(Kontonummer) GebuchterSaldo1|6(Kontonummer,SollHaben|1.1,Wert|1.2:wrt,Waehrung,Datum|1.4:dat) KundenID1 Umsatz|buchung|STLZ*(konto|2.1," +
                "Buchungsdatum|datum|2.2:dat,Valuta|valuta|2.3:dat,wert:wrt,Betrag|betrag|3.2:wrt,Waehrung|currency,SollHaben|bdmk|3.3,saldobetrag:wrt,saldocurrency,saldobdmk," +
                "Buchungstext1|4.1,Buchungstext2|4.2,Buchungstext3|4.3,Buchungstext4|4.4,nachsichtig|6.1:jn)" },
            { "HIKKU:1", "_ KTV1(_,Kontonummer) _ _ GebuchterSaldo1(_,Wert:wrt,SollHaben,Datum:dat,Waehrung) Umsatz|StatementOfAccountRecordTransactionFieldGroup*(Kontonummer,_," +
                "Valuta:dat,Buchungsdatum:dat,_,_,_,_,Betrag:wrt,Waehrung,SollHaben,Buchungstext1,Buchungstext2,Buchungstext3,Buchungstext4,Gebucht:jn)" },
            { "HISAL:6", "_ KTV1|Kontoverbindung(_,Kontonummer,Unterkontomerkmal,Laenderkennzeichen|Länderkennzeichen:num,Kontowaehrung,_,_,Kreditinstitutscode|BLZ) " +
                "Kontowaehrung1|Kontowährung _ _ Kontoproduktbezeichnung1|Kontoproduktbezeichnung GebuchterSaldo1|Saldo|balance|SaldoMaster(_,Waehrung|Währung|currency," +
                "SollHaben|Kreditkennzeichen|shift|Saldo-Betrag,Datum|date|DatumKontostandsaenderung:dat,Wert|Betrag|amount|Saldo~(ohne~evtl.~Komma):wrt)" },
            { "HIUPD:3", "_ _ _ _ KTV1|CommStructureRespIDHIUPA(_,Kontonummer|BPDExtendedFieldBankAccountNum,Unterkontomerkmal,Laenderkennzeichen,Kontowaehrung)" },
            { "HIKAS:1", "GebuchterSaldo1|RespMessageHIKAS" + CardSaldo },
            { "HIKAZ:1", "_ KTV1(_,Kontonummer) VerfuegbarerBetrag1(_,Wert:wrt,SollHaben,Waehrung) Kreditlimit1(_,Wert:wrt,SollHaben,Waehrung,Datum:dat) " +
                "GebuchterSaldo1|RespMessageHIKAZ|kontonr" + CardSaldo + " KundenID1|BPDExtendedFieldBankAccountNum|cardid KundenID2|BPDExtendedFieldAccountID|visaid " +
                "Umsatz|MT940Field1|stla.*(Kontonummer|BPDExtendedFieldBankAccountNum|acctid,Buchungsdatum|BPDExtendedFieldAccountID|bookdate:dat," +
                "Valuta|BPDExtendedFieldBankName|postdate:dat,Betrag|BPDExtendedFieldCurrency|value:wrt,Waehrung|BPDExtendedFieldCurrencyType|currency," +
                "SollHaben|BPDExtendedFieldCurrencyFinalCurrency|shift,Buchungstext1|BPDGVVersion|textkey,Buchungstext2|BPDVUPA|primanotanr," +
                "Buchungstext3|BPDElementName|purpose,Buchungstext4|BPDMaxTransfersSummary|purpose2,Gebucht|BPDMaxMsgSizeSummary|status:jn,_|valutadate:dat)" },
            { "HIKAA:1", "KTV1|Konto1(Kontonummer) KontoMaster1 Zugelassene_Kontomerkmale1 GebuchterSaldo1|Saldo_auf_Kartengeld_CardAccounting_ItemAmounts1(" +
                "Wert|Saldo~(ohne~evtl.~Komma):wrt,SollHaben|Saldo-Betrag,Waehrung|CategoryPurpose_Proprietary,Datum|DatumKontostandsaenderung:dat) " +
                "Umsatz|Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems*(Kontonummer|" +
                "A_InteraccountSettlementConstituent_Identification_PartyIdentification35_Identification_Account,Buchungsdatum|EntryDate:dat," +
                "Valuta|TransactionDate:dat,Betrag|Amount:wrt,_|CategoryPurpose_Proprietary,SollHaben|Indicator,Buchungstext1|AdditionalTransactionInformation," +
                "Buchungstext2|Info,Buchungstext3|MerchantData,Buchungstext4|Region,Gebucht|OutOfLimit:jn)" },
            { "HIKAZ:5", "_ _ GebuchteUmsaetze1(_,1:bin)" },
            { "HKKAZek", "GebuchteUmsaetze1|Gebuchte~Umsätze:bin" },
            { "HIVISC:5", "KTV1|vop(Kontonummer|visaid,Kundennummer|kunr,Kreditinstitutscode|blz)" },
            { "HIWPA", "KTV1|accountNumber" + UpdKTV },
            { "HITAB", "_|1 KTV1|2(Kontonummer|1,Laenderkennzeichen|2:num,Kreditinstitutscode|3) _ Kontoproduktbezeichnung1|4 _|5 " +
                "GebuchterSaldo1|6(SollHaben|1.1,Wert|1.2:wrt,_|1.3,Datum|1.4:dat) _|7" },
            { "HKKTU:3", "_ KTV1(_,Kontoproduktbezeichnung,Kontonummer,Unterkontomerkmal,Kreditinstitutscode,KundenID) Kontowaehrung1(_,Waehrung)" },
            { "HIKAZ:6", "GebuchteUmsaetze1:bin NichtGebuchteUmsaetze1:bin KTV1|ACC2(Kontonummer|KIK-Leskz,Kontowaehrung)" },
            { "DKKKU2:6", "_ Kontoproduktbezeichnung1(_,Name,_,BIC) KTV1(_,Kontonummer,IBAN,_,Laenderkennzeichen,Kreditinstitutscode) KundenID1(_,ID) Kontowaehrung1(_,Waehrung)" },
            { "MT940Umsaetze:6", "_ GebuchteUmsaetze1(_,1:bin)" },
            { "HISALS", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num" },
            { "HIKAZS", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num Parameter1(Speicherzeitraum:num,EingabeAnzahlErlaubt:jn,AlleKontenErlaubt:jn)" },
            { "DIKKUS", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num Parameter1(Speicherzeitraum:num,EingabeAnzahlErlaubt:jn)" },
            { "HITANS", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num Verfahren*(Sicherheitsfunktion:num,TanProzess,Name)" },
            { "HICSES", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num Parameter1(MinVorlaufzeit:num,MaxVorlaufzeit:num)" },
            { "HIEKAS", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num Text(KontoauszugsnummerErlaubt:jn,QuittierungErforderlich:jn,KontoauszugsjahrErlaubt:jn,Format1)" },
            { "HIPINS", "MaxAuftraege1:num MinSignaturen1:num Sicherheitsklasse1:num Parameter1(MinPinLaenge:num,MaxPinLaenge:num,MaxTanLaenge:num,EingabeAnzahlErlaubt:jn)" },
            { "HISPAS", "Kontoverbindung*(IstSepaKonto,IBAN,BIC,Kontonummer,Unterkontomerkmal,Laenderkennzeichen,Kreditinstitutscode)" },
        };

        private static readonly Dictionary<string, BACSyntaxSegment> Cache = new Dictionary<string, BACSyntaxSegment>();

        private readonly List<string> groupNames = new List<string>();
        private readonly Dictionary<string, List<BACSyntaxElement>> elements = new Dictionary<string, List<BACSyntaxElement>>();
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        private string repeatedGroup;
        private BACSyntaxElements syntaxElements = new BACSyntaxElements();

        public string Type { get; private set; }

        public BACSyntaxElements SyntaxElements
        {
            get { return syntaxElements; }
        }

        /// <summary>The syntax of a segment type, or null if none is known.</summary>
        public static BACSyntaxSegment Find(string type, int version)
        {
            if (type == null)
                return null;
            lock (Cache)
            {
                BACSyntaxSegment syntax;
                string key = type + ":" + version.ToString(CultureInfo.InvariantCulture);
                if (!Cache.TryGetValue(key, out syntax))
                {
                    string definition;
                    syntax = Definitions.TryGetValue(key, out definition) || Definitions.TryGetValue(type, out definition) ? Parse(type, definition) : null;
                    Cache[key] = syntax;
                }
                return syntax;
            }
        }

        private static BACSyntaxSegment Parse(string type, string definition)
        {
            BACSyntaxSegment syntax = new BACSyntaxSegment { Type = type };
            foreach (string part in definition.Split(' '))
            {
                int open = part.IndexOf('(');
                string head = open < 0 ? part : part.Substring(0, open);
                string[] nameType = head.Split(':');
                string[] names = nameType[0].TrimEnd('*').Replace('~', ' ').Split('|');
                string name = names[0] == "_" ? "_" + (syntax.groupNames.Count + 1).ToString(CultureInfo.InvariantCulture) : names[0];
                foreach (string alias in names)
                    syntax.aliases[alias] = name;
                if (nameType[0].EndsWith("*", StringComparison.Ordinal))
                    syntax.repeatedGroup = name;
                else
                    syntax.groupNames.Add(name);
                List<BACSyntaxElement> list = new List<BACSyntaxElement>();
                if (open < 0)
                    list.Add(new BACSyntaxElement { Group = name, Name = "1", DataType = nameType.Length > 1 ? nameType[1] : "an" });
                else
                    foreach (string e in part.Substring(open + 1, part.Length - open - 2).Split(','))
                    {
                        string[] en = e.Split(':');
                        string[] elementNames = en[0].Replace('~', ' ').Split('|');
                        list.Add(new BACSyntaxElement { Group = name, Name = elementNames[0] == "_" ? "_" + (list.Count + 1).ToString(CultureInfo.InvariantCulture) : elementNames[0],
                            Aliases = elementNames, DataType = en.Length > 1 ? en[1] : "an" });
                    }
                syntax.elements[name] = list;
                syntax.syntaxElements.AddRange(list);
            }
            return syntax;
        }

        /// <summary>The name of the group at 1-based <paramref name="position"/>.</summary>
        public string GroupName(int position)
        {
            if (position <= groupNames.Count)
                return groupNames[position - 1];
            return repeatedGroup != null
                ? repeatedGroup + (position - groupNames.Count).ToString(CultureInfo.InvariantCulture)
                : position.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The syntax's own name of a group that a scraper names otherwise (e.g. Umsatz3 for buchung3).</summary>
        private string Canonical(string name)
        {
            string canonical;
            if (aliases.TryGetValue(name, out canonical))
                return canonical;
            foreach (KeyValuePair<string, string> alias in aliases)
                if (alias.Value == repeatedGroup && name.Length > alias.Key.Length && name.StartsWith(alias.Key, StringComparison.Ordinal) && char.IsDigit(name[alias.Key.Length]))
                    return repeatedGroup + name.Substring(alias.Key.Length);
            return name;
        }

        /// <summary>The 1-based position of a group, or -1.</summary>
        public int GroupPosition(string name)
        {
            name = Canonical(name);
            int index = groupNames.IndexOf(name);
            if (index >= 0)
                return index + 1;
            int n;
            if (repeatedGroup != null && name.StartsWith(repeatedGroup, StringComparison.Ordinal) &&
                int.TryParse(name.Substring(repeatedGroup.Length), NumberStyles.None, CultureInfo.InvariantCulture, out n) && n > 0)
                return groupNames.Count + n;
            return -1;
        }

        private List<BACSyntaxElement> GroupElements(string group)
        {
            List<BACSyntaxElement> list;
            group = Canonical(group);
            if (elements.TryGetValue(group, out list))
                return list;
            if (repeatedGroup != null && GroupPosition(group) > groupNames.Count)
                return elements[repeatedGroup];
            return null;
        }

        public string ElementName(string group, int position)
        {
            List<BACSyntaxElement> list = GroupElements(group);
            return list != null && position <= list.Count ? list[position - 1].Name : position.ToString(CultureInfo.InvariantCulture);
        }

        public int ElementPosition(string group, string name)
        {
            List<BACSyntaxElement> list = GroupElements(group);
            int index = list == null ? -1 : list.FindIndex(e => e.Is(name));
            return index < 0 ? -1 : index + 1;
        }

        public BACSyntaxElement FindElement(string group, string name)
        {
            List<BACSyntaxElement> list = GroupElements(group);
            return list == null ? null : list.Find(e => e.Is(name));
        }
    }
}
