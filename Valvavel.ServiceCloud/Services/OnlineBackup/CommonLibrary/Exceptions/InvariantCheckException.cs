#region Using Directives

using System.Runtime.Serialization;

using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;

#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions
{
    /// <summary>
    ///     Represents a situation during processing that an invariant check
    ///     returned a false prohibiting further processing.
    /// </summary>
    [System.Serializable]
    [System.CLSCompliant(false)]
    public class InvariantCheckException : TallatixOnlineBackupException
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="InvariantCheckException" /> class.
        /// </summary>
        public InvariantCheckException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="InvariantCheckException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        public InvariantCheckException(string message) : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="InvariantCheckException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public InvariantCheckException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="InvariantCheckException" /> class.
        /// </summary>
        /// <param name="errorDescription">
        ///     The error description.
        /// </param>
        public InvariantCheckException(ErrorDescription errorDescription) : base(errorDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="InvariantCheckException" /> class.
        /// </summary>
        /// <param name="serializationInfo">
        ///     The data that is needed to serialize or deserialize an object.
        /// </param>
        /// <param name="streamingContext">
        ///     The source and destination of a given serialized stream.
        /// </param>
        protected InvariantCheckException(
            SerializationInfo serializationInfo,
            StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }
}
