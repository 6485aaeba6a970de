using System;
using System.Globalization;

namespace VELSAFEN.Net
{
    /// <summary>The base of the banking errors, with the response codes they report.</summary>
    public class BACExceptionBase : Exception
    {
        /// <summary>Response codes of banking errors (FinTS codes).</summary>
        public static class ErrorCode
        {
            public const string WRONG_PINTAN = "9931";
            public const string USER_LOCKED = "3938";
            public const string INSTITUTE_TEMPORARILY_UNAVAILABLE = "9800";
            public const string NOT_IMPLEMENTED = "9120";
            /// <summary>Message-level code: the results stand in the segments' acknowledgements.</summary>
            public const string SEE_SEGMENT_RESULT = "3060";
        }

        public BACExceptionBase(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>An error of a banking job, traced to its ticket.</summary>
    public class BACException : BACExceptionBase
    {
        /// <summary>The code of a job whose result the bank does not provide (e.g. no statement for the account).</summary>
        public const string SegResult_NotAvailable = "9010";

        public enum Types
        {
            General,
            SyntaxError,
            TransactionFaliure,
            Communication,
            Authentication
        }

        public BACException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public BACException(BACTicket ticket, string message, Exception innerException)
            : base(message, innerException)
        {
            if (ticket != null)
                ticket.Trace(BACMonitorTraceLevel.Error, message, innerException);
        }

        public BACException(Types type, string message)
            : base(message, null)
        {
            Type = type;
        }

        public Types Type { get; private set; }

        /// <summary>The response code of the error (see <see cref="BACExceptionBase.ErrorCode"/>), if it has one.</summary>
        public string Code { get; set; }

        /// <summary>The text (or code) shown to the customer.</summary>
        public string ErrorCustomerText { get; set; }

        /// <summary>The message of the order that failed.</summary>
        public BACMessage Order { get; set; }
    }

    public static class BankProtocol
    {
        /// <summary>A status that the bank (or the scraper in its place) reports for an order: a code and texts.</summary>
        public class BankStatusException : Exception
        {
            private readonly string[,] data;

            public BankStatusException(string code, string text)
                : base(text)
            {
                Code = code;
                data = new string[,] { { code, text } };
            }

            /// <summary>A status with a customer text and details (given as the text's parameter).</summary>
            public BankStatusException(string code, string text, string details)
                : base(text + " " + details)
            {
                Code = code;
                data = new string[,] { { code, text, details } };
            }

            public BankStatusException(string code, string text, Exception innerException)
                : base(text, innerException)
            {
                Code = code;
                data = new string[,] { { code, text } };
            }

            public string Code { get; private set; }

            /// <summary>The (code, text, parameters...) rows for an acknowledgement.</summary>
            public string[,] ToArray()
            {
                return (string[,])data.Clone();
            }
        }
    }

    public static class ErrorTypes
    {
        /// <summary>The bank's site rejected a request or answered in an unexpected form.</summary>
        public class BankErrorException : Exception
        {
            public BankErrorException(string message)
                : base(message)
            {
            }
        }
    }
}
