using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace VELSAFEN.Net.Swift
{
    /// <summary>A statement of holdings (securities account, the content of HIWPD) in SWIFT MT535-style form.</summary>
    public class BACSwiftStatementOfHoldings
    {
        public enum SwiftTypes
        {
            MT535,
            MT536,
            MT537,
            MT571,
            SwiftMT535 = MT535,
            SwiftMT508
        }

        private readonly List<BACSwiftStatementOfHoldingsEntry> entries = new List<BACSwiftStatementOfHoldingsEntry>();

        public BACSwiftStatementOfHoldings(SwiftTypes swiftType)
        {
            SwiftType = swiftType;
            PageNumber = "1";
            StatementPeriod = DateTime.Now;
        }

        public SwiftTypes SwiftType { get; private set; }
        public string PageNumber { get; set; }
        public string SafekeepingAccount { get; set; }
        public DateTime StatementPeriod { get; set; }
        public string FinalValueCurrency { get; private set; }
        public decimal? FinalValue { get; private set; }

        public List<BACSwiftStatementOfHoldingsEntry> StatementOfHoldingsEntries
        {
            get { return entries; }
        }

        /// <summary>Sets the total value of the account.</summary>
        public void SetFinalValue(string currency, decimal value)
        {
            FinalValueCurrency = currency;
            FinalValue = value;
        }

        internal static string Amount(decimal value)
        {
            return (value < 0 ? "N" : "") + Math.Abs(value).ToString("0.00#####", CultureInfo.InvariantCulture).Replace('.', ',');
        }

        /// <summary>The MT535 text: general block, one FIN block per entry, the total in ADDINFO.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(":16R:GENL\r\n:28E:").Append(PageNumber).Append("/ONLY\r\n:98A::STAT//")
              .Append(StatementPeriod.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Append("\r\n:97A::SAFE//").Append(SafekeepingAccount)
              .Append("\r\n:16S:GENL\r\n");
            foreach (BACSwiftStatementOfHoldingsEntry entry in entries)
                entry.Write(sb);
            if (FinalValue != null)
                sb.Append(":16R:ADDINFO\r\n:19A::HOLP//").Append(FinalValueCurrency).Append(Amount(FinalValue.Value)).Append("\r\n:16S:ADDINFO\r\n");
            return sb.Append('-').ToString();
        }
    }

    /// <summary>One security of a statement of holdings.</summary>
    public class BACSwiftStatementOfHoldingsEntry
    {
        private readonly List<BACSwiftStatementOfHoldingsSubentry> subentries = new List<BACSwiftStatementOfHoldingsSubentry>();

        public BACSwiftStatementOfHoldingsEntry(BACSwiftStatementOfHoldings statement)
        {
            Statement = statement;
            PricePerUnitQualifier = "MRKT";
            SecuritiesQualifier = "AGGR";
            SecuritiesType = "UNIT";
        }

        public BACSwiftStatementOfHoldings Statement { get; private set; }
        public string ISIN { get; set; }
        public string WKN { get; set; }
        public string IdentificationOfSecurities { get; set; }
        public string PricePerUnitQualifier { get; set; }
        public decimal PricePerUnitAmount { get; set; }
        public string PricePerUnitCurrencyCode { get; set; }
        public decimal? InitialPricePerUnitAmount { get; set; }
        public string InitialPricePerUnitCurrencyCode { get; set; }
        public DateTime DateOfPrice { get; set; }
        public string SecuritiesQualifier { get; set; }
        public string SecuritiesType { get; set; }
        public decimal SecuritiesQuantity { get; set; }
        public decimal BlockedSecuritiesQuantity { get; set; }
        public decimal CostPriceValue { get; set; }
        public string CostPriceCurrency { get; set; }
        public decimal? CurrentLossProfit { get; set; }
        public string ValueCurrency { get; private set; }
        public decimal? Value { get; private set; }

        public List<BACSwiftStatementOfHoldingsSubentry> Subentries
        {
            get { return subentries; }
        }

        public void AddSubentry(BACSwiftStatementOfHoldingsSubentry subentry)
        {
            subentries.Add(subentry);
        }

        /// <summary>Sets the value of the holding.</summary>
        public void SetValue(string currency, decimal value)
        {
            ValueCurrency = currency;
            Value = value;
        }

        internal void Write(StringBuilder sb)
        {
            sb.Append(":16R:FIN\r\n:35B:ISIN ").Append(ISIN);
            if (!string.IsNullOrEmpty(WKN))
                sb.Append("\r\n/DE/").Append(WKN);
            if (!string.IsNullOrEmpty(IdentificationOfSecurities))
                sb.Append("\r\n").Append(IdentificationOfSecurities);
            sb.Append("\r\n:90B::").Append(PricePerUnitQualifier).Append("//ACTU/").Append(PricePerUnitCurrencyCode)
              .Append(BACSwiftStatementOfHoldings.Amount(PricePerUnitAmount)).Append("\r\n");
            if (DateOfPrice != DateTime.MinValue)
                sb.Append(":98A::PRIC//").Append(DateOfPrice.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Append("\r\n");
            sb.Append(":93B::").Append(SecuritiesQualifier).Append("//").Append(SecuritiesType).Append('/')
              .Append(BACSwiftStatementOfHoldings.Amount(SecuritiesQuantity)).Append("\r\n");
            foreach (BACSwiftStatementOfHoldingsSubentry subentry in subentries)
                subentry.Write(sb);
            if (Value != null)
                sb.Append(":19A::HOLD//").Append(ValueCurrency).Append(BACSwiftStatementOfHoldings.Amount(Value.Value)).Append("\r\n");
            if (CostPriceValue != 0)
                sb.Append(":70E::HOLD//").Append(CostPriceCurrency).Append(BACSwiftStatementOfHoldings.Amount(CostPriceValue)).Append("\r\n");
            sb.Append(":16S:FIN\r\n");
        }
    }

    /// <summary>A sub-balance of a holding (e.g. blocked or registered units).</summary>
    public class BACSwiftStatementOfHoldingsSubentry
    {
        public string Qualifier { get; private set; }
        public string QuantityType { get; private set; }
        public string Code { get; private set; }
        public decimal Value { get; private set; }
        public bool HasValue { get; private set; }

        /// <summary>Sets the sub-balance: its qualifier, quantity type, code and quantity.</summary>
        public void SetBalance(string qualifier, string quantityType, string code, decimal quantity)
        {
            Qualifier = qualifier;
            QuantityType = quantityType;
            Code = code;
            Value = quantity;
            HasValue = true;
        }

        internal void Write(StringBuilder sb)
        {
            sb.Append(":16R:SUBBAL\r\n:93C::").Append(Qualifier).Append("//").Append(QuantityType).Append('/').Append(Code).Append('/')
              .Append(BACSwiftStatementOfHoldings.Amount(Value)).Append("\r\n:16S:SUBBAL\r\n");
        }
    }
}
