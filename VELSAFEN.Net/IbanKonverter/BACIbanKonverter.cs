namespace VELSAFEN.Net.IbanKonverter
{
    /// <summary>The bank code and account number that an IBAN holds.</summary>
    public interface IBACIbanKonverterResponse
    {
        string BankCode { get; }
        string AccountNumber { get; }
    }

    /// <summary>Reads bank code and account number from a German IBAN (DEpp BBBBBBBB KKKKKKKKKK).</summary>
    public class BACIbanKonverter
    {
        private class Response : IBACIbanKonverterResponse
        {
            public string BankCode { get; set; }
            public string AccountNumber { get; set; }
        }

        /// <summary>Null for an IBAN of another country or form.</summary>
        public IBACIbanKonverterResponse RetrieveAccountNumberAndBankCode(string iban)
        {
            iban = (iban ?? "").Replace(" ", "").ToUpperInvariant();
            if (iban.Length != 22 || !iban.StartsWith("DE"))
                return null;
            return new Response { BankCode = iban.Substring(4, 8), AccountNumber = iban.Substring(12) };
        }
    }
}
