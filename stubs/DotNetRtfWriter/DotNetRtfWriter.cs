// Stand-in for the RTF writer library Elistia.DotNetRtfWriter (not served): the members that the
// Markdown label (061) calls. It writes real RTF: a font table, paragraphs with indents and line
// spacing, and character formats (font, size, bold, italic) over ranges of a paragraph's text.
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

        public void setText(string text)
        {
            _text = text ?? string.Empty;
        }

        /// <summary>
        /// A format for the characters begin to end, both included.
        /// </summary>
        public RtfCharFormat addCharFormat(int begin, int end)
        {
            var format = new RtfCharFormat(begin, end);
            _formats.Add(format);
            return format;
        }

        internal string Render()
        {
            var sb = new StringBuilder(@"\pard");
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
            sb.Append(@"}\par").AppendLine();
            return sb.ToString();
        }

        private static string Twips(float points)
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

    public class RtfDocument
    {
        private readonly List<string> _fonts = new List<string>();
        private readonly List<RtfParagraph> _paragraphs = new List<RtfParagraph>();
        private readonly PaperSize _paperSize;
        private readonly PaperOrientation _orientation;
        private readonly Lcid _lcid;

        public RtfDocument(PaperSize paperSize, PaperOrientation orientation, Lcid lcid)
        {
            _paperSize = paperSize;
            _orientation = orientation;
            _lcid = lcid;
            createFont("Times New Roman");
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
            _paragraphs.Add(paragraph);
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
            foreach (RtfParagraph paragraph in _paragraphs) sb.Append(paragraph.Render());
            return sb.Append("}").ToString();
        }
    }
}
