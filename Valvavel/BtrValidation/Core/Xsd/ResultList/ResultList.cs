namespace Valvavel.BtrValidation.Core.Xsd.ResultList {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=true)]
    public partial class DataValidationResultList {
        
        private DataValidationResultListSenderInfo senderInfoField;
        
        private Version[] versionsField;
        
        private Folder folderField;
        
        private DataValidationFileListMap[] mappingsField;

        /// <remarks/>
        public DataValidationResultListSenderInfo SenderInfo {
            get {
                return this.senderInfoField;
            }
            set {
                this.senderInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Version", IsNullable=false)]
        public Version[] Versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }
        
        /// <remarks/>
        public Folder Folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Map", IsNullable=false)]
        public DataValidationFileListMap[] mappings {
            get {
                return this.mappingsField;
            }
            set {
                this.mappingsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum tAction {
        
        /// <remarks/>
        validate,
        
        /// <remarks/>
        copy,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum tFileValidationResult {
        
        /// <remarks/>
        success,
        
        /// <remarks/>
        invalidFileName,
        
        /// <remarks/>
        fileDoesNotexist,
        
        /// <remarks/>
        permissionDenied,
        
        /// <remarks/>
        fileOpenError,
        
        /// <remarks/>
        duplicateCRC,
        
        /// <remarks/>
        tooManyRecords,
        
        /// <remarks/>
        insufficientRecords,
        
        /// <remarks/>
        differentRecordContent,
        
        /// <remarks/>
        readerError,
        
        /// <remarks/>
        createTableFailure,
        
        /// <remarks/>
        transferDataFailure,
        
        /// <remarks/>
        createIndexFailure,
        
        /// <remarks/>
        checkIndexFailure,
        
        /// <remarks/>
        tooManyNativeRecords,
        
        /// <remarks/>
        insufficientNativeRecords,
        
        /// <remarks/>
        unknownError,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum tFolderType {
        
        /// <remarks/>
        @global,
        
        /// <remarks/>
        company,
        
        /// <remarks/>
        year,
        
        /// <remarks/>
        additional,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum tFolderValidationResult {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        success,
        
        /// <remarks/>
        childerror,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum tOnError {
        
        /// <remarks/>
        areaError,
        
        /// <remarks/>
        companyError,
        
        /// <remarks/>
        databaseError,
        
        /// <remarks/>
        dontCare,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    public enum tReader {
        
        /// <remarks/>
        btrieve,
        
        /// <remarks/>
        native,
        
        /// <remarks/>
        comparison,
        
        /// <remarks/>
        general,
    }
}
