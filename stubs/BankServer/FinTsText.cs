// Part of the bank-server stand-in (see BankServer.cs): reads and writes the FinTS text form of segments
// (groups separated by '+', elements by ':', segment end '\'', '?' escapes, binary data as @length@bytes).
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Stubs.BankServer
{
    /// <summary>A segment: header (type, number, version, reference) and its groups of elements.</summary>
    public class FinTsSegment
    {
        public string Type;
        public int Number;
        public int Version;
        public int Reference;
        public List<List<string>> Groups = new List<List<string>>();

        /// <summary>Element <paramref name="element"/> (1-based) of group <paramref name="group"/> (1-based), or "".</summary>
        public string Get(int group, int element)
        {
            return group <= Groups.Count && element <= Groups[group - 1].Count ? Groups[group - 1][element - 1] : "";
        }

        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public static List<FinTsSegment> Parse(string text)
        {
            List<FinTsSegment> segments = new List<FinTsSegment>();
            int pos = 0;
            while (pos < text.Length)
            {
                List<List<string>> groups = new List<List<string>>();
                List<string> group = new List<string>();
                StringBuilder value = new StringBuilder();
                while (pos < text.Length)
                {
                    char c = text[pos++];
                    if (c == '?' && pos < text.Length)
                        value.Append(text[pos++]);
                    else if (c == '@' && value.Length == 0)
                    {
                        int end = text.IndexOf('@', pos);
                        int length = int.Parse(text.Substring(pos, end - pos), CultureInfo.InvariantCulture);
                        value.Append(text, end + 1, length);
                        pos = end + 1 + length;
                    }
                    else if (c == ':' || c == '+' || c == '\'')
                    {
                        group.Add(value.ToString());
                        value.Clear();
                        if (c != ':')
                        {
                            groups.Add(group);
                            group = new List<string>();
                        }
                        if (c == '\'')
                            break;
                    }
                    else
                        value.Append(c);
                }
                if (groups.Count == 0 || groups[0].Count < 3)
                    break;
                FinTsSegment segment = new FinTsSegment
                {
                    Type = groups[0][0].Trim(),
                    Number = int.Parse(groups[0][1], CultureInfo.InvariantCulture),
                    Version = int.Parse(groups[0][2], CultureInfo.InvariantCulture),
                    Reference = groups[0].Count > 3 && groups[0][3].Length > 0 ? int.Parse(groups[0][3], CultureInfo.InvariantCulture) : 0
                };
                groups.RemoveAt(0);
                segment.Groups = groups;
                segments.Add(segment);
                while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                    pos++;
            }
            return segments;
        }

        /// <summary>Writes a segment; each group is given as its elements, a byte[] element as binary data.</summary>
        public static string Write(string type, int number, int version, int reference, params object[][] groups)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(type).Append(':').Append(number).Append(':').Append(version);
            if (reference > 0)
                sb.Append(':').Append(reference);
            foreach (object[] group in groups)
            {
                sb.Append('+');
                for (int i = 0; i < group.Length; i++)
                {
                    if (i > 0)
                        sb.Append(':');
                    if (group[i] is byte[])
                        sb.Append('@').Append(((byte[])group[i]).Length).Append('@').Append(Latin1.GetString((byte[])group[i]));
                    else
                        foreach (char c in System.Convert.ToString(group[i], CultureInfo.InvariantCulture) ?? "")
                        {
                            if (c == '?' || c == '@' || c == ':' || c == '+' || c == '\'')
                                sb.Append('?');
                            sb.Append(c);
                        }
                }
            }
            return sb.Append('\'').ToString();
        }

        public static object[] G(params object[] elements)
        {
            return elements;
        }
    }
}
