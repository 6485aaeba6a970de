using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>Helpers of the scrapers: text wrapping for FinTS elements, and reading the sites' dates and amounts.</summary>
    public static class Utilities
    {
        private static readonly string[] DateFormats = { "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy", "yyyy-MM-dd", "dd/MM/yyyy", "yyyyMMdd", "dd.MM.yyyy HH:mm", "yyyy-MM-ddTHH:mm:ss" };

        /// <summary>Splits text into lines of at most <paramref name="width"/> characters, at spaces where possible.</summary>
        public static string[] WrapText(string text, int width)
        {
            List<string> lines = new List<string>();
            string rest = (text ?? "").Trim();
            while (rest.Length > width)
            {
                int cut = rest.LastIndexOf(' ', width);
                if (cut <= 0)
                    cut = width;
                lines.Add(rest.Substring(0, cut).TrimEnd());
                rest = rest.Substring(cut).TrimStart();
            }
            lines.Add(rest);
            return lines.ToArray();
        }

        /// <summary>Wraps text into at most <paramref name="lines"/> lines of <paramref name="width"/> characters.</summary>
        public static string[] WrapTextBlock(string text, int lines, int width)
        {
            string[] wrapped = WrapText(text, width);
            if (wrapped.Length <= lines)
                return wrapped;
            string[] block = new string[lines];
            Array.Copy(wrapped, block, lines);
            return block;
        }

        /// <summary>Puts the lines into the given elements (element 1 of each group), one line each.</summary>
        public static void SetTextInDEs(BACSegment segment, string[] lines, string[] groups)
        {
            for (int i = 0; i < groups.Length; i++)
                segment[groups[i], 1] = i < lines.Length ? lines[i] : null;
        }

        /// <summary>Cuts text into pieces of at most <paramref name="length"/> characters.</summary>
        public static string[] SplitText(string text, int length)
        {
            List<string> pieces = new List<string>();
            for (int i = 0; i < (text ?? "").Length; i += length)
                pieces.Add(text.Substring(i, Math.Min(length, text.Length - i)));
            return pieces.ToArray();
        }

        /// <summary>Text cut into lines of at most <paramref name="length"/> characters (as SWIFT fields take it), joined by line breaks.</summary>
        public static string segmentText(string text, int length)
        {
            return string.Join("\r\n", SplitText(text, length));
        }

        /// <summary>A regular expression that must hold each of the named groups <paramref name="labels"/>.</summary>
        public static Regex CreateLabeledRegex(string pattern, string[] labels)
        {
            Regex regex = new Regex(pattern);
            foreach (string label in labels)
                if (Array.IndexOf(regex.GetGroupNames(), label) < 0)
                    throw new ArgumentException("Group '" + label + "' missing in " + pattern, "labels");
            return regex;
        }

        /// <summary>A purpose as statement lines of 27 characters (wrapped at spaces, at most 10 lines).</summary>
        public static string[] WrapPurpose(string purpose)
        {
            return WrapTextBlock(Tools.ConvertStringToHBCI(HtmlDecode(purpose) ?? "", true), 10, 27);
        }

        /// <summary>Text with control characters (tabs, line breaks...) replaced by spaces.</summary>
        public static string ReplaceControlCharacters(string text)
        {
            return text == null ? null : Regex.Replace(text, @"\p{Cc}", " ");
        }

        /// <summary>Text without control characters.</summary>
        public static string GetControlCharFiltered(string text)
        {
            return text == null ? null : Regex.Replace(text, @"\p{Cc}", "");
        }

        /// <summary>Text with the German umlauts and ß written out (ae, oe, ue, ss).</summary>
        public static string ReplaceUmlauts(string text)
        {
            return text == null ? null : text.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");
        }

        /// <summary>Text cut to at most <paramref name="length"/> characters.</summary>
        public static string Trunc(string text, int length)
        {
            return text == null || text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>The euros of an amount (as a form field takes them), e.g. "1234" of 1234.56.</summary>
        public static string IntegralPart(decimal amount)
        {
            return decimal.Truncate(Math.Abs(amount)).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The cents of an amount as two digits, e.g. "56" of 1234.56.</summary>
        public static string FractionalPart(decimal amount)
        {
            return ((int)((Math.Abs(amount) - decimal.Truncate(Math.Abs(amount))) * 100)).ToString("00", CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a date in one of the sites' forms; null if it is none.</summary>
        public static DateTime? ParseDate(string text)
        {
            DateTime date;
            if (text != null && DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        /// <summary>Writes a loyalty points amount as a plain number: "1.234" or "1.234,5" become "1234" and "1234.5".</summary>
        public static string FormatLoyaltyProgramAmount(string amount)
        {
            string digits = Regex.Match(amount ?? "", @"-?[0-9][0-9\.,]*").Value;
            if (digits.Length == 0)
                return "0";
            decimal value = decimal.Parse(digits, NumberStyles.Number, HtmlAgilityPackExtensions.HtmlWebScraper.culture);
            return value.ToString(CultureInfo.InvariantCulture);
        }
            /// <summary>Reads an amount as the sites write it ("1.234,56 EUR", "-12,30", "1,234.56"); null if there is none.</summary>
        public static decimal? ParseDecimal(string text)
        {
            string currency = null;
            return ParseDecimal(text, ref currency);
        }

        /// <summary>Reads an amount and the currency written beside it (letters, or € as EUR).</summary>
        public static decimal? ParseDecimal(string text, ref string currency)
        {
            if (text == null)
                return null;
            text = HtmlDecode(text);
            Match found = Regex.Match(text, @"[A-Z]{3}|€");
            if (found.Success)
                currency = found.Value == "€" ? "EUR" : found.Value;
            Match number = Regex.Match(text, @"([-+−]?)\s*([0-9][0-9\.,']*)\s*(-?)");
            if (!number.Success)
                return null;
            string digits = number.Groups[2].Value.Replace("'", "").TrimEnd('.', ',');
            int comma = digits.LastIndexOf(','), dot = digits.LastIndexOf('.');
            if (comma >= 0 && dot >= 0)
                digits = comma > dot ? digits.Replace(".", "").Replace(',', '.') : digits.Replace(",", "");
            else if (comma >= 0)
                digits = digits.IndexOf(',') == comma ? digits.Replace(',', '.') : digits.Replace(",", "");
            else if (dot >= 0 && (digits.IndexOf('.') != dot || digits.Length - dot - 1 == 3))
                digits = digits.Replace(".", "");
            decimal value = decimal.Parse(digits, NumberStyles.Number, CultureInfo.InvariantCulture);
            return number.Groups[1].Value.Length > 0 && number.Groups[1].Value != "+" || number.Groups[3].Value == "-" ? -value : value;
        }

        /// <summary>Decodes HTML entities and trims white space (no-break spaces included).</summary>
        public static string HtmlDecode(string text)
        {
            return text == null ? null : Tools.HtmlDecode(text).Replace('\u00a0', ' ').Trim();
        }

        /// <summary>Adds order types to the allowed transactions of a user parameter segment (HIUPD/HIUPA): groups ErlaubterGeschaeftsvorfall1, 2...</summary>
        public static void AppendTransactionsToUpd(this BACSegment segment, params string[] types)
        {
            int n = 1;
            while (segment["ErlaubterGeschaeftsvorfall" + n, 1] != null)
                n++;
            foreach (string type in types)
            {
                segment["ErlaubterGeschaeftsvorfall" + n, 1] = type;
                segment["ErlaubterGeschaeftsvorfall" + n, 2] = 1;
                n++;
            }
        }

        /// <summary>Text without tabs and line breaks; with <paramref name="filterWhiteSpace"/> each run of white space becomes one space.</summary>
        public static string GetTabAndNewlineFiltered(string text, bool filterWhiteSpace)
        {
            text = Regex.Replace(text ?? "", "[\t\r\n]+", filterWhiteSpace ? " " : "");
            return filterWhiteSpace ? Regex.Replace(text, "\\s+", " ").Trim() : text;
        }

        /// <summary>Whether the text is a card number (16 digits, in groups of four; the middle ones may be masked).</summary>
        public static bool IsCreditCardNumber(this string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), "^[0-9]{4}[- ]?[0-9Xx*]{4}[- ]?[0-9Xx*]{4}[- ]?[0-9]{4}$");
        }

        /// <summary>
        /// Gives accounts that the user parameter segments (HIUPD) name alike (same number and sub-account) their own
        /// sub-account identifier: the second gets "2", the third "3"...
        /// </summary>
        public static void UpdateSubAccountIdentifierInHIUPD(List<BACSegment> segments)
        {
            Dictionary<string, int> seen = new Dictionary<string, int>();
            foreach (BACSegment segment in segments)
            {
                string key = segment["kt", "number"] + "/" + segment["kt", "subnumber"];
                int count;
                seen[key] = count = seen.TryGetValue(key, out count) ? count + 1 : 1;
                if (count > 1)
                    segment["kt", "subnumber"] = segment["kt", "subnumber"] + count.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
