using System;

namespace Galralia.Internal
{
    /// <summary>
    /// Logs an exception a transfer caught and carried on from.
    /// </summary>
    static class Error
    {
        public static void Log(Exception e)
        {
            Trace.WriteLine("Error: " + e);
        }
    }
}
