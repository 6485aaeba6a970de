using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security;

namespace b
{
    /// <summary>
    /// Represents general exceptions.
    /// </summary>
    [Serializable()]
    internal class Exception : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the Exception class.
        /// </summary>
        /// <param name="info">SerilizationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected Exception(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Exception class.
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="innerException">Inner Exception</param>
        public Exception(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Exception class.
        /// </summary>
        /// <param name="message">Error message</param>
        public Exception(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Represents Exceptions that occure during a load of a Lx-Module.
    /// </summary>
    [Serializable()]
    internal class ModuleLoadException : System.Exception
    {
        /// <summary>
        /// Specifies the part of the constructed error message about load-exception and appended exceptionMessages.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// Initializes a new instance of the ModuleLoadException class.
        /// </summary>
        /// <param name="info">SerilizationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ModuleLoadException class.
        /// Stores innerException in InnerException proterty plus innerException.Stacktrace
        /// in StackTace property.
        /// </summary>
        /// <param name="message">Explains the reason for the exception.</param>
        /// <param name="innerException">The exception that caused the current exception.</param>
        public ModuleLoadException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ModuleLoadException class.
        /// Stores message in Message-Property.
        /// </summary>
        /// <param name="message">Explains the reason for the exception.</param>
        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Represents Exceptions that occure during the execution of the ExceptionHandler during a load of a Lx-Module.
    /// </summary>
    [Serializable()]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: {0} is the exception type, {1} the message, {2} the primary (inner)
        /// exception, and {3} the nested exception.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private System.Exception nestedException;

        #region Constructors and destructor
        // Base constructor(s)
        /// <summary>
        /// Initializes a new instance of the ModuleLoadExceptionHandlerException class.
        /// </summary>
        /// <param name="info">SerilizationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Requires a "NestedException" entry, which GetObjectData always writes. Data
            // serialized without that entry makes GetValue throw.
            NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
        }

        /// <summary>
        /// Initializes a new instance of the ModuleLoadExceptionHandlerException class.
        /// Stores innerException in InnerException proterty plus innerException.Stacktrace
        /// in StackTace property.
        /// </summary>
        /// <param name="message">Explains the reason for the exception.</param>
        /// <param name="innerException">The exception that caused the current exception.</param>
        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
        #endregion

        #region Public members

        #region Public properties
        public System.Exception NestedException
        {
            get { return this.nestedException; }
            set { this.nestedException = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Describes the primary and the nested exception.
        /// </summary>
        /// <returns>The description of both exceptions.</returns>
        public override string ToString()
        {
            string innerString;
            if (InnerException != null)
                innerString = InnerException.ToString();
            else
                innerString = string.Empty;

            string nestedString;
            if (NestedException != null)
                nestedString = NestedException.ToString();
            else
                nestedString = string.Empty;

            // The current culture is used here, but the format string holds no culture-dependent
            // values.
            return string.Format(CultureInfo.CurrentCulture, ModuleLoadExceptionHandlerException.formatString, new object[] { GetType(), Message != null ? Message : string.Empty, innerString != null ? innerString : string.Empty, nestedString != null ? nestedString : string.Empty });
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Serialize the object data.
        /// </summary>
        /// <param name="info">The information that is needed to serialize the object.</param>
        /// <param name="context">The streaming context for the serialization.</param>
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data must be written first, so that the base deserialization constructor
            // finds its fields.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", this.NestedException, typeof(System.Exception));
        }
        #endregion

        #endregion
    }
}
