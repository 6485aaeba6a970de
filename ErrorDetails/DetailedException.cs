/*
 * Wraps a bank status key and message as an exception. Every constructor stores the pair as a
 * one-row table, which the getters read at the selected row. Integer keys become their decimal
 * text, so 404 is stored as "404", before reaching the string constructors.
 */
using System;
using System.Text;
using VELSAFEN.Net;

namespace ErrorDetails
{
    /// <summary>
    /// Holds a table of key and value pairs where one row is the selected entry, plus a detail
    /// text. It is the bank status that the scraper framework turns into the order's acknowledgement.
    /// </summary>
    class DetailedException : BankProtocol.BankStatusException
    {
        private string[,] errors;
        private int selectedError;
        private string detail;

        public DetailedException(string key) : this(key, null) { }
        public DetailedException(string key, string value) : base(key, value) { SetError(key, value); }
        /// <summary>
        /// Only this overload, and the integer one that chains to it, stores the detail, so
        /// GetDetail returns null for exceptions built any other way.
        /// </summary>
        public DetailedException(string key, string value, string detail) : base(key, value, detail) { SetError(key, value); this.detail = detail; }
        public DetailedException(string key, string value, Exception innerException) : base(key, value, innerException) { SetError(key, value); }
        public DetailedException(int key, string value) : this(key.ToString(), value) { }
        public DetailedException(int key, string value, string detail) : this(key.ToString(), value, detail) { }
        public DetailedException(int key, string value, Exception innerException) : this(key.ToString(), value, innerException) { }

        private void SetError(string key, string value)
        {
            // Replaces any earlier table with a single row, so with selectedError at its default
            // of zero, GetKey and GetValue return the constructor's arguments.
            this.errors = new string[,] { { key, value } };
        }

        private static string KeyValueToString(string[,] keyValues)
        {
            if (keyValues == null || keyValues.Length == 0)
                return null;
            else
            {
                // Seeds the text with the first row and puts a comma before each later row, so
                // {{"a","1"},{"b","2"}} yields "a:1, b:2".
                StringBuilder sb = new StringBuilder(keyValues[0, 0] + ":" + keyValues[0, 1]);
                for (int i = 1; i < keyValues.GetLength(0); i++)
                    sb.Append(", " + keyValues[i, 0] + ":" + keyValues[i, 1]);
                return sb.ToString();
            }
        }

        public string GetValue() { if (errors != null && errors.Length > 0) return errors[selectedError, 1]; else return null; }
        public string GetKey() { if (errors != null && errors.Length > 0) return errors[selectedError, 0]; else return null; }
        public string GetDetail() { return detail; }
        public string[,] GetPairs() { return errors; }
    }
}
