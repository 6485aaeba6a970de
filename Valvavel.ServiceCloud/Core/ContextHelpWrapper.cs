/*
 * Creates one COM context-help manager per instance, exposes it through ContextHelp and releases
 * it through ReleaseContextHelp, which both Dispose and the finalizer reach via Dispose(bool).
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using LxContextHelpManagerLib;

namespace Valvavel.ServiceCloud.Core
{
	internal class ContextHelpWrapper : IDisposable
	{
		private ILXContextHelpManager _contextHelp;
		protected bool _disposed;

		public ContextHelpWrapper() {
			_contextHelp = new LXContextHelpManagerClass();
		}

		public LxContextHelpManagerLib.ILXContextHelpManager ContextHelp {
			get { return _contextHelp; }
		}

		[SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public void ReleaseContextHelp() {
			if (_contextHelp != null) {
				try {
					// Any error from the release is swallowed; the finally step still clears the
					// field, so a later call skips the release.
					try {
						Marshal.ReleaseComObject(_contextHelp);
					}
					catch {}
				}
				finally {
					_contextHelp = null;
				}
			}
		}

		~ContextHelpWrapper() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			// The COM object is already released, so the finalizer is not needed.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				ReleaseContextHelp();
				_disposed = true;
			}
		}
	}
}
