using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lannetra.Common.Torderel.ImExport.Processing;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// This class is used to import the header or the contents of a torderel-formatted 
    /// ascii file. The data format and the workflow (running mode) will be set within the 
    /// constructor.
    /// </summary>
    public class TorderelImport
    {
        /// <summary>
        /// This variable holds an object that implements all needed infrastructure for reading 
        /// the subsequently passed import data. It is created according the chosen workflow and 
        /// data passed within the constructor.
        /// </summary>
        private readonly ITorderelReader _reader;

        /// <summary>
        /// This variable serves as internal holding space for the data_format that was passed 
        /// within the constructor.
        /// </summary>
        private readonly TorderelFormat _format;

        /// <summary>
        /// This variable serves as internal holding space for the path of the file that is to 
        /// be imported. It gets passed within the constructor.
        /// </summary>
        private readonly string _path;

        /// <summary>
        /// This constructor tests if the passed arguments are acceptables and if so, then 
        /// creates the right _reader according to the data format and workflow that were 
        /// passed in the import task.
        /// </summary>
        /// <param name="dataFormat">Data format of the import data.</param>
        /// <param name="dataPath">Path of the import data.</param>
        public TorderelImport(TorderelFormat dataFormat, string dataPath)
        {
            // Only TorderelFormat.Ascii creates a reader; for any other value _reader stays null, and
            // the Read methods fail when they first parse a line.
            _format = dataFormat;
            _path = dataPath;

            switch (_format)
            {
                case TorderelFormat.Ascii:
                    _reader = new TorderelASCIIReader();
                    break;
            }
        }

        /// <summary>
        /// This enumerable method reads the import file and for every found header a model instance 
        /// is created and returned. If the import file isn't present a FileNotFoundException is thrown.
        /// </summary>
        /// <returns>A TorderelHeader retrieved from the import path.</returns>
        public IEnumerable<TorderelHeader> ReadHeader()
        {
            // As an iterator, this check runs only when enumeration begins, not when ReadHeader is
            // called, so a missing file is reported at the first MoveNext.
            if (File.Exists(_path))
            {
                TorderelHeader header = null;
                var cultureInfo = new CultureInfo("de-DE");
                // The files are read with the ANSI code page of the de-DE culture, so German
                // umlauts in Windows-encoded files decode correctly; every Read method repeats
                // this.
                var enc = cultureInfo.TextInfo.ANSICodePage;
                var encoding = System.Text.Encoding.GetEncoding(enc);

                using (var sr = new StreamReader(_path, encoding))
                {
                    var line = sr.ReadLine();
                    if (line != null)
                    {
                        // Only the first line is read, so this sequence yields at most one header.
                        header = _reader.ReadNextHeader(line);
                        yield return header;
                    }
                    else
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    // Reached only if the caller enumerates past the single header; otherwise the
                    // using block disposes the reader.
                    sr.Close();
                }
            }
            else
            {
                throw new FileNotFoundException(_path);
            }
        }

        /// <summary>
        /// This enumerable method reads the import file and every found personal account
        /// row is parsed to a model instance that is returned. If the import file isn't present
        /// a FileNotFoundException is thrown.
        /// </summary>
        /// <returns>A TorderelPersonalAccountRecord retrieved from the import path.</returns>
        public IEnumerable<TorderelPersonalAccountRecord> ReadAccount()
        {
            if (File.Exists(_path))
            {
                TorderelPersonalAccountRecord currentPersonalAccount = null;
                var cultureInfo = new CultureInfo("de-DE");
                var enc = cultureInfo.TextInfo.ANSICodePage;
                var encoding = System.Text.Encoding.GetEncoding(enc);

                using (var sr = new StreamReader(_path, encoding))
                {
                    currentPersonalAccount = null;
                    var inputHeadline = sr.ReadLine();

                    if (inputHeadline == null)
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    // The first line is the header and is skipped; reading starts at the second
                    // line, and a file with fewer than two lines is treated as invalid.
                    var inputHeadlineData = sr.ReadLine();
                    if (inputHeadlineData == null)
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    // Quotes are stripped before splitting, so the quoted form "Konto";... matches
                    // the column-title check below, and the data passed on to the reader has no
                    // quotes either.
                    inputHeadlineData = inputHeadlineData.Replace("\"", "");
                    var headerParts = inputHeadlineData.Split(';').ToList();

                    // A second line beginning with "Konto" is a column-title row and is skipped;
                    // otherwise it is already the first data row and has to be yielded here so it
                    // isn't lost.
                    if (headerParts[0] != "Konto")
                    {
                        currentPersonalAccount = _reader.ReadNextAccount(inputHeadlineData);
                        yield return currentPersonalAccount;
                    }

                    // Later lines go to the reader exactly as read, with no quote stripping,
                    // unlike the second line; an empty line is passed on as well.
                    while ((inputHeadlineData = sr.ReadLine()) != null)
                    {
                        currentPersonalAccount = _reader.ReadNextAccount(inputHeadlineData);

                        yield return currentPersonalAccount;
                    }

                    sr.Close();
                }
            }
            else
            {
                throw new FileNotFoundException(_path);
            }
        }

        /// <summary>
        /// This enumerable method reads the import file and every found impersonal account/
        /// the account's balance (Abstrakt-, Sachkonten etc) is parsed to a model instance 
        /// that is returned. If the import file isn't present a FileNotFoundException is 
        /// thrown.
        /// </summary>
        /// <returns>A TorderelImpersonalAccountRecord retrieved from the import path.</returns>
        public IEnumerable<TorderelImpersonalAccountRecord> ReadImpersonalAccount()
        {
            if (File.Exists(_path))
            {
                TorderelImpersonalAccountRecord currentImpersonalAccount = null;
                var cultureInfo = new CultureInfo("de-DE");
                var enc = cultureInfo.TextInfo.ANSICodePage;
                var encoding = System.Text.Encoding.GetEncoding(enc);

                using (var sr = new StreamReader(_path, encoding))
                {
                    currentImpersonalAccount = null;
                    var inputHeadline = sr.ReadLine();

                    if (inputHeadline == null)
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    var inputHeadlineData = sr.ReadLine();
                    if (inputHeadlineData == null)
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    inputHeadlineData = inputHeadlineData.Replace("\"", "");
                    var headerParts = inputHeadlineData.Split(';').ToList();

                    // Same column-title check as in ReadAccount: only a second line whose first
                    // field is "Konto" is skipped.
                    if (headerParts[0] != "Konto")
                    {
                        currentImpersonalAccount = _reader.ReadNextImpersonalAccount(inputHeadlineData);
                        yield return currentImpersonalAccount;
                    }

                    while ((inputHeadlineData = sr.ReadLine()) != null)
                    {
                        currentImpersonalAccount = _reader.ReadNextImpersonalAccount(inputHeadlineData);

                        yield return currentImpersonalAccount;
                    }

                    sr.Close();
                }
            }
            else
            {
                throw new FileNotFoundException(_path);
            }
        }

        /// <summary>
        /// This enumerable method reads the import file and every found booking record
        /// is parsed to a model instance that is returned. If the import file isn't present
        /// a FileNotFoundException is thrown.
        /// </summary>
        /// <returns>A TorderelBookingRecord retrieved from the import path.</returns>
        public IEnumerable<TorderelBookingRecord> ReadBooking()
        {
            if (File.Exists(_path))
            {
                TorderelBookingRecord currentBooking = null;
                var cultureInfo = new CultureInfo("de-DE");
                var enc = cultureInfo.TextInfo.ANSICodePage;
                var encoding = System.Text.Encoding.GetEncoding(enc);

                using (var sr = new StreamReader(_path, encoding))
                {
                    currentBooking = null;
                    var inputHeadline = sr.ReadLine();

                    if (inputHeadline == null)
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    var inputHeadlineData = sr.ReadLine();
                    if (inputHeadlineData == null)
                    {
                        throw new EndOfStreamException("Invalid import file!");
                    }

                    inputHeadlineData = inputHeadlineData.Replace("\"", "");
                    var headerParts = inputHeadlineData.Split(';').ToList();

                    double doubleVal;
                    // For bookings, the second line counts as data only if its first field parses
                    // as a de-DE decimal, with a comma as separator, e.g. "1234,56"; a leading
                    // sign is allowed, so a row starting with "-5,00" counts as data as well.
                    if (double.TryParse(headerParts[0], NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, new CultureInfo("de-DE"), out doubleVal))
                    {
                        currentBooking = _reader.ReadNextBooking(inputHeadlineData);
                        yield return currentBooking;
                    }

                    while ((inputHeadlineData = sr.ReadLine()) != null)
                    {
                        currentBooking = _reader.ReadNextBooking(inputHeadlineData);

                        yield return currentBooking;
                    }

                    sr.Close();
                }
            }
            else
            {
                throw new FileNotFoundException(_path);
            }
        }
    }
}
