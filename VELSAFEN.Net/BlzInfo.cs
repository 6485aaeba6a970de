using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;

namespace VELSAFEN.Net
{
    /// <summary>Bank-code information: IBANs built from German bank code and account number, BICs from the bank-code list (BankCodes.txt).</summary>
    public class BlzInfo
    {
        private static Dictionary<string, string[]> banks;

        /// <summary>The rows "bank code;BIC;name" of the list shipped with the library.</summary>
        internal static Dictionary<string, string[]> Banks
        {
            get
            {
                if (banks == null)
                {
                    Dictionary<string, string[]> list = new Dictionary<string, string[]>();
                    using (Stream stream = typeof(BlzInfo).Assembly.GetManifestResourceStream("VELSAFEN.Net.BankCodes.txt"))
                    using (StreamReader reader = new StreamReader(stream))
                        for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                            if (line.Length > 0 && line[0] != '#')
                                list[line.Split(';')[0]] = line.Split(';');
                    banks = list;
                }
                return banks;
            }
        }

        /// <summary>The IBAN of a German account: DE, check digits (ISO 7064 mod 97-10), bank code, account number to 10 digits.</summary>
        public string GenerateIBAN(string countryCode, string bankCode, string accountNumber, string unused1, string unused2)
        {
            string bban = bankCode + (accountNumber ?? "").PadLeft(10, '0');
            string numeric = bban + Digits(countryCode) + "00";
            int check = 98 - (int)(BigInteger.Parse(numeric, CultureInfo.InvariantCulture) % 97);
            return countryCode + check.ToString("00", CultureInfo.InvariantCulture) + bban;
        }

        /// <summary>Whether an IBAN's check digits are right (ISO 7064 mod 97-10).</summary>
        public static bool IsValidIBAN(string iban)
        {
            iban = (iban ?? "").Replace(" ", "").ToUpperInvariant();
            if (iban.Length < 15 || iban.Length > 34 || !char.IsLetter(iban[0]) || !char.IsLetter(iban[1]))
                return false;
            string numeric = "";
            foreach (char c in iban.Substring(4) + iban.Substring(0, 4))
            {
                if (char.IsDigit(c))
                    numeric += c;
                else if (c >= 'A' && c <= 'Z')
                    numeric += (c - 'A' + 10).ToString(CultureInfo.InvariantCulture);
                else
                    return false;
            }
            return BigInteger.Parse(numeric, CultureInfo.InvariantCulture) % 97 == 1;
        }

        /// <summary>The BIC of a German IBAN's bank, or null; <paramref name="exactResult"/> tells whether the bank code is listed.</summary>
        public string FindBIC(string iban, ref bool exactResult)
        {
            string[] bank;
            exactResult = iban != null && iban.Length >= 12 && Banks.TryGetValue(iban.Substring(4, 8), out bank);
            return exactResult ? Banks[iban.Substring(4, 8)][1] : null;
        }

        private static string Digits(string letters)
        {
            string digits = "";
            foreach (char c in letters.ToUpperInvariant())
                digits += (c - 'A' + 10).ToString(CultureInfo.InvariantCulture);
            return digits;
        }
    }

    /// <summary>A date of a standing order, given as yyyyMMdd; "virtual" if it names no real day (e.g. 20240231).</summary>
    public struct VirtualDate
    {
        public bool isVirtual;
        public int Year;
        public int Month;
        public int Day;

        public DayOfWeek DayOfWeek
        {
            get { return isVirtual ? DayOfWeek.Sunday : new DateTime(Year, Month, Day).DayOfWeek; }
        }

        public static VirtualDate Parse(string text)
        {
            VirtualDate date = new VirtualDate();
            if (text == null || text.Length != 8)
            {
                date.isVirtual = true;
                return date;
            }
            date.Year = int.Parse(text.Substring(0, 4), CultureInfo.InvariantCulture);
            date.Month = int.Parse(text.Substring(4, 2), CultureInfo.InvariantCulture);
            date.Day = int.Parse(text.Substring(6, 2), CultureInfo.InvariantCulture);
            date.isVirtual = date.Month < 1 || date.Month > 12 || date.Day < 1 || date.Day > DateTime.DaysInMonth(date.Year, date.Month);
            return date;
        }

        /// <summary>The date as yyyyMMdd, as it was parsed.</summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}{1:00}{2:00}", Year, Month, Day);
        }
    }
}
