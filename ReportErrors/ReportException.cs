using System;
using System.Runtime.CompilerServices;

namespace ReportErrors
{
    /// <summary>
    /// Exception carrying a plain message.
    /// Inherits <see cref="ApplicationException"/> 
    /// </summary>
    internal class ReportException : ApplicationException
    {
        /// <summary>Initializes a new instance of the <see cref="ReportException"/> class.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportException(string message) : base(message)
        {
        }
    }
}
