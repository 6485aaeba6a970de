/*
 * Collects export records in memory through a format-specific writer, then writes them to a file
 * in one step. The constructors pick the writer from the format, and only Ascii or the integer 2
 * assigns one. Headers, personal accounts, impersonal accounts and bookings are passed to that
 * writer, which fills the shared memory stream. Save then copies the whole buffer to disk.
 * GenerateFilename builds a timestamped CSV name for a numeric category and does not touch the
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lannetra.Common.Torderel.ImExport
{
    public class TorderelExport
    {
        /// <summary>
        /// Buffer handed to the writer. Nothing reaches disk until Save copies it out.
        /// </summary>
        private readonly MemoryStream _stream = new MemoryStream();
        private readonly ITorderelWriter _writer;
        private readonly TorderelFormat _format;

        public TorderelExport(TorderelFormat dataFormat)
        {
            this._format = dataFormat;
            switch (this._format)
            {
                case TorderelFormat.Ascii:
                    this._writer = new TorderelASCIIWriter(this._stream);
                    break;
            }
        }

        public TorderelExport(int dataFormat)
        {
            switch (dataFormat)
            {
                case 2:
                    this._writer = new TorderelASCIIWriter(this._stream);
                    break;
            }
        }

        public void Save(string filePath)
        {
            // FileMode.Create replaces any existing file at this path rather than appending to it.
            using (FileStream outputFile = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                // CopyTo starts at the current position, so rewinding makes the copy include
                // everything buffered, wherever the writer left the position.
                this._stream.Seek(0L, System.IO.SeekOrigin.Begin);
                this._stream.CopyTo(outputFile);
                outputFile.Close();
            }
        }

        public void AddHeader(Interop.ITorderelHeader header)
        {
            this._writer.WriteHeader(header);
        }

        public void UpdateHeader(Interop.ITorderelHeader header, string filePath)
        {
            this._writer.UpdateHeader(header, filePath);
        }

        public void AddAccount(Interop.ITorderelPersonalAccountRecord accountRecord)
        {
            this._writer.WriteAccount(accountRecord);
        }

        public void AddImpersonalAccount(Interop.ITorderelImpersonalAccountRecord impersonalAccountRecord)
        {
            this._writer.WriteImpersonalAccount(impersonalAccountRecord);
        }

        public void AddBooking(Interop.ITorderelBookingRecord bookingRecord)
        {
            this._writer.WriteBooking(bookingRecord);
        }

        public string GenerateFilename(int category)
        {
            string newFilename = "";

            switch (category)
            {
                case 16:
                    // The name is the prefix, then eight date digits (yyyyMMdd), then hour, minute
                    // and hundredths of a second (HHmmff), then ".csv". DateTime.Now is read
                    // separately for each part.
                    newFilename = "EXTF_GP_Stamm_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmff") + ".csv";
                    break;
                case 20:
                    newFilename = "EXTF_SKBeschrift_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmff") + ".csv";
                    break;
                case 21:
                    newFilename = "EXTF_Buchungsstapel_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmff") + ".csv";
                    break;
                case 44:
                    newFilename = "EXTF_SKTextSchl_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmff") + ".csv";
                    break;
            }

            // Categories other than 16, 20, 21 and 44 return the empty string.
            return newFilename;
        }
    }
}
