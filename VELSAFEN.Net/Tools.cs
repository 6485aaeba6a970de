using System;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace VELSAFEN.Net
{
    /// <summary>Constants of the FinTS dialog (segment types, element names, response codes and texts) and small helpers.</summary>
    public static class Tools
    {
        // Segment types.
        public const string DKBKD = "DKBKD";
        public const string DKBKU = "DKBKU";
        public const string DKBUM = "DKBUM";
        public const string DKKKS = "DKKKS";
        public const string DKKKU = "DKKKU";
        public const string HIPINS = "HIPINS";
        public const string HIRMG = "HIRMG";
        public const string HIRMS = "HIRMS";
        public const string HISPAS = "HISPAS";
        public const string HITAN = "HITAN";
        public const string HIUPA = "HIUPA";
        public const string HKAUB = "HKAUB";
        public const string HKCCS = "HKCCS";
        public const string HKCDB = "HKCDB";
        public const string HKCDE = "HKCDE";
        public const string HKCDL = "HKCDL";
        public const string HKCDN = "HKCDN";
        public const string HKCSE = "HKCSE";
        public const string HKDAB = "HKDAB";
        public const string HKDAE = "HKDAE";
        public const string HKDAL = "HKDAL";
        public const string HKDAN = "HKDAN";
        public const string HKEKA = "HKEKA";
        public const string HKEND = "HKEND";
        public const string HKIDN = "HKIDN";
        public const string HKKAU = "HKKAU";
        public const string HKKAZ = "HKKAZ";
        public const string HKKDM = "HKKDM";
        public const string HKQTG = "HKQTG";
        public const string HKSAL = "HKSAL";
        public const string HKSPA = "HKSPA";
        public const string HKTAN = "HKTAN";
        public const string HKTUE = "HKTUE";
        public const string HKUEB = "HKUEB";
        public const string HKVVB = "HKVVB";
        public const string HKWPD = "HKWPD";

        // Response codes and texts of acknowledgements (HIRMG: message, HIRMS: segment).
        public const string HIRMG3_SUCCESS = "0010";
        public const string HIRMG6_SUCCESS = "0020";
        public const string HIRMS0005_SEGMENTERROR = "9050";
        public const string HIRMS0010_MSGADM = "Nachricht entgegengenommen.";
        public const string HIRMS0010_ERRREFERRED = "Teilweise fehlerhaft.";
        public const string HIRMS0080_GENERROR = "Allgemeiner Fehler.";
        public const string HIRMS3050_ORDERSEGMENT = "Auftrag nicht ausgeführt - Geschäftsvorfall nicht unterstützt.";
        public const string HS_NOERROR = "Angemeldet.";
        public const string HS_SUCCESS = "Auftrag ausgeführt.";
        public const string HS_ADDITIONALINFO = "Dialog beendet.";
        public const string HS_WAITING = "Auftrag empfangen - Sicherheitsfreigabe erforderlich.";

        // Data element groups and elements (names of the segment syntax, see BACSyntaxSegment).
        public const string DE_ACCOUNTSUFFIX = "Konto";
        public const string DE_ACCOUNT_ALLOWED = "KontoErlaubt";
        public const string DE_ALLACCS = "MaxEintraege1";
        public const string DE_ALLACCS_ALLOWED = "AlleKontenErlaubt";
        public const string DE_ALLOWED_FORMAT = "Format";
        public const string DE_ALLOWED_TEXTKEY = "Textschluessel";
        public const string DE_AMOUNT = "Betrag1";
        public const string DE_BIC = "BIC";
        public const string DE_BLZ = "Kreditinstitutscode";
        public const string DE_BPD_VERSION = "BPDVersion1";
        public const string DE_CURRENCY = "Waehrung";
        public const string DE_CUSTOMERIDENT = "KundensystemStatus1";
        public const string DE_DEADLINE_MAX = "MaxVorlaufzeit";
        public const string DE_DEADLINE_MIN = "MinVorlaufzeit";
        public const string DE_DELTADAYS = "Speicherzeitraum";
        public const string DE_DIALOG_ID = "DialogID1";
        public const string DE_EKA_OPTION1 = "Kontoauszugsnummer1";
        public const string DE_EKA_OPTION1_ALLOWED = "KontoauszugsnummerErlaubt";
        public const string DE_EKA_OPTION2 = "Kontoauszugsjahr1";
        public const string DE_EKA_OPTION2_ALLOWED = "KontoauszugsjahrErlaubt";
        public const string DE_EKA_OPTION3 = "MaxEintraegeKontoauszug1";
        public const string DE_EKA_OPTION3_REQUIRED = "QuittierungErforderlich";
        public const string DE_END = "DatumBis1";
        public const string DE_EXECUTIONDATE = "Ausfuehrungsdatum1";
        public const string DE_EXECUTIONDAY = "Ausfuehrungstag";
        public const string DE_FIRSTEXECUTION = "ErsteAusfuehrung";
        public const string DE_FORMAT = "Kontoauszugsformat1";
        public const string DE_HIPPD3n = "Auftragsidentifikation1";
        public const string DE_HITAN3 = "TanProzess1";
        public const string DE_HITAN3_Challenge = "ChallengeHHDUC1";
        public const string DE_HITAN3_Message = "Challenge1";
        public const string DE_HITAN3_Reference = "Auftragsreferenz1";
        public const string DE_HITAN3_SECFUNC = "Sicherheitsfunktion1";
        public const string DE_HITAN3_TANMediumName = "TanMedium1";
        public const string DE_HKTAN3 = "Auftragsreferenz1";
        public const string DE_HNSHA5 = "BenutzerdefinierteSignatur1";
        public const string DE_IBAN = "IBAN";
        public const string DE_KONTOINHABER1 = "NameKontoinhaber1";
        public const string DE_KONTOINHABER2 = "NameKontoinhaber2";
        public const string DE_KTF1 = "KTV1";
        public const string DE_KTF5 = "AlleKonten1";
        public const string DE_LAENDERKENNZEICHEN = "Laenderkennzeichen";
        public const string DE_LOCAL_ACCOUNT = "Auftraggeber";
        public const string DE_MANDATE = "EingabeAnzahlErlaubt";
        public const string DE_MAXTIME_Param = "Parameter1";
        public const string DE_MAX_USAGE_LINES = "MaxVerwendungszweckzeilen";
        public const string DE_PRODUCTCATEGORY = "Dialogsprache1";
        public const string DE_PRODUCTNAME = "Produktbezeichnung1";
        public const string DE_PRODUCTVERSION = "Produktversion1";
        public const string DE_PURPOSE = "Verwendungszweck1";
        public const string DE_RECIPIENT_NAME = "NameEmpfaenger1";
        public const string DE_RECORD_ID = "IstSepaKonto";
        public const string DE_REMOTE_ACCOUNT = "Empfaenger";
        public const string DE_RESPONSECODE = "Rueckmeldung";
        public const string DE_STANDINGORDER = "Dauerauftrag1";
        public const string DE_START = "DatumVon1";
        public const string DE_SUBACCOUNT = "Unterkontomerkmal";
        public const string DE_SYSTEMIDENT = "KundensystemID1";
        public const string DE_TEXTKEY = "Textschluessel1";
        public const string DE_TIMEUNIT = "Zeiteinheit";
        public const string DE_UNTERKONTO = "Kontonummer";
        public const string DE_UPDC = "KundenID1";
        public const string DE_UPDSTATUS = "UPDVerwendung1";
        public const string DE_UPDVERSION = "UPDVersion1";
        public const string DE_USAGE = "Verwendungszweck1";
        public const string DE_USAGE_LINE = "Zeile";
        public const string DE_USERID = "KundenID1";
        public const string DE_VALUE = "Wert";
        public const string DE_VALUE1 = "Wert1";
        public const string DE_VALUE2 = "Code";
        public const string DE_VALUE3 = "Text";

        // Other texts.
        public const string BLANK_STRING = "";
        public const string COUNTRY_CODE_GERMAN = "DE";
        public const string DOT = ".";
        public const string ERROR_ONETRANSACTION = "The message must hold exactly one transaction.";
        public const string ERROR_TRANSACTIONCODE = "The message holds no transaction code (TAN).";
        public const string TIMEUNIT_MONTHLY = "M";
        public const string TIMEUNIT_WEEKLY = "W";

        /// <summary>The text of the child element <paramref name="name"/>, or null if there is none.</summary>
        public static string GetNodeString(XmlNode node, string name)
        {
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            return child == null ? null : child.InnerText;
        }

        /// <summary>Appends a child element <paramref name="name"/> (with text, if given) and returns it.</summary>
        public static XmlElement SetNodeString(XmlNode node, string name, string value = null)
        {
            XmlDocument doc = node as XmlDocument ?? node.OwnerDocument;
            XmlElement element = doc.CreateElement(XmlConvert.EncodeLocalName(name));
            if (value != null)
                element.InnerText = value;
            node.AppendChild(element);
            return element;
        }

        /// <summary>Sets up the process for HTTPS requests (TLS 1.2, no 100-continue).</summary>
        public static void PrepareHttpRequest()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>Whether TLS 1.1 or 1.2 can be used for HTTPS (always, on .NET Framework 4.8 and Mono).</summary>
        public static bool isTLS11Or12Available()
        {
            return Enum.IsDefined(typeof(SecurityProtocolType), SecurityProtocolType.Tls12);
        }

        /// <summary>Converts text to the FinTS character set (ISO 8859-1); characters outside it become '?' unless dropped.</summary>
        public static string ConvertStringToHBCI(this string text, bool removeInvalid)
        {
            if (text == null)
                return null;
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 256 && (c >= ' ' || c == '\n' || c == '\r'))
                    sb.Append(c);
                else if (!removeInvalid)
                    sb.Append('?');
            }
            return sb.ToString();
        }

        public static string HtmlDecode(string text)
        {
            return HttpUtility.HtmlDecode(text);
        }

        public static string UrlEncode(string text)
        {
            return HttpUtility.UrlEncode(text);
        }

        public static string BytesToHexString(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        public static byte[] HexStringToBytes(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }
    }
}
