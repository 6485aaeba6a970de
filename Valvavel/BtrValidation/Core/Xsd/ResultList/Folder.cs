namespace Valvavel.BtrValidation.Core.Xsd.ResultList
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>When, by which product and application the list was made.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class DataValidationResultListSenderInfo
    {
        public DateTime Timestamp { get; set; }

        [XmlIgnore]
        public bool TimestampSpecified { get; set; }

        public string ProductInfo { get; set; }

        public Version Version { get; set; }

        public string Application { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class Version
    {
        [XmlAttribute]
        public int Year { get; set; }

        [XmlIgnore]
        public bool YearSpecified { get; set; }

        [XmlAttribute]
        public bool Initial { get; set; }

        [XmlIgnore]
        public bool InitialSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>A folder of the data tree with its result; folders found beyond the expected list are Additional.</summary>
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

        [XmlAttribute]
        public bool Additional { get; set; }

        [XmlIgnore]
        public bool AdditionalSpecified { get; set; }

        [XmlAttribute]
        public bool Exists { get; set; }

        [XmlAttribute]
        public tFolderValidationResult ValidationResult { get; set; }
    }

    /// <summary>A data file with its result; files found beyond the expected list are Additional.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderFile
    {
        public FolderFileFileInfo FileInfo { get; set; }

        public FolderFileErrorInfo ErrorInfo { get; set; }

        [XmlAttribute]
        public bool Optional { get; set; }

        [XmlIgnore]
        public bool OptionalSpecified { get; set; }

        [XmlAttribute]
        public tOnError OnError { get; set; }

        [XmlAttribute]
        public bool Additional { get; set; }

        [XmlIgnore]
        public bool AdditionalSpecified { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderFileFileInfo
    {
        public string FileName { get; set; }

        public bool Exists { get; set; }
    }

    /// <summary>The outcome of a file: error code and count, result, and the single errors.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderFileErrorInfo
    {
        public int ErrorCount { get; set; }

        [XmlIgnore]
        public bool ErrorCountSpecified { get; set; }

        public int ErrorCode { get; set; }

        [XmlIgnore]
        public bool ErrorCodeSpecified { get; set; }

        public tFileValidationResult ValidationResult { get; set; }

        [XmlIgnore]
        public bool ValidationResultSpecified { get; set; }

        [XmlElement("Error")]
        public FolderFileErrorInfoError[] Error { get; set; }
    }

    /// <summary>One error the reader of a file reported.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderFileErrorInfoError
    {
        [XmlAttribute]
        public tReader Reader { get; set; }

        [XmlIgnore]
        public bool ReaderSpecified { get; set; }

        [XmlAttribute]
        public int Command { get; set; }

        [XmlIgnore]
        public bool CommandSpecified { get; set; }

        [XmlAttribute]
        public int State { get; set; }

        [XmlIgnore]
        public bool StateSpecified { get; set; }

        [XmlAttribute]
        public long FilePos { get; set; }

        [XmlIgnore]
        public bool FilePosSpecified { get; set; }

        [XmlAttribute]
        public string File { get; set; }

        [XmlIgnore]
        public bool FileSpecified { get; set; }

        [XmlAttribute]
        public int ErrorCode { get; set; }

        [XmlIgnore]
        public bool ErrorCodeSpecified { get; set; }

        [XmlAttribute]
        public long BufferLength { get; set; }

        [XmlIgnore]
        public bool BufferLengthSpecified { get; set; }

        public string Message { get; set; }

        public string Description { get; set; }

        public string Buffer { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class FolderAdditionalInfo
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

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
