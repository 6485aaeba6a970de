using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace VELSAFEN.Net.Swift
{
    /// <summary>An account statement in SWIFT MT940 form (the content of HIKAZ): balances and statement lines.</summary>
    public class BACSwiftStatement
    {
        private readonly BACSwiftStatementLines statementLines = new BACSwiftStatementLines();

        public string TransactionReferenceNumber { get; set; }
        public string AccountIdentificationCode { get; set; }
        public string StatementNumber { get; set; }
        public decimal OpeningBalanceAmount { get; set; }
        public string OpeningBalanceCurrencyCode { get; set; }
        public DateTime OpeningBalanceDate { get; set; }
        public decimal ClosingBalanceAmount { get; set; }
        public string ClosingBalanceCurrencyCode { get; set; }
        public DateTime ClosingBalanceDate { get; set; }

        public BACSwiftStatementLines StatementLines
        {
            get { return statementLines; }
        }

        public void Add(BACSwiftStatementLine line)
        {
            statementLines.Add(line);
        }

        /// <summary>The MT940 text of the statement.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(":20:").Append(TransactionReferenceNumber ?? "NONREF").Append("\r\n");
            sb.Append(":25:").Append(AccountIdentificationCode).Append("\r\n");
            sb.Append(":28C:").Append(string.IsNullOrEmpty(StatementNumber) ? "0" : StatementNumber).Append("\r\n");
            sb.Append(":60F:").Append(Balance(OpeningBalanceAmount, OpeningBalanceDate, OpeningBalanceCurrencyCode)).Append("\r\n");
            foreach (BACSwiftStatementLine line in statementLines)
                line.Write(sb);
            sb.Append(":62F:").Append(Balance(ClosingBalanceAmount, ClosingBalanceDate, ClosingBalanceCurrencyCode)).Append("\r\n-");
            return sb.ToString();
        }

        private static string Balance(decimal amount, DateTime date, string currency)
        {
            return (amount < 0 ? "D" : "C") + date.ToString("yyMMdd", CultureInfo.InvariantCulture) + (currency ?? "EUR") + Amount(amount);
        }

        internal static string Amount(decimal amount)
        {
            return Math.Abs(amount).ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',');
        }

        /// <summary>Reads the statements of an MT940 text (each ends with a line "-").</summary>
        public static List<BACSwiftStatement> Parse(string mt940)
        {
            List<BACSwiftStatement> statements = new List<BACSwiftStatement>();
            BACSwiftStatement statement = null;
            BACSwiftStatementLine line = null;
            foreach (KeyValuePair<string, string> field in Fields(mt940))
            {
                if (statement == null)
                {
                    statement = new BACSwiftStatement();
                    statements.Add(statement);
                }
                switch (field.Key)
                {
                    case "20": statement.TransactionReferenceNumber = field.Value; break;
                    case "25": statement.AccountIdentificationCode = field.Value; break;
                    case "28C": statement.StatementNumber = field.Value; break;
                    case "60F":
                    case "60M":
                        DateTime openingDate; string openingCurrency;
                        statement.OpeningBalanceAmount = ParseBalance(field.Value, out openingDate, out openingCurrency);
                        statement.OpeningBalanceDate = openingDate;
                        statement.OpeningBalanceCurrencyCode = openingCurrency;
                        break;
                    case "61":
                        line = new BACSwiftStatementLine(statement);
                        line.Read(field.Value);
                        statement.Add(line);
                        break;
                    case "86":
                        if (line != null)
                            line.ReadDetails(field.Value);
                        break;
                    case "62F":
                    case "62M":
                        DateTime closingDate; string closingCurrency;
                        statement.ClosingBalanceAmount = ParseBalance(field.Value, out closingDate, out closingCurrency);
                        statement.ClosingBalanceDate = closingDate;
                        statement.ClosingBalanceCurrencyCode = closingCurrency;
                        break;
                    case "-":
                        statement = null;
                        line = null;
                        break;
                }
            }
            return statements;
        }

        private static IEnumerable<KeyValuePair<string, string>> Fields(string mt940)
        {
            string tag = null;
            StringBuilder value = new StringBuilder();
            foreach (string raw in mt940.Replace("\r\n", "\n").Split('\n'))
            {
                Match m = Regex.Match(raw, "^:([0-9]{2}[A-Z]?):(.*)$");
                if (m.Success || raw.Trim() == "-")
                {
                    if (tag != null)
                        yield return new KeyValuePair<string, string>(tag, value.ToString());
                    tag = m.Success ? m.Groups[1].Value : null;
                    value.Clear();
                    if (m.Success)
                        value.Append(m.Groups[2].Value);
                    else
                        yield return new KeyValuePair<string, string>("-", "");
                }
                else if (tag != null)
                    value.Append(tag == "86" ? "" : "\n").Append(raw);
            }
            if (tag != null)
                yield return new KeyValuePair<string, string>(tag, value.ToString());
        }

        private static decimal ParseBalance(string text, out DateTime date, out string currency)
        {
            date = DateTime.ParseExact(text.Substring(1, 6), "yyMMdd", CultureInfo.InvariantCulture);
            currency = text.Substring(7, 3);
            decimal amount = decimal.Parse(text.Substring(10).Replace(',', '.'), CultureInfo.InvariantCulture);
            return text[0] == 'D' ? -amount : amount;
        }
    }

    public class BACSwiftStatementLines : List<BACSwiftStatementLine>
    {
    }

    /// <summary>One line of a statement (MT940 fields :61: and :86:).</summary>
    public class BACSwiftStatementLine
    {
        private readonly List<string> purposeLines = new List<string>();

        public BACSwiftStatementLine(BACSwiftStatement statement)
        {
            Statement = statement;
            TransactionType = "NMSC";
            CustomerReference = "NONREF";
            CurrencyCode = statement == null ? "EUR" : statement.ClosingBalanceCurrencyCode ?? "EUR";
        }

        public BACSwiftStatement Statement { get; private set; }
        public DateTime ValidityDate { get; set; }

        /// <summary>The entry date; optional in MT940: a line without one (unset) is entered on its value date.</summary>
        public DateTime EntryDate
        {
            get { return entryDate == default(DateTime) ? ValidityDate : entryDate; }
            set { entryDate = value; }
        }

        private DateTime entryDate;
        /// <summary>A value date that is no calendar date (e.g. 30 February) as the bank wrote it, yyyyMMdd; it then stands in the :61: line.</summary>
        public string RealValidityDate { get; set; }
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public string TransactionType { get; set; }
        public string CustomerReference { get; set; }
        public int BusinessTransactionCode { get; set; }
        public string BusinessTransactionText { get; set; }
        public string Name { get; set; }
        public string AccountNumber { get; set; }
        public string BankCode { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }

        public List<string> PurposeLines
        {
            get { return purposeLines; }
        }

        public string Purpose
        {
            get { return string.Join(" ", purposeLines); }
            set
            {
                purposeLines.Clear();
                for (string rest = value ?? ""; rest.Length > 0; rest = rest.Length > 27 ? rest.Substring(27) : "")
                    purposeLines.Add(rest.Length > 27 ? rest.Substring(0, 27) : rest);
            }
        }

        public bool ContainsSepa
        {
            get { return !string.IsNullOrEmpty(IBAN); }
        }

        internal void Write(StringBuilder sb)
        {
            sb.Append(":61:").Append(RealValidityDate != null ? RealValidityDate.Substring(2) : ValidityDate.ToString("yyMMdd", CultureInfo.InvariantCulture))
              .Append(EntryDate.ToString("MMdd", CultureInfo.InvariantCulture))
              .Append(Amount < 0 ? "D" : "C").Append(BACSwiftStatement.Amount(Amount))
              .Append(TransactionType.Length == 4 ? TransactionType : "N" + TransactionType).Append(CustomerReference ?? "NONREF").Append("\r\n");
            StringBuilder details = new StringBuilder();
            details.Append(BusinessTransactionCode.ToString("000", CultureInfo.InvariantCulture));
            details.Append("?00").Append(BusinessTransactionText);
            for (int i = 0; i < purposeLines.Count && i < 10; i++)
                details.Append("?2").Append(i).Append(purposeLines[i]);
            if (!string.IsNullOrEmpty(BankCode ?? BIC))
                details.Append("?30").Append(BIC ?? BankCode);
            if (!string.IsNullOrEmpty(AccountNumber ?? IBAN))
                details.Append("?31").Append(IBAN ?? AccountNumber);
            if (!string.IsNullOrEmpty(Name))
                details.Append("?32").Append(Name.Length > 27 ? Name.Substring(0, 27) : Name);
            string text = details.ToString();
            sb.Append(":86:");
            for (int i = 0; i < text.Length; i += 65)
                sb.Append(i > 0 ? "\r\n" : "").Append(text.Substring(i, Math.Min(65, text.Length - i)));
            sb.Append("\r\n");
        }

        internal void Read(string text)
        {
            Match m = Regex.Match(text, "^([0-9]{6})([0-9]{4})?(R?[CD])[A-Z]?([0-9]+,[0-9]*)([A-Z][A-Z0-9]{3})([^/\n]*)");
            if (!m.Success)
                throw new FormatException("Invalid MT940 statement line: " + text);
            ValidityDate = DateTime.ParseExact(m.Groups[1].Value, "yyMMdd", CultureInfo.InvariantCulture);
            EntryDate = m.Groups[2].Success
                ? new DateTime(ValidityDate.Year, int.Parse(m.Groups[2].Value.Substring(0, 2)), int.Parse(m.Groups[2].Value.Substring(2)))
                : ValidityDate;
            decimal amount = decimal.Parse(m.Groups[4].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            Amount = m.Groups[3].Value.EndsWith("D") ^ m.Groups[3].Value.StartsWith("R") ? -amount : amount;
            TransactionType = m.Groups[5].Value;
            CustomerReference = m.Groups[6].Value;
        }

        internal void ReadDetails(string text)
        {
            int code;
            if (text.Length >= 3 && int.TryParse(text.Substring(0, 3), out code))
                BusinessTransactionCode = code;
            purposeLines.Clear();
            foreach (string part in text.Substring(Math.Min(3, text.Length)).Split(new[] { '?' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.Length < 2)
                    continue;
                string value = part.Substring(2);
                switch (part.Substring(0, 2))
                {
                    case "00": BusinessTransactionText = value; break;
                    case "30": BankCode = value; break;
                    case "31": AccountNumber = value; break;
                    case "32": Name = value; break;
                    default:
                        if (part[0] == '2' || part[0] == '6')
                            purposeLines.Add(value);
                        break;
                }
            }
        }
    }
}
