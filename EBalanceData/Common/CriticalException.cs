namespace EBalanceData.Common
{
    using System;

    /// <summary>
    /// An error after which the module's data can't be used (unreadable files, missing template data).
    /// </summary>
    [Serializable]
    public class CriticalException : Exception
    {
        public CriticalException(string message)
            : base(message)
        {
        }

        public CriticalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
