namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    /// <summary>
    /// Used by other applications to find the real used class which implements <see cref="CommonLibrary.ErrorHandling.IErrorDetector"/>.
    /// </summary>
    public static class ErrorDetectorManager
    {
        #region Properties
        /// <summary>
        /// Gets the currently used <see cref="IErrorDetector"/> instance.
        /// </summary>
        public static IErrorDetector CurrentErrorDetector
        {
            // Every call returns the same DefaultErrorDetector instance, created on first use;
            // switching to DisabledErrorDetector needs a change here because nothing is
            // configurable.
            get
            {
                // NOTE: For multithreading purposes:
                // General thread-safety guarantees for this type are that all public static (Shared in Visual Basic) members of this type are thread-safe and any instance members are not guaranteed to be thread-safe.
                // (Microsoft Online documentation.)
                return LazySingleton<DefaultErrorDetector>.Instance;
            }
        }
        #endregion
    }
}
