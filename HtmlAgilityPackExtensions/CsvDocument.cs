using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace HtmlAgilityPackExtensions
{
    /// <summary>
    /// A CSV file that a site offers for download: lines of fields (quoted fields may hold delimiters, doubled quotes
    /// and line breaks), optionally some context lines before the column names, and the data rows.
    /// </summary>
    public class CsvDocument
    {
        private readonly List<string> columns = new List<string>();

        public char DelimiterCharacter = ';';
        public char QuoteCharacter = '"';
        public string NewLineSeparator = "\r\n";

        /// <summary>The number of lines before the column names (or the data) that describe the file.</summary>
        public int ContextHeaderLines;

        /// <summary>Whether the first line (after the context lines) names the columns.</summary>
        public bool OptionColumnsInFirstLine;

        /// <summary>The context lines, each an ArrayList of its fields.</summary>
        public List<ArrayList> ContextHeader = new List<ArrayList>();

        /// <summary>The data rows, each an ArrayList of its fields.</summary>
        public List<ArrayList> Rows = new List<ArrayList>();

        public void Load(string text)
        {
            ContextHeader.Clear();
            Rows.Clear();
            columns.Clear();
            List<ArrayList> lines = Parse(text ?? "");
            int first = Math.Min(ContextHeaderLines, lines.Count);
            ContextHeader.AddRange(lines.GetRange(0, first));
            if (OptionColumnsInFirstLine && first < lines.Count)
            {
                foreach (object name in lines[first])
                    columns.Add((string)name);
                first++;
            }
            Rows.AddRange(lines.GetRange(first, lines.Count - first));
        }

        /// <summary>The index of a named column; ArgumentException if the file has none of that name.</summary>
        public int ColumnIndex(string name)
        {
            int index = columns.IndexOf(name);
            if (index < 0)
                throw new ArgumentException("Column '" + name + "' not found.", "name");
            return index;
        }

        private List<ArrayList> Parse(string text)
        {
            List<ArrayList> lines = new List<ArrayList>();
            ArrayList line = new ArrayList();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == QuoteCharacter && i + 1 < text.Length && text[i + 1] == QuoteCharacter)
                        field.Append(text[++i]);
                    else if (c == QuoteCharacter)
                        quoted = false;
                    else
                        field.Append(c);
                }
                else if (c == QuoteCharacter)
                    quoted = true;
                else if (c == DelimiterCharacter)
                {
                    line.Add(field.ToString());
                    field.Clear();
                }
                else if (string.CompareOrdinal(text, i, NewLineSeparator, 0, NewLineSeparator.Length) == 0)
                {
                    line.Add(field.ToString());
                    field.Clear();
                    lines.Add(line);
                    line = new ArrayList();
                    i += NewLineSeparator.Length - 1;
                }
                else if (c != '\r' || !NewLineSeparator.Contains("\n"))
                    field.Append(c);
            }
            if (field.Length > 0 || line.Count > 0)
            {
                line.Add(field.ToString());
                lines.Add(line);
            }
            return lines;
        }
    }
}
