/*
 * Holds a COM context help manager that is created when the wrapper is constructed and exposed
 * through ContextHelp. The object is released by an explicit call to ReleaseContextHelp, by
 * Dispose, or by the finalizer, and the guards keep repeated releases harmless.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using LxContextHelpManagerLib;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    internal class ContextHelpWrapper : IDisposable
    {
        public ContextHelpWrapper()
        {
            _contextHelp = new LXContextHelpManagerClass();
        }

        public ILXContextHelpManager ContextHelp
        {
            // After a release this returns null, so callers must not cache it past disposal.
            get { return _contextHelp; }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"),
         SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public void ReleaseContextHelp()
        {
            // The null check makes repeated calls, such as ReleaseContextHelp followed by Dispose,
            // do nothing the second time.
            if (_contextHelp != null)
            {
                try
                {
                    Marshal.ReleaseComObject(_contextHelp);
                }
                catch
                {
                }
                finally
                {
                    // The finally block clears the field even when the release throws and the
                    // catch swallows the exception.
                    _contextHelp = null;
                }
            }
        }

        ~ContextHelpWrapper()
        {
            // Passing false still releases the COM object, because Dispose(bool) releases it
            // whatever the flag is.
            Dispose(false);
        }

        #region IDisposable-Member

        public void Dispose()
        {
            // Lassen Sie diesen Code unverändert. Fügen Sie bereinigenden Code oben in der Methode Dispose(bool disposing) ein.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Finalization is suppressed only on an explicit Dispose, since the cleanup
                    // has already run.
                    GC.SuppressFinalize(this);
                }

                ReleaseContextHelp();
                // Setting this flag stops a later Dispose or the finalizer from repeating the
                // cleanup.
                _disposed = true;
            }
        }

        #endregion

        #region Private fields 

        private ILXContextHelpManager _contextHelp;
        protected bool _disposed;

        #endregion
    }
}
