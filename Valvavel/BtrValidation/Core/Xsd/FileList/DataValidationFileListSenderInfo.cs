using System;
using System.Xml.Serialization;

namespace Valvavel.BtrValidation.Core.Xsd.FileList
{
    /// <remarks/>
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DataValidationFileListSenderInfo
    {
        /// <remarks/>
        public DateTime Timestamp { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TimestampSpecified { get; set; }

        /// <remarks/>
        public string ProductInfo { get; set; }

        /// <remarks/>
        public Version Version { get; set; }

        /// <remarks/>
        public string Application { get; set; }
    }
}
