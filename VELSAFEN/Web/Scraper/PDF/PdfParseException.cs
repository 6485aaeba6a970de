/*
 * Exception for malformed input, thrown by the Ascii85 decoder, the hex helpers and the operator
 * checks.
 */
using System;

namespace VELSAFEN.Web.Scraper.PDF
{
    public class PDFParseException : Exception
    {
        public PDFParseException(string message) : base(message) { }
        public PDFParseException(string message, Exception innerException) : base(message, innerException) { }
    }
}
