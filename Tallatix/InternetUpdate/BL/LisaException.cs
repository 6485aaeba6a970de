using System;

namespace Tallatix.InternetUpdate.BL
{
    public class LisaException : Exception
    {
        public LisaException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The update server asked for no downloads for now.
    /// </summary>
    public class ServerOverloadedException : Exception
    {
        public ServerOverloadedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A downloaded LDC file fails its check (see <see cref="LDCFileValidation"/>).
    /// </summary>
    public class LdcCorruptedException : Exception
    {
        public LdcCorruptedException(string message) : base(message)
        {
        }
    }
}
