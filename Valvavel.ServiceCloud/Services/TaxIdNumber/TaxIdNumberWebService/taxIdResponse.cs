// Reply type and event arguments of the tax-id check's SOAP client (102's TaxIdNumberServiceService),
// in the form wsdl.exe gives; the service's elements are unqualified.
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.TaxIdNumberWebService
{
    /// <remarks/>
    [Serializable]
    [XmlType(Namespace = "http://services.tallatix.de/")]
    public partial class taxIdResponse
    {
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ownTaxId { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestedTaxId { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string street { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string city { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zipCode { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int resultCode { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string resultCodeDescription { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime date { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime time { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nameState { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int streetState { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int zipCodeState { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cityState { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime validFrom { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateTime validUntil { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool print { get; set; }
    }

    /// <remarks/>
    public partial class qualifiedRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal qualifiedRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public taxIdResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (taxIdResponse)results[0];
            }
        }
    }
}
