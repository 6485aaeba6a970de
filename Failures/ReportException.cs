/*
 * Exception whose constructor also calls Bootstrap.Initialize every time one is created.
 */
using System;
using System.Runtime.CompilerServices;

namespace Failures
{
	internal class ReportException : ApplicationException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReportException(string message) : base(message)
		{
			Bootstrap.Initialize();
		}
	}
}
