// Stand-in for the bank-code directory of the native bank-code controls (garrilor): a small table
// of German bank codes with BIC and bank name, and IBANs built from bank code and account number
// with check digits computed as ISO 13616 says.
using System;
using System.Linq;

namespace Axgarrilor
{
    internal static class BankCodeTable
    {
        private static readonly string[][] Banks =
        {
            new[] { "10000000", "MARKDEF1100", "Bundesbank Berlin" },
            new[] { "10010010", "PBNKDEFFXXX", "Postbank Berlin" },
            new[] { "10070000", "DEUTDEBBXXX", "Deutsche Bank Berlin" },
            new[] { "12030000", "BYLADEM1001", "Deutsche Kreditbank Berlin" },
            new[] { "20040000", "COBADEHHXXX", "Commerzbank Hamburg" },
            new[] { "37040044", "COBADEFFXXX", "Commerzbank Köln" },
            new[] { "37050198", "COLSDE33XXX", "Sparkasse KölnBonn" },
            new[] { "43060967", "GENODEM1GLS", "GLS Gemeinschaftsbank" },
            new[] { "50010517", "INGDDEFFXXX", "ING-DiBa" },
            new[] { "70020270", "HYVEDEMMXXX", "UniCredit Bank - HypoVereinsbank" },
        };

        internal static string[] ByBlz(int blz)
        {
            return Banks.FirstOrDefault(b => b[0] == blz.ToString("00000000"));
        }

        internal static string[] ByBic(string bic)
        {
            return Banks.FirstOrDefault(b => string.Equals(b[1], bic, StringComparison.OrdinalIgnoreCase)
                || (bic != null && bic.Length == 8 && b[1].StartsWith(bic, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The German IBAN of the account: DE, two check digits, bank code, account number with
        /// leading zeros to ten digits.
        /// </summary>
        internal static string Iban(string blz, string accountNumber)
        {
            string bban = blz + accountNumber.PadLeft(10, '0');
            // Check digits: 98 minus (BBAN + "DE00" with letters as numbers, D=13 E=14) mod 97.
            int rest = (bban + "131400").Aggregate(0, (r, digit) => (r * 10 + (digit - '0')) % 97);
            int check = 98 - rest;
            return "DE" + check.ToString("00") + bban;
        }
    }
}
