/*
 * Reads an import file for COM callers: Initialize opens it through TorderelImport, and the
 * header, personal accounts, impersonal accounts and bookings are each read on first request and
 * then kept in memory. The Get methods hand out one wrapped record per call from these lists and
 * return null at the end, while the Count methods load the same lists and give their sizes.
 * GetAccount and GetImpersonalAccount share one read position, so reading one kind of account
 * moves the starting index of the other; GetBooking has its own. Anything touched before
 * Initialize throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Lannetra.Common.Torderel.ImExport.Interop.Interfaces;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
    [ComVisible(true)]
    [ProgId("LannetraTorderel.TorderelImport")]
    [Guid("959AE733-2015-4EAE-A0BC-4C2EFB550687")]
    public class TorderelImportCom : ITorderelImport
    {
        private TorderelImport _torderelImport;
        private TorderelHeader _header;
        private IList<TorderelBookingRecord> _bookingRecords;
        private IList<TorderelPersonalAccountRecord> _torderelPersonalAccountRecords;
        private IList<TorderelImpersonalAccountRecord> _torderelImpersonalAccountRecords;

        /// <summary>
        /// Every lazy load goes through this getter, which is where the Initialize requirement is
        /// enforced.
        /// </summary>
        private TorderelImport TorderelImport
        {
            get
            {
                if (_torderelImport == null)
                {
                    throw new InvalidOperationException("Initialize method must be called first!");
                }
                return _torderelImport;
            }
            set { _torderelImport = value; }
        }

        /// <summary>
        /// Clears the read positions and all caches before opening the new file, so no data from an
        /// earlier file is served for this one.
        /// </summary>
        public void Initialize(int format, string dataPath)
        {
            _pos = 0;
            _bookingPos = 0;
            _header = null;
            _bookingRecords = null;
            _torderelPersonalAccountRecords = null;
            _torderelImpersonalAccountRecords = null;

            switch (format)
            {
                case 2:
                    // The import object is replaced here, and the caches cleared above then reload
                    // from this file on their next use.
                    TorderelImport = new TorderelImport(TorderelFormat.Ascii, dataPath);
                    break;
                default:
                    throw new InvalidOperationException("Invalid export format! Available formats: ASCII");
            }
        }

        public ITorderelHeader GetHeader()
        {
            if (_header == null)
            {
                // First throws InvalidOperationException when the file yields no header; on
                // success that header is cached and any later headers are ignored.
                _header = TorderelImport.ReadHeader().First();
            }
            // A new wrapper is made on each call, but all of them share the cached header object.
            var torderelHeader = new TorderelHeaderCom(_header);
            return torderelHeader;
        }

        private IList<TorderelPersonalAccountRecord> TorderelPersonalAccountRecords
        {
            get
            {
                if (_torderelPersonalAccountRecords == null)
                {
                    // ToList reads every personal account at once, whether GetAccount or
                    // CountAccounts triggers it first.
                    _torderelPersonalAccountRecords = TorderelImport.ReadAccount().ToList();
                }
                return _torderelPersonalAccountRecords;
            }
        }

        private IList<TorderelImpersonalAccountRecord> TorderelImpersonalAccountRecords
        {
            get
            {
                if (_torderelImpersonalAccountRecords == null)
                {
                    _torderelImpersonalAccountRecords = TorderelImport.ReadImpersonalAccount().ToList();
                }
                return _torderelImpersonalAccountRecords;
            }
        }

        private IList<TorderelBookingRecord> BookingRecords
        {
            get
            {
                if (_bookingRecords == null)
                {
                    _bookingRecords = TorderelImport.ReadBooking().ToList();
                }
                return _bookingRecords;
            }
        }

        /// <summary>
        /// Read position for the account Get methods. Only Initialize resets it to zero.
        /// </summary>
        private int _pos = 0;
        /// <summary>
        /// Read position for GetBooking. Only Initialize resets it to zero.
        /// </summary>
        private int _bookingPos = 0;
        public ITorderelPersonalAccountRecord GetAccount()
        {
            // With three records, successive calls return records 0, 1 and 2, then null for every
            // later call.
            if (_pos < TorderelPersonalAccountRecords.Count)
            {
                var accountRecord = TorderelPersonalAccountRecords[_pos++];
                // A null entry also yields null, yet the position still advances, so a caller that
                // stops at the first null may miss later records; CountAccounts gives the full
                // length to loop by.
                if (accountRecord != null)
                {
                    var torderelPersonalAccountRecord = new TorderelPersonalAccountRecordCom(accountRecord);
                    return torderelPersonalAccountRecord;
                }
            }
            return null;
        }

        public int CountAccounts()
        {
            return TorderelPersonalAccountRecords.Count;
        }

        public ITorderelImpersonalAccountRecord GetImpersonalAccount()
        {
            if (_pos < TorderelImpersonalAccountRecords.Count)
            {
                var accountRecord = TorderelImpersonalAccountRecords[_pos++];
                if (accountRecord != null)
                {
                    var torderelImpersonalAccountRecord = new TorderelImpersonalAccountRecordCom(accountRecord);
                    return torderelImpersonalAccountRecord;
                }
            }
            return null;
        }

        public int CountImpersonalAccounts()
        {
            return TorderelImpersonalAccountRecords.Count;
        }

        public ITorderelBookingRecord GetBooking()
        {
            if (_bookingPos < BookingRecords.Count)
            {
                var bookingRecord = BookingRecords[_bookingPos++];
                if (bookingRecord != null)
                {
                    var torderelBookingRecord = new TorderelBookingRecordCom(bookingRecord);
                    return torderelBookingRecord;
                }
            }
            return null;
        }

        public int CountBookings()
        {
            return BookingRecords.Count;
        }

        public bool IsFestschreibung()
        {
            // The header is checked first and may settle the result without loading bookings;
            // otherwise one booking with Festschreibung 1, for example among ten with 0, makes the
            // result true.
            if (GetHeader().Festschreibung == 1)
                return true;
            return BookingRecords.Any(booking => booking != null && booking.Festschreibung == 1);
        }
    }
}
