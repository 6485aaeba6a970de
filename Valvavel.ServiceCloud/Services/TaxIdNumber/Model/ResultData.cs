/*
 * Holds the outcome of one tax ID check: a result code and its description, a state for each of
 * four address and company fields, when the request was made, a validity window and a print flag.
 * Each property is a plain get/set over one private field, with no checks between values, so
 * callers fill and read the fields in any order.
 */
using System;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Model
{
    public class ResultData
    {
        private TaxIdResultCode _resultCode;
        /// <summary>
        /// Starts as an empty string rather than null, so reading the description before it is set
        /// gives "".
        /// </summary>
        private string _resultCodeDescription = string.Empty;
                
        private TaxIdResultFieldState _resultCity;
        private TaxIdResultFieldState _resultStreet;
        private TaxIdResultFieldState _resultCompanyName;
        private TaxIdResultFieldState _resultZipCode;
        
        /// <summary>
        /// These defaults run once per instance, at construction. Today is midnight of the local
        /// date and Now also keeps the time of day. For example, an object created at 14:30 starts
        /// with request date 00:00 and request time 14:30 on that day.
        /// </summary>
        private DateTime _resultDateRequest = DateTime.Today;
        private DateTime _resultTimeRequest = DateTime.Now;
        private DateTime _resultValidFromDate = DateTime.Today;
        /// <summary>
        /// Unlike the valid-from default, this one keeps the time of construction, so the default
        /// window runs from midnight until that moment.
        /// </summary>
        private DateTime _resultValidUntilDate = DateTime.Now;
        
        private bool _resultPrint;

        public ResultData()
        {
        }

        public TaxIdResultFieldState ResultZipCode
        {
            get { return this._resultZipCode; }
            set
            {
                // The inequality test only skips storing an equal value. The end state matches a
                // plain assignment, and nothing else happens on change.
                if (this._resultZipCode != value)
                    this._resultZipCode = value;
            }
        }

        public DateTime ResultValidUntilDate
        {
            get { return this._resultValidUntilDate; }
            set
            {
                if (this._resultValidUntilDate != value)
                    this._resultValidUntilDate = value;
            }
        }

        public DateTime ResultValidFromDate
        {
            get { return this._resultValidFromDate; }
            set
            {
                if (this._resultValidFromDate != value)
                    this._resultValidFromDate = value;
            }
        }

        /// <summary>
        /// Reads and writes _resultTimeRequest. The date counterpart is ResultRequestDate, further
        /// down.
        /// </summary>
        public DateTime ResultRequestTime
        {
            get { return this._resultTimeRequest; }
            set
            {
                if (this._resultTimeRequest != value)
                    this._resultTimeRequest = value;
            }
        }

        public TaxIdResultFieldState ResultStreet
        {
            get { return this._resultStreet; }
            set
            {
                if (this._resultStreet != value)
                    this._resultStreet = value;
            }
        }

        public bool ResultPrint
        {
            get { return this._resultPrint; }
            set
            {
                if (this._resultPrint != value)
                    this._resultPrint = value;
            }
        }

        public DateTime ResultRequestDate
        {
            get { return this._resultDateRequest; }
            set
            {
                if (this._resultDateRequest != value)
                    this._resultDateRequest = value;
            }
        }

        public TaxIdResultFieldState ResultCompanyName
        {
            get { return this._resultCompanyName; }
            set
            {
                if (this._resultCompanyName != value)
                    this._resultCompanyName = value;
            }
        }

        public string ResultCodeDescription
        {
            get { return this._resultCodeDescription; }
            set
            {
                // Null is stored as given, so the empty default lasts only until the first
                // assignment.
                if (this._resultCodeDescription != value)
                    this._resultCodeDescription = value;
            }
        }

        public TaxIdResultCode ResultCode
        {
            get { return this._resultCode; }
            set
            {
                if (this._resultCode != value)
                    this._resultCode = value;
            }
        }

        public TaxIdResultFieldState ResultCity
        {
            get { return this._resultCity; }
            set
            {
                if (this._resultCity != value)
                    this._resultCity = value;
            }
        }
    }
}
