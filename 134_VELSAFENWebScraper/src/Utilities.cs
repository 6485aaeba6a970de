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

        /// <summary>Wraps a booking's purpose into lines of 27 characters (the width of a statement's purpose line).</summary>
        public static string[] WrapPurpose(string text)
        {
            return WrapText(text, 27);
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

        /// <summary>Cuts text into pieces of <paramref name="width"/> characters (the last may be shorter).</summary>
        public static string[] SplitText(string text, int width)
        {
            List<string> pieces = new List<string>();
            for (int i = 0; text != null && i < text.Length; i += width)
                pieces.Add(text.Substring(i, Math.Min(width, text.Length - i)));
            return pieces.ToArray();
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

        /// <summary>Reads a date in one of the sites' forms; null if it is none.</summary>
        public static DateTime? ParseDate(string text)
        {
            DateTime date;
            if (text != null && DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        /// <summary>Reads an amount in the sites' form ("1.234,56", "-12,00 EUR"); null if there is none.</summary>
        public static decimal? ParseDecimal(string text)
        {
            string currency = null;
            return ParseDecimal(text, ref currency);
        }

        /// <summary>Reads an amount; a currency written beside it (EUR, €, USD...) replaces <paramref name="currency"/>.</summary>
        public static decimal? ParseDecimal(string text, ref string currency)
        {
            Match m = Regex.Match(HtmlDecode(text ?? ""), @"([+-]?)\s*([0-9][0-9\.]*(,[0-9]+)?)\s*([+-]?)");
            decimal value;
            if (!m.Success || !decimal.TryParse(m.Groups[2].Value, NumberStyles.Number, HtmlAgilityPackExtensions.HtmlWebScraper.culture, out value))
                return null;
            if (m.Groups[1].Value == "-" || m.Groups[4].Value == "-")
                value = -value;
            Match c = Regex.Match(HtmlDecode(text), @"€|\b[A-Z]{3}\b");
            if (c.Success)
                currency = c.Value == "€" ? "EUR" : c.Value;
            return value;
        }

        /// <summary>Decodes the HTML entities of a text.</summary>
        public static string HtmlDecode(string text)
        {
            return System.Web.HttpUtility.HtmlDecode(text);
        }

        /// <summary>Lists the business transactions allowed for an account in its segment (as UPD names them).</summary>
        public static void AppendTransactionsToUpd(BACSegment segment, params string[] transactions)
        {
            foreach (string transaction in transactions)
                segment["ErlaubteGeschaeftsvorfaelle", transaction] = transaction;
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
    }
}
