using System;
using System.Collections;
using System.Text;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>A CSV table that a bank site exports: rows of fields (quoted fields may hold the delimiter), column names from the first line.</summary>
    public class CsvDocument
    {
        private readonly ArrayList rows = new ArrayList();
        private ArrayList columns = new ArrayList();

        public CsvDocument()
        {
            DelimiterCharacter = ';';
            NewLineSeparator = "\r\n";
        }

        public char DelimiterCharacter { get; set; }

        public char QuoteCharacter { get; set; } = '"';

        /// <summary>The number of lines before the column names (or the rows) that describe the file.</summary>
        public int ContextHeaderLines { get; set; }

        /// <summary>Those lines, each an ArrayList of its fields.</summary>
        public ArrayList ContextHeader { get; } = new ArrayList();

        public string NewLineSeparator { get; set; }

        /// <summary>Whether the first line names the columns (it is then no row).</summary>
        public bool OptionColumnsInFirstLine { get; set; }

        /// <summary>The rows, each an ArrayList of its fields (strings).</summary>
        public ArrayList Rows
        {
            get { return rows; }
        }

        public int RowsCount
        {
            get { return rows.Count; }
        }

        /// <summary>The index of the named column, or -1.</summary>
        public int ColumnIndex(string name)
        {
            return columns.IndexOf(name);
        }

        /// <summary>
        /// The field of a row in the named column, or in the first column whose name starts with <paramref name="column"/>
        /// (e.g. "Umsatz in " for "Umsatz in EUR"); "" if there is none. Without <see cref="OptionColumnsInFirstLine"/>
        /// the first line is row 0 and names the columns.
        /// </summary>
        public string this[int row, string column]
        {
            get
            {
                ArrayList names = columns.Count > 0 || rows.Count == 0 ? columns : (ArrayList)rows[0];
                int index = names.IndexOf(column);
                for (int i = 0; index < 0 && i < names.Count; i++)
                    if (((string)names[i]).StartsWith(column, StringComparison.Ordinal))
                        index = i;
                return this[row, index];
            }
        }

        /// <summary>The field of a row in a column by position; "" if the row has none there.</summary>
        public string this[int row, int column]
        {
            get
            {
                ArrayList fields = (ArrayList)rows[row];
                return column >= 0 && column < fields.Count ? (string)fields[column] : "";
            }
        }

        public void Load(string content)
        {
            rows.Clear();
            ContextHeader.Clear();
            columns = new ArrayList();
            bool first = OptionColumnsInFirstLine;
            foreach (string line in content.Split(new[] { NewLineSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                ArrayList fields = Split(line);
                if (ContextHeader.Count < ContextHeaderLines)
                {
                    ContextHeader.Add(fields);
                    continue;
                }
                if (first)
                    columns = fields;
                else
                    rows.Add(fields);
                first = false;
            }
        }

        private ArrayList Split(string line)
        {
            ArrayList fields = new ArrayList();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == QuoteCharacter && quoted && i + 1 < line.Length && line[i + 1] == QuoteCharacter)
                {
                    field.Append(QuoteCharacter);
                    i++;
                }
                else if (c == QuoteCharacter)
                    quoted = !quoted;
                else if (c == DelimiterCharacter && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
