/*
 * Holds the input for one tax id request: the caller's own tax id, the requested tax id, company
 * name, street, zip code, city and legal form, plus a Print flag. The string fields start as empty
 * strings rather than null. No change notification is raised, so a bound view does not see updates
 * made here on its own.
 */
namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Model
{
    /// <summary>
    /// class RequestData: For storing data of the tax id number request
    /// </summary>
    public class RequestData
    {
        /// <summary>
        /// When true, MainViewModel treats the request as a certification request. It shows the
        /// certification progress texts and the certification result page, and closing reports
        /// Print instead of OK.
        /// </summary>
        private bool _print;
        /// <summary>
        /// The address and company fields below follow the same pattern: they start empty and are
        /// replaced by any value assigned, null included.
        /// </summary>
        private string _ownTaxId = string.Empty;
        private string _requestedTaxId = string.Empty;
        private string _companyName = string.Empty;
        private string _street = string.Empty;
        private string _zipCode = string.Empty;
        private string _city = string.Empty;
        private string _legalForm = string.Empty;


        public RequestData()
        {
        }

        public string OwnTaxId
        {
            get { return _ownTaxId; }
            // Assigns only when the value differs; with no notification this has the same effect
            // as a plain assignment, and null is stored like any other value.
            set
            {
                if (_ownTaxId != value)
                    _ownTaxId = value;
            }
        }

        public string RequestTaxId
        {
            get { return _requestedTaxId; }
            set
            {
                if (_requestedTaxId != value)
                    _requestedTaxId = value;
            }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                if (_companyName != value)
                    _companyName = value;
            }
        }


        public string Street
        {
            get { return _street; }
            set
            {
                if (_street != value)
                    _street = value;
            }
        }

        public string ZipCode
        {
            get { return _zipCode; }
            set
            {
                if (_zipCode != value)
                    _zipCode = value;
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                if (_city != value)
                    _city = value;
            }
        }

        public string LegalForm
        {
            get { return _legalForm; }
            set
            {
                if (_legalForm != value)
                    _legalForm = value;
            }
        }

        public bool Print
        {
            get { return _print; }
            set
            {
                if (_print != value)
                    _print = value;
            }
        }
    }
}
