namespace Valvavel.BtrValidation.Core.Xsd.FileList
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>A folder of the expected data tree, with its files and sub-folders.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class Folder
    {
        public FolderAdditionalInfo AdditionalInfo { get; set; }

        [XmlElement("File")]
        public FolderFile[] File { get; set; }

        [XmlElement("Folder")]
        public Folder[] Folder1 { get; set; }

        [XmlAttribute]
        public tFolderType Type { get; set; }

        [XmlAttribute]
        public string Path { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlIgnore]
        public bool IdSpecified { get; set; }

        [XmlAttribute]
        public string Guid { get; set; }

        [XmlAttribute]
        public string CompanyName { get; set; }

        [XmlIgnore]
        public bool CompanyNameSpecified { get; set; }

        [XmlAttribute]
        public tAction Action { get; set; }

        [XmlAttribute]
        public bool Active { get; set; }

        [XmlIgnore]
        public bool ActiveSpecified { get; set; }

        [XmlAttribute]
        public bool Optional { get; set; }

        [XmlIgnore]
        public bool OptionalSpecified { get; set; }

        [XmlAttribute]
        public bool Sample { get; set; }

        [XmlIgnore]
        public bool SampleSpecified { get; set; }

        [XmlAttribute]
        public DateTime LastAccess { get; set; }

        [XmlIgnore]
        public bool LastAccessSpecified { get; set; }

        [XmlAttribute]
        public string Version { get; set; }
    }

    /// <summary>An expected data file: its name, and how a failure counts.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderFile
    {
        [XmlAttribute]
        public bool Optional { get; set; }

        [XmlIgnore]
        public bool OptionalSpecified { get; set; }

        [XmlAttribute]
        public tOnError OnError { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>Further data of a folder, kept as they are.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderAdditionalInfo
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    /// <summary>Which database a data file is converted into.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class DataValidationFileListMap
    {
        [XmlAttribute]
        public string btw { get; set; }

        [XmlAttribute]
        public string dbs { get; set; }
    }
}
