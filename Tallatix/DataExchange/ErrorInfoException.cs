// Own code: missing types of this part, written from their callers (Datacenter40, HistoryCollection, ImportCollection).
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Tallatix.DataExchange
{
    /// <summary>
    /// An error that the COM caller receives as the HRESULT of its ErrorCode, with the detail (a path, a property) in
    /// the message.
    /// </summary>
    public class ErrorInfoException : COMException
    {
        public ErrorInfoException(ErrorCode errorCode)
            : base(errorCode.ToString(), (int)errorCode)
        {
            Code = errorCode;
        }

        public ErrorInfoException(ErrorCode errorCode, string detail)
            : base(errorCode + ": " + detail, (int)errorCode)
        {
            Code = errorCode;
        }

        public ErrorCode Code { get; private set; }
    }

    internal static class HelperMethods
    {
        /// <summary>
        /// A date of the data transport's lists (ISO 8601) in the format of the user's settings; other text as it is.
        /// </summary>
        public static object ConvertDateStringToSystemFormat(string date)
        {
            DateTime value;
            if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
            return date;
        }
    }
}
