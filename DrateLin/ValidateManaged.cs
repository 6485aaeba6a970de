/*
 * Holds the results of checking one data file: record counts (exact and estimated) and format
 * details for the native and Btrieve forms, an error code, count and list, and the file's
 * existence, size and three timestamps. Each value sits in a private field and is read through its
 * own getter, and there are no setters, so callers only read. Dispose follows the standard
 * pattern, routing through the virtual Dispose(bool) before suppressing finalization.
 */
using System;


namespace DrateLin
{
    public class ValidateManaged : IDisposable
    {
        //-------------------------------------
        //  METHODS
        //-------------------------------------

        public ValidateManaged()
        {
        }

        void Cleanup()
        {
        }


        public int GetNativeRecords()
        {
            return _nativeRecords;
        }


        public int GetNativeRecordsEstimated()
        {
            return _nativeRecordsEstimated;
        }


        public int GetNativeRecordLength()
        {
            return _nativeRecordLength;
        }


        public string GetNativeVersion()
        {
            return _nativeVersion;
        }


        public bool GetNativeIsNewFormat()
        {
            return _nativeIsNewFormat;
        }


        public bool GetNativeIsVariableLength()
        {
            return _nativeIsVariableLength;
        }


        public int GetBtrieveRecords()
        {
            return _btrieveRecords;
        }


        public int GetBtrieveRecordsEstimated()
        {
            return _btrieveRecordsEstimated;
        }


        public int GetBrieveVersion()
        {
            return _brieveVersion;
        }


        public int GetErrorCode()
        {
            return _errorCode;
        }


        public int GetErrorCount()
        {
            return _errorCount;
        }


        /// <summary>
        /// Hands back the stored array itself, not a copy, so changes a caller makes to its
        /// elements show up in later calls.
        /// </summary>
        public string[] GetErrorList()
        {
            return _arrayErrors;
        }


        public bool GetExists()
        {
            return _exists;
        }


        public int GetFileSize()
        {
            return _fileSize;
        }


        /// <summary>
        /// The timestamps are kept as ValueType, so the struct is boxed; the caller must unbox to
        /// the exact stored type, and a cast to any other type throws InvalidCastException.
        /// </summary>
        public ValueType GetModifiedDate()
        {
            return _modifiedDate;
        }


        public ValueType GetCreationDate()
        {
            return _creationDate;
        }


        public ValueType GetLastAccess()
        {
            return _lastAccess;
        }

        /// <summary>
        /// Subclasses override this to release their own resources; disposing is true when reached
        /// from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }


        public void Dispose()
        {
            // Call custom clean up method
            Dispose(true);

            // Suppress finalization. Clean up is taken care of, so Garbage Collector doesn't have to finalize
            GC.SuppressFinalize(this);
        }

        //--------------------------------------
        //	MEMBER VARIABLES
        //--------------------------------------

        int _nativeRecords;
        /// <summary>
        /// Estimated counts are kept apart from the exact ones in _nativeRecords and
        /// _btrieveRecords.
        /// </summary>
        int _nativeRecordsEstimated;
        int _nativeRecordLength;
        string _nativeVersion;
        bool _nativeIsNewFormat;
        bool _nativeIsVariableLength;
        int _btrieveRecords;
        int _btrieveRecordsEstimated;
        int _brieveVersion;
        int _errorCode;
        int _errorCount;
        string[] _arrayErrors;
        bool _exists;
        int _fileSize;
        ValueType _modifiedDate;
        ValueType _creationDate;
        ValueType _lastAccess;
    }
}
