/*
 * Defines an exception that carries an ExportError category with its message, so callers can tell
 * a deliberate cancellation from a failure wrapped around an inner exception.
 */
using System;
using System.Runtime.Serialization;


namespace Lannetra.Components.Mail.Export {
	public class MsgExportException : Exception {
		public MsgExportException(ExportError error, string message) : base(message) {
			Error = error;
		}

		public MsgExportException() { }

		/// <summary>
		/// With this and the parameterless constructor, Error keeps its default value, Undefined.
		/// </summary>
		public MsgExportException(string message) : base(message) { }

		public MsgExportException(string message, Exception innerException) : base(message, innerException) {
			Error = ExportError.Exception;
		}

		protected MsgExportException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public enum ExportError {
			Undefined,
			Exception,
			Cancellation
		}

		public ExportError Error { get; private set; }
	}
}
