#region Using Directives

using System.Runtime.Serialization;

using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;

#endregion

namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions
{
    /// <summary>
    ///     Represents a situation during processing that an pre condition is not met before the
    ///     operation stards.
    /// </summary>
    [System.Serializable]
    [System.CLSCompliant(false)]
    public class PreConditionException : TallatixOnlineBackupException
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PreConditionException" /> class.
        /// </summary>
        public PreConditionException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PreConditionException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        public PreConditionException(string message) : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PreConditionException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public PreConditionException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="PreConditionException" /> class.
        /// </summary>
        /// <param name="errorDescription">
        ///     The error description.
        /// </param>
        public PreConditionException(ErrorDescription errorDescription) : base(errorDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PreConditionException" /> class.
        /// </summary>
        /// <param name="serializationInfo">
        ///     The data that is needed to serialize or deserialize an object.
        /// </param>
        /// <param name="streamingContext">
        ///     The source and destination of a given serialized stream.
        /// </param>
        protected PreConditionException(
            SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }
}
