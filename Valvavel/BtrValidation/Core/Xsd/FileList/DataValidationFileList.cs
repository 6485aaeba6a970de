using System;
using System.Xml.Serialization;

namespace Valvavel.BtrValidation.Core.Xsd.FileList
{
    /// <remarks/>
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class DataValidationFileList
    {
        /// <remarks/>
        public DataValidationFileListSenderInfo SenderInfo { get; set; }

        /// <remarks/>
        [XmlArrayItem("Version", IsNullable = false)]
        public Version[] Versions { get; set; }

        /// <remarks/>
        [XmlArrayItem("map", IsNullable = false)]
        public DataValidationFileListMap[] mappings { get; set; }

        /// <remarks/>
        public Folder Folder { get; set; }
    }
}
