/*
 * Converts between hex digits and bytes, compares byte patterns, and reads ASCII decimal numbers
 * from raw data.
 */
using VELSAFEN.Web.Scraper.PDF;

namespace HexEncoding
{
    internal static class HexCodec
    {
        public static byte NibbleToHexChar(int c)
        {
            // 0 to 9 map to '0' to '9', and 10 to 15 map to 'A' to 'F' (10 + 55 = 65); there is no
            // range check.
            if (c <= 9)
                return (byte)(c + 48);
            return (byte)(c + 55);
        }

        public static byte[] HexToBytes(string hex)
        {
            // An odd-length string is padded with '0' on the right, so "ABC" yields 0xAB, 0xC0.
            if ((hex.Length & 1) != 0)
                hex += "0";
            byte[] result = new byte[hex.Length / 2];
            int n = 0;
            for (int pos = 0; n < result.Length; pos++)
            {
                result[n] = (byte)(HexValue(hex[pos]) * 16 + HexValue(hex[++pos]));
                n++;
            }
            return result;
        }
        public static int HexValue(int c)
        {
            if (48 <= c && c <= 57)
                return c - 48;
            if (65 <= c && c <= 70)
                return c - 55;
            if (97 <= c && c <= 102)
                return c - 87;
            throw new PDFParseException("Wrong char " + c + " in hexadecimal string.");
        }

        public static bool MatchesAtOffset(byte[] data, byte[] pattern, int offset = 0)
        {
            // False when pattern would run past the end of data at this offset.
            if (data.Length < pattern.Length + offset)
                return false;
            for (int pos = pattern.Length - 1; pos >= 0; pos--)
            {
                if (data[pos + offset] != pattern[pos])
                    return false;
            }
            return true;
        }

        public static int ParseDecimal(byte[] data, int start = 0)
        {
            return ParseDecimalRange(data, data.Length, start);
        }
        public static int ParseDecimalRange(byte[] data, int end, int start)
        {
            int value = 0;
            while (start < end)
            {
                // There is no digit or sign check: each byte adds its code minus 48, and end is
                // exclusive, so "42" gives 4*10+2.
                value = value * 10 + data[start] - 48;
                start++;
            }
            return value;
        }
    }
}
