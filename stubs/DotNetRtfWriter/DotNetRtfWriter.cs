// Stand-in for the RTF writer library Elistia.DotNetRtfWriter (not served): the members that the
// Markdown label (061) and the personal-data report (092) call. It writes real RTF: a font table, page
// margins, paragraphs with alignment, indents, spacing and page breaks, character formats (font, size,
// bold, italic, underline) over ranges of a paragraph's text, and tables with merged cells.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Elistia.DotNetRtfWriter
{
    public enum PaperSize { A4, Letter }

    public enum PaperOrientation { Portrait, Landscape }

    public enum Lcid { English = 1033, German = 1031 }

    public enum Direction { Top, Right, Bottom, Left }

    public enum Align { None, Left, Right, Center, FullyJustify }

    public enum AlignVertical { Top, Middle, Bottom }

    [Flags]
    public enum FontStyleFlag { Bold = 1, Italic = 2, Underline = 4 }

    public class FontDescriptor
    {
        internal FontDescriptor(int index)
        {
            Index = index;
        }

        internal int Index { get; private set; }
    }

    public class FontStyle
    {
        internal FontStyleFlag Flags { get; private set; }

        public void addStyle(FontStyleFlag flag)
        {
            Flags |= flag;
        }
    }

    public class RtfCharFormat
    {
        internal RtfCharFormat(int begin, int end)
        {
            Begin = begin;
            End = end;
            FontStyle = new FontStyle();
            FontSize = -1;
        }

        internal int Begin { get; private set; }
        internal int End { get; private set; }

        public FontDescriptor Font { get; set; }

        public FontDescriptor AnsiFont { get; set; }

        public float FontSize { get; set; }

        public FontStyle FontStyle { get; private set; }

        internal string Render()
        {
            var sb = new StringBuilder();
            if (Font != null) sb.Append(@"\f").Append(Font.Index);
            if (FontSize > 0) sb.Append(@"\fs").Append(Math.Round(FontSize * 2));
            if ((FontStyle.Flags & FontStyleFlag.Bold) != 0) sb.Append(@"\b");
            if ((FontStyle.Flags & FontStyleFlag.Italic) != 0) sb.Append(@"\i");
            if ((FontStyle.Flags & FontStyleFlag.Underline) != 0) sb.Append(@"\ul");
            return sb.ToString();
        }
    }

    public class Margins
    {
        private readonly float[] _values = new float[4];

        public float this[Direction direction]
        {
            get { return _values[(int)direction]; }
            set { _values[(int)direction] = value; }
        }
    }

    public class RtfParagraph
    {
        private readonly List<RtfCharFormat> _formats = new List<RtfCharFormat>();
        private string _text = string.Empty;

        internal RtfParagraph()
        {
            DefaultCharFormat = new RtfCharFormat(0, int.MaxValue);
            Margins = new Margins();
        }

        public RtfCharFormat DefaultCharFormat { get; private set; }

        public Margins Margins { get; private set; }

        public float FirstLineIndent { get; set; }

        public float LineSpacing { get; set; }

        public Align Alignment { get; set; }

        public bool StartNewPage { get; set; }

        public void setText(string text)
        {
            _text = text ?? string.Empty;
        }

        /// <summary>
        /// A format for the characters begin to end, both included.
        /// </summary>
        public RtfCharFormat addCharFormat()
        {
            return addCharFormat(0, int.MaxValue);
        }

        public RtfCharFormat addCharFormat(int begin, int end)
        {
            var format = new RtfCharFormat(begin, end);
            _formats.Add(format);
            return format;
        }

        internal string Render()
        {
            return Render(false, @"\par");
        }

        internal string Render(bool inTable, string end)
        {
            var sb = new StringBuilder(@"\pard");
            if (inTable) sb.Append(@"\intbl");
            if (StartNewPage) sb.Append(@"\pagebb");
            if (Alignment != Align.None) sb.Append(Alignment == Align.Right ? @"\qr" : Alignment == Align.Center ? @"\qc" : Alignment == Align.FullyJustify ? @"\qj" : @"\ql");
            sb.Append(@"\sb").Append(Twips(Margins[Direction.Top])).Append(@"\sa").Append(Twips(Margins[Direction.Bottom]));
            sb.Append(@"\li").Append(Twips(Margins[Direction.Left])).Append(@"\ri").Append(Twips(Margins[Direction.Right]));
            sb.Append(@"\fi").Append(Twips(FirstLineIndent));
            if (LineSpacing > 0) sb.Append(@"\sl").Append(Twips(LineSpacing)).Append(@"\slmult0");
            sb.Append("{").Append(DefaultCharFormat.Render()).Append(" ");
            int pos = 0;
            while (pos < _text.Length)
            {
                List<RtfCharFormat> active = _formats.Where(f => f.Begin <= pos && pos <= f.End).ToList();
                int next = _formats.SelectMany(f => new[] { f.Begin, f.End + 1 }).Where(p => p > pos).DefaultIfEmpty(_text.Length).Min();
                next = Math.Min(next, _text.Length);
                string formats = string.Concat(active.Select(f => f.Render()));
                string text = Escape(_text.Substring(pos, next - pos));
                sb.Append(formats.Length > 0 ? "{" + formats + " " + text + "}" : text);
                pos = next;
            }
            sb.Append("}").Append(end).AppendLine();
            return sb.ToString();
        }

        internal static string Twips(float points)
        {
            return ((int)Math.Round(points * 20)).ToString(CultureInfo.InvariantCulture);
        }

        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append(@"\line ");
                else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public class RtfTableCell
    {
        private readonly List<RtfParagraph> _paragraphs = new List<RtfParagraph>();

        internal RtfTableCell()
        {
        }

        public AlignVertical AlignmentVertical { get; set; }

        /// <summary>The first cell of the merge this cell belongs to, or null.</summary>
        internal RtfTableCell MergedInto { get; set; }

        internal int RowSpan { get; set; } = 1;

        internal int ColSpan { get; set; } = 1;

        public RtfParagraph addParagraph()
        {
            var paragraph = new RtfParagraph();
            _paragraphs.Add(paragraph);
            return paragraph;
        }

        internal string Render(RtfCharFormat tableFormat)
        {
            if (_paragraphs.Count == 0) return @"\pard\intbl\cell" + Environment.NewLine;
            var sb = new StringBuilder("{").Append(tableFormat.Render()).Append(" ");
            for (int i = 0; i < _paragraphs.Count; i++) sb.Append(_paragraphs[i].Render(true, i == _paragraphs.Count - 1 ? @"\cell" : @"\par"));
            return sb.Append("}").ToString();
        }
    }

    public class RtfTable
    {
        private readonly RtfTableCell[,] _cells;
        private readonly float _width;

        internal RtfTable(int rowCount, int colCount, float width, float fontSize)
        {
            RowCount = rowCount;
            ColCount = colCount;
            _width = width;
            _cells = new RtfTableCell[rowCount, colCount];
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < colCount; c++)
                    _cells[r, c] = new RtfTableCell();
            Margins = new Margins();
            DefaultCharFormat = new RtfCharFormat(0, int.MaxValue) { FontSize = fontSize };
        }

        public int RowCount { get; private set; }

        public int ColCount { get; private set; }

        public Margins Margins { get; private set; }

        public RtfCharFormat DefaultCharFormat { get; private set; }

        public RtfTableCell cell(int row, int col)
        {
            return _cells[row, col];
        }

        /// <summary>
        /// Merges rowSpan rows and colSpan columns from (topRow, leftCol) into one cell; its text is the first cell's.
        /// </summary>
        public RtfTableCell merge(int topRow, int leftCol, int rowSpan, int colSpan)
        {
            RtfTableCell first = _cells[topRow, leftCol];
            first.RowSpan = rowSpan;
            first.ColSpan = colSpan;
            for (int r = topRow; r < topRow + rowSpan; r++)
                for (int c = leftCol; c < leftCol + colSpan; c++)
                    if (r != topRow || c != leftCol) _cells[r, c].MergedInto = first;
            return first;
        }

        internal string Render()
        {
            int colWidth = int.Parse(RtfParagraph.Twips(_width / ColCount), CultureInfo.InvariantCulture);
            var sb = new StringBuilder();
            for (int r = 0; r < RowCount; r++)
            {
                sb.Append(@"\trowd\trgaph108");
                if (Margins[Direction.Bottom] > 0) sb.Append(@"\trpaddb").Append(RtfParagraph.Twips(Margins[Direction.Bottom])).Append(@"\trpaddfb3");
                for (int c = 0; c < ColCount; c++)
                {
                    RtfTableCell cell = _cells[r, c];
                    RtfTableCell owner = cell.MergedInto ?? cell;
                    bool sameRow = cell.MergedInto == null || (c > 0 && (_cells[r, c - 1] == owner || _cells[r, c - 1].MergedInto == owner));
                    if (cell.MergedInto == null && owner.ColSpan > 1) sb.Append(@"\clmgf");
                    else if (cell.MergedInto != null && sameRow) sb.Append(@"\clmrg");
                    if (cell.MergedInto == null && owner.RowSpan > 1) sb.Append(@"\clvmgf");
                    else if (cell.MergedInto != null && !sameRow) sb.Append(@"\clvmrg");
                    sb.Append(owner.AlignmentVertical == AlignVertical.Middle ? @"\clvertalc" : owner.AlignmentVertical == AlignVertical.Bottom ? @"\clvertalb" : @"\clvertalt");
                    sb.Append(@"\cellx").Append(colWidth * (c + 1));
                }
                sb.AppendLine();
                for (int c = 0; c < ColCount; c++)
                {
                    RtfTableCell cell = _cells[r, c];
                    sb.Append(cell.MergedInto == null ? cell.Render(DefaultCharFormat) : @"\pard\intbl\cell" + Environment.NewLine);
                }
                sb.Append(@"\row").AppendLine();
            }
            return sb.ToString();
        }
    }

    public class RtfDocument
    {
        private readonly List<string> _fonts = new List<string>();
        private readonly List<object> _blocks = new List<object>();
        private readonly PaperSize _paperSize;
        private readonly PaperOrientation _orientation;
        private readonly Lcid _lcid;

        public RtfDocument(PaperSize paperSize, PaperOrientation orientation, Lcid lcid)
        {
            _paperSize = paperSize;
            _orientation = orientation;
            _lcid = lcid;
            createFont("Times New Roman");
            DefaultCharFormat = new RtfCharFormat(0, int.MaxValue);
            Margins = new Margins();
        }

        /// <summary>The character format of all text that sets no other.</summary>
        public RtfCharFormat DefaultCharFormat { get; private set; }

        /// <summary>The page margins.</summary>
        public Margins Margins { get; private set; }

        public RtfTable addTable(int rowCount, int colCount, float horizontalWidth, float fontSize)
        {
            var table = new RtfTable(rowCount, colCount, horizontalWidth, fontSize);
            _blocks.Add(table);
            return table;
        }

        public void save(string path)
        {
            System.IO.File.WriteAllText(path, render(), Encoding.ASCII);
        }

        public FontDescriptor createFont(string fontName)
        {
            int index = _fonts.IndexOf(fontName);
            if (index < 0)
            {
                _fonts.Add(fontName);
                index = _fonts.Count - 1;
            }
            return new FontDescriptor(index);
        }

        public RtfParagraph addParagraph()
        {
            var paragraph = new RtfParagraph();
            _blocks.Add(paragraph);
            return paragraph;
        }

        public string render()
        {
            int width = _paperSize == PaperSize.A4 ? 11906 : 12240, height = _paperSize == PaperSize.A4 ? 16838 : 15840;
            if (_orientation == PaperOrientation.Landscape)
            {
                int w = width;
                width = height;
                height = w;
            }

            var sb = new StringBuilder(@"{\rtf1\ansi\deff0\deflang").Append((int)_lcid).Append(@"{\fonttbl");
            for (int i = 0; i < _fonts.Count; i++) sb.Append(@"{\f").Append(i).Append(" ").Append(_fonts[i]).Append(";}");
            sb.Append("}").AppendLine();
            sb.Append(@"\paperw").Append(width).Append(@"\paperh").Append(height).AppendLine();
            foreach (Direction side in new[] { Direction.Left, Direction.Right, Direction.Top, Direction.Bottom })
                if (Margins[side] > 0) sb.Append(@"\marg").Append(side.ToString().Substring(0, 1).ToLowerInvariant()).Append(RtfParagraph.Twips(Margins[side]));
            sb.Append(DefaultCharFormat.Render()).AppendLine();
            foreach (object block in _blocks) sb.Append(block is RtfTable table ? table.Render() : ((RtfParagraph)block).Render());
            return sb.Append("}").ToString();
        }
    }
}
