using System;
using System.Globalization;

namespace Galralia.Tallatix
{
    /// <summary>
    /// Meta Data contains information about a Backup
    /// </summary>
    public class BackupMetaData : MetaDataDictionary
    {
        /// <summary>
        /// Constructs a new BackupMetaData obect with default values
        /// </summary>
        public BackupMetaData()
        {
            //We ensure initial values not to be null (-> inconsistent access %EntryExists)
            this["CompanyName"] = string.Empty;
            // Every key gets a value at construction so the getters below never miss a key; a key
            // absent from the dictionary would make the indexer throw KeyNotFoundException.
            this["User"] = string.Empty;
            // Numeric fields are stored as invariant-culture strings, so "0" parses back through
            // long.Parse in the matching getter.
            this["SavingMode"] = "0";
            this["DBVersion"] = "0";
            this["Compressed"] = "1";
            this["FormulareInside"] = "0";
            this["FilesInside"] = "0";
            // Description starts as "0", not empty, so a reader sees "0" until a manual backup
            // sets it.
            this["Description"] = "0";
        }
        
        /// <summary>
        /// info->serverCommitDate
        /// </summary>
        /// 
        public DateTime ServerCommitDate {
            // Parsing uses the current culture, and no default is set in the constructor, so
            // reading before the value is set throws KeyNotFoundException.
            get { return DateTime.Parse(this["ServerCommitDate"]); }
            // Stored as UTC in round-trip "o" format, e.g. 2:00 at UTC+2 is stored with hour 00
            // and a trailing Z; the getter's Parse turns it back into local time.
            set { this["ServerCommitDate"] = value.ToUniversalTime().ToString("o"); }
        }

        /// <summary>
        /// The number of bytes committed
        /// </summary>
        /// 
        public long CommitBytes
        {
            // CommitBytes has no default, so reading it before it is set throws; the value must be
            // an invariant integer string.
            get { return long.Parse((this["CommitBytes"]), CultureInfo.InvariantCulture); }
            set { this["CommitBytes"] = value.ToString(CultureInfo.InvariantCulture); }
        }
        
        /// <summary>
        /// CompanyName influences the description of this backup in the UI.
        /// </summary>
        public string CompanyName {
            get { return this["CompanyName"]; }
            set { this["CompanyName"] = value; }
        }

        /// <summary>
        /// User influences the description of this backup in the UI.
        /// </summary>
        public string User
        {
            get { return this["User"]; }
            set { this["User"] = value; }
        }

        /// <summary>
        /// mode->savingMode
        /// </summary>
        public long SavingMode
        {
            get { return long.Parse((this["SavingMode"]), CultureInfo.InvariantCulture); }
            set { this["SavingMode"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// File format version
        /// </summary>
        public long DBVersion
        {
            get { return long.Parse((this["DBVersion"]), CultureInfo.InvariantCulture); }
            set { this["DBVersion"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// true -> kompression Archive ?
        /// </summary>
        public long Compressed
        {
            // Stored as a number, not a bool: "1" by default, so treat non-zero as true.
            get { return long.Parse((this["Compressed"]), CultureInfo.InvariantCulture); }
            set { this["Compressed"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// true -> Formular Dateien sind in diesem Backup enthalten
        /// </summary>
        public long FormulareInside
        {
            get { return long.Parse((this["FormulareInside"]), CultureInfo.InvariantCulture); }
            set { this["FormulareInside"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// true -> weitere Dateien sind in diesem Backup enthalten
        /// </summary>
        public long FilesInside
        {
            get { return long.Parse((this["FilesInside"]), CultureInfo.InvariantCulture); }
            set { this["FilesInside"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// wird für einen Manuellen Backup gesetzt
        /// </summary>
        public string Description
        {
            get { return this["Description"]; }
            set { this["Description"] = value; }
        }

    }
}
