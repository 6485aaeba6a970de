namespace Lannetra.Components.IbanBicConverter
{
    /// <summary>
    /// Checks IBANs and converts between IBAN and German bank code and account number.
    /// </summary>
    public interface IIbanBicConverter
    {
        EnumIbanConverterStatus CheckIban(string iban);

        IbanBicConverterResponse RetrieveAccountNumberAndBankCode(string iban);

        IbanBicConverterResponse RetrieveIban(string bankCode, string accountNumber);
    }

    public enum EnumIbanConverterStatus
    {
        IBAN_OK,
        IBAN_OK_BANK_NOT_EXIST,
        IBAN_LENGTH_OK,
        IBAN_LENGTH_OK_CHKSUM_OK,
        IBAN_CHKSUM_OK_BANK_NOT_EXIST,
        IBAN_INVALID_CHARACTERS,
        IBAN_WRONG_LENGTH,
        IBAN_WRONG_CHKSUM
    }

    public class IbanBicConverterResponse
    {
        public bool Success { get; set; }

        public string Iban { get; set; }

        public string BankCode { get; set; }

        public string AccountNumber { get; set; }
    }
}
