using System.Collections.Generic;
using System.Linq;

namespace Lannetra.Components.IbanBicConverter
{
    /// <summary>
    /// IBAN check (country length, ISO 13616 check digits) and the German IBAN layout: DE, two check
    /// digits, eight-digit bank code, ten-digit account number.
    /// </summary>
    public class IbanBicConverterClass : IIbanBicConverter
    {
        private static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
        {
            { "AT", 20 }, { "BE", 16 }, { "CH", 21 }, { "DE", 22 }, { "DK", 18 }, { "ES", 24 }, { "FR", 27 },
            { "GB", 22 }, { "IT", 27 }, { "LI", 21 }, { "LU", 20 }, { "NL", 18 }, { "PL", 28 }, { "SE", 24 },
        };

        public EnumIbanConverterStatus CheckIban(string iban)
        {
            string text = Normalize(iban);
            if (text.Length < 5 || !text.All(char.IsLetterOrDigit) || !char.IsLetter(text[0]) || !char.IsLetter(text[1]))
            {
                return EnumIbanConverterStatus.IBAN_INVALID_CHARACTERS;
            }

            int length;
            bool knownCountry = Lengths.TryGetValue(text.Substring(0, 2), out length);
            if (knownCountry && text.Length != length)
            {
                return EnumIbanConverterStatus.IBAN_WRONG_LENGTH;
            }

            if (Mod97(text.Substring(4) + text.Substring(0, 4)) != 1)
            {
                return EnumIbanConverterStatus.IBAN_WRONG_CHKSUM;
            }

            // Without a length rule for the country only the check digits could be confirmed.
            return knownCountry ? EnumIbanConverterStatus.IBAN_OK : EnumIbanConverterStatus.IBAN_LENGTH_OK_CHKSUM_OK;
        }

        public IbanBicConverterResponse RetrieveAccountNumberAndBankCode(string iban)
        {
            string text = Normalize(iban);
            if (!text.StartsWith("DE") || CheckIban(text) != EnumIbanConverterStatus.IBAN_OK)
            {
                return new IbanBicConverterResponse { Success = false, Iban = text };
            }

            return new IbanBicConverterResponse { Success = true, Iban = text, BankCode = text.Substring(4, 8), AccountNumber = text.Substring(12) };
        }

        public IbanBicConverterResponse RetrieveIban(string bankCode, string accountNumber)
        {
            bankCode = Normalize(bankCode);
            accountNumber = Normalize(accountNumber);
            if (bankCode.Length != 8 || accountNumber.Length == 0 || accountNumber.Length > 10 || !(bankCode + accountNumber).All(char.IsDigit))
            {
                return new IbanBicConverterResponse { Success = false, BankCode = bankCode, AccountNumber = accountNumber };
            }

            string bban = bankCode + accountNumber.PadLeft(10, '0');
            int check = 98 - Mod97(bban + "DE00");
            return new IbanBicConverterResponse { Success = true, Iban = "DE" + check.ToString("00") + bban, BankCode = bankCode, AccountNumber = accountNumber };
        }

        private static string Normalize(string text)
        {
            return (text ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
        }

        /// <summary>
        /// The remainder by 97 of the number that the text spells, letters counting A=10 ... Z=35.
        /// </summary>
        private static int Mod97(string text)
        {
            int rest = 0;
            foreach (char c in text)
            {
                int value = char.IsDigit(c) ? c - '0' : c - 'A' + 10;
                rest = (value < 10 ? rest * 10 + value : rest * 100 + value) % 97;
            }
            return rest;
        }
    }
}
