/*
 * Parses PDF content-stream bytes into a list of PDFOperator objects. ParseContent can narrow the
 * range with start and end markers found by scanning the raw bytes. It then reads operators with a
 * PdfTokenizer and normalizes each one through PostProcess. PDFOperator holds an operator name and
 * its argument objects, which callers read back by index and type.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VELSAFEN.Web.Scraper.PDF
{
    public class PDFOperator
    {
        private string mOperator;
        private List<object> arguments;

        public PDFOperator()
            : base()
        {
            this.arguments = new List<object>();
        }

        public string Operator
        {
            get { return mOperator; }
            set { mOperator = value; }
        }

        /// <summary>
        /// A direct cast, so a boxed number must be read as its exact type; this is why PostProcess
        /// turns int arguments of Td into doubles.
        /// </summary>
        public T Argument<T>(int i) => (T)this.arguments[i];

        public void AddArg(object arg) => this.arguments.Add(arg);

        public PDFOperator PostProcess()
        {
            switch (this.mOperator)
            {
                case "TJ":
                    // The first argument of TJ must be an array. Its strings are joined and any
                    // other element adds one space, so ["Hel", -120, "lo"] becomes "Hel lo".
                    if (!(this.arguments[0] is object[]))
                        throw new PDFParseException("Invalid arguments for the text show operator \"TJ\"");

                    var str = new StringBuilder();
                    foreach (var v in (object[])this.arguments[0])
                    {
                        if (v is string)
                            str.Append(v);
                        else
                            str.Append(' ');
                    }
                    this.arguments[0] = str.ToString();
                    break;
                case "Td":
                    if (this.arguments[0] is int)
                        this.arguments[0] = (double)(int)this.arguments[0];
                    if (this.arguments[1] is int)
                        this.arguments[1] = (double)(int)this.arguments[1];
                    break;
            }
            return this;
        }

        public override string ToString() => this.mOperator;
    }

    public class PDFContentReader
    {
        private byte[] _pdfContent;
        private int ptr;

        private PDFContentReader(byte[] content)
        {
            this._pdfContent = content;
        }

        public static List<PDFOperator> ParseContent(byte[] content, string from, string to, bool stopAtET = false)
        {
            var opsReader = new PDFContentReader(content);
            var parser = new PdfParsing.PdfDocument.PdfTokenizer(content, null);
            // If from is absent or not found, ptr is reset to 0, so the search for to starts at
            // the beginning.
            if (!String.IsNullOrEmpty(from) && opsReader.SkipPastString(from))
                parser.Position = opsReader.ptr;
            else
                opsReader.ptr = 0;

            var until = content.Length - 1;
            // until is the line break after the to marker, so that marker's line is still parsed;
            // with no match, until is the last byte.
            if (!String.IsNullOrEmpty(to) && opsReader.SkipPastString(to))
                until = opsReader.ptr;

            var result = new List<PDFOperator>();
            while (parser.Position < until)
            {
                var op = parser.ReadOperator().PostProcess();
                result.Add(op);
                if (stopAtET && "ET".Equals(op.Operator))
                    break;
            }
            return result;
        }

        /// <summary>
        /// The local ptr counts matched marker bytes and resets on a mismatch, while this.ptr moves
        /// through the content; ParseContent passes only non-empty markers.
        /// </summary>
        private bool SkipPastString(string c)
        {
            var cBytes = Encoding.ASCII.GetBytes(c);
            var ptr = 0;
            while (this.ptr < this._pdfContent.Length)
            {
                if (this._pdfContent[this.ptr] == cBytes[ptr])
                {
                    if (++ptr == cBytes.Length)
                    {
                        SkipNextLine();
                        return true;
                    }
                }
                else
                    ptr = 0;
                ++this.ptr;
            }
            return false;
        }

        /// <summary>
        /// Leaves this.ptr on the line terminator, or on the '\n' of a CRLF pair, or at the end of
        /// the content when no terminator follows.
        /// </summary>
        private void SkipNextLine()
        {
            while (++this.ptr < this._pdfContent.Length)
            {
                if (this._pdfContent[this.ptr] == (byte)'\r')
                {
                    if (this.ptr + 1 < this._pdfContent.Length &&
                        this._pdfContent[this.ptr + 1] == (byte)'\n')
                        ++this.ptr;
                    return;
                }
                if (this._pdfContent[this.ptr] == (byte)'\n')
                    return;
            }
        }
    }
}
