/*
 * Wraps one TorderelExport for COM callers: Initialize creates it for the chosen format, and the
 * header, personal account, impersonal account and booking records passed in afterwards go
 * straight to it, as do Save and GenerateFilename. The Add methods, Save and GenerateFilename
 * throw InvalidOperationException while no exporter exists, so Initialize must run before them.
 */
using System;
using System.Runtime.InteropServices;
using Lannetra.Common.Torderel.ImExport.Interop.Interfaces;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
    [ComVisible(true)]
    [ProgId("LannetraTorderel.TorderelExport")]
    [Guid("2E3AF4EA-70A5-4A81-8D88-8666981BC1B5")]
    public class TorderelExportCom : ITorderelExport
    {
        /// <summary>
        /// Null until Initialize succeeds; the guard in each forwarding method tests it.
        /// </summary>
        private TorderelExport _torderelExport;

        /// <summary>
        /// A second call replaces the exporter with a new one, so records added to the earlier
        /// instance can no longer be reached through this object.
        /// </summary>
        public void Initialize(int format)
        {
            switch (format)
            {
                // Format code 2 selects ASCII; any other value, such as 1, throws before the
                // assignment and so leaves the previous exporter, if any, in place.
                case 2:
                    _torderelExport = new TorderelExport(TorderelFormat.Ascii);
                    break;
                default:
                    throw new InvalidOperationException("Invalid export format! Available formats: ASCII");
            }
        }

        public void AddHeader(ITorderelHeader header)
        {
            if (_torderelExport == null)
            {
                throw new InvalidOperationException("Initialize method must be called first!");
            }
            _torderelExport.AddHeader(header);
        }

        public void UpdateHeader(ITorderelHeader header, string filePath)
        {
             _torderelExport.UpdateHeader(header, filePath);
        }

        public void AddAccount(ITorderelPersonalAccountRecord accountRecord)
        {
            if (_torderelExport == null)
            {
                throw new InvalidOperationException("Initialize method must be called first!");
            }
            _torderelExport.AddAccount(accountRecord);
        }

        public void AddImpersonalAccount(ITorderelImpersonalAccountRecord impersonalAccountRecord)
        {
            if (_torderelExport == null)
            {
                throw new InvalidOperationException("Initialize method must be called first!");
            }
            _torderelExport.AddImpersonalAccount(impersonalAccountRecord);
        }

        public void AddBooking(ITorderelBookingRecord bookingRecord)
        {
            if (_torderelExport == null)
            {
                throw new InvalidOperationException("Initialize method must be called first!");
            }
            _torderelExport.AddBooking(bookingRecord);
        }

        public void Save(string dataPath)
        {
            if (_torderelExport == null)
            {
                throw new InvalidOperationException("Initialize method must be called first!");
            }
            _torderelExport.Save(dataPath);
        }

        /// <summary>
        /// The category number is handed on unchanged, and TorderelExport decides how it shapes the
        /// name.
        /// </summary>
        public string GenerateFilename(int category)
        {
            if (_torderelExport == null)
            {
                throw new InvalidOperationException("Initialize method must be called first!");
            }
            return _torderelExport.GenerateFilename(category);
        }
    }
}
