using System;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    /// <summary>
    /// Used by other applications to find the real used class which implements <see cref="IExceptionHandler"/>.
    /// </summary>
    [CLSCompliant(false)]
    public static class ExceptionHandlerManager
    {
        #region Properties

        /// <summary>
        /// Gets the currently used <see cref="IExceptionHandler"/> instance.
        /// </summary>
        public static IExceptionHandler CurrentExceptionHandler
        {
            // Every call returns one shared DefaultExceptionHandler, so the per-thread exception
            // stacks it keeps are process-wide and visible to all callers of this property.
            get
            {
                // NOTE: For multithreading purposes:
                // General thread-safety guarantees for this type are that all public static (Shared in Visual Basic) members of this type are thread-safe and any instance members are not guaranteed to be thread-safe.
                // (Microsoft Online documentation.)
                return LazySingleton<DefaultExceptionHandler>.Instance;
            }
        }

        #endregion
    }
}
